// Stand-in for the host application's data helper SQLHandler, which runs the module's stored
// procedures on SQL Server. This one runs them on MariaDB through MySqlConnector, so that the
// library can be built and tested outside the host; only the members the provider calls are here.
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;

namespace SageFrame.Web.Utilities
{
    public class SQLHandler
    {
        /// <summary>
        /// Set SLICKMESH_DB to use another database; the default is the one that setup.sh makes.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("SLICKMESH_DB")
            ?? "Server=localhost;Database=slickmesh;User ID=slickmesh;Password=slickmesh";

        public void ExecuteNonQuery(string procedure, List<KeyValuePair<string, object>> parameters)
        {
            Run(procedure, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Maps each result row onto a new T, column to the public property of the same name.
        /// </summary>
        public List<T> ExecuteAsList<T>(string procedure, List<KeyValuePair<string, object>> parameters) where T : new()
        {
            return Run(procedure, parameters, command =>
            {
                List<T> list = new List<T>();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T item = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            typeof(T).GetProperty(reader.GetName(i))?.SetValue(item, reader.IsDBNull(i) ? null : reader.GetValue(i));
                        }
                        list.Add(item);
                    }
                }
                return list;
            });
        }

        public T ExecuteAsObject<T>(string procedure, List<KeyValuePair<string, object>> parameters) where T : class, new()
        {
            List<T> list = ExecuteAsList<T>(procedure, parameters);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Procedure names arrive in T-SQL brackets, which MariaDB does not take.
        /// </summary>
        private static TResult Run<TResult>(string procedure, List<KeyValuePair<string, object>> parameters, Func<MySqlCommand, TResult> run)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(procedure.Trim('[', ']'), connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }
                connection.Open();
                return run(command);
            }
        }
    }
}
