/*
 * Public entry point for the slide items and slider settings of one module instance. Each method
 * creates a new provider and passes its arguments through unchanged, so no state is kept between
 * calls and every result comes straight from the provider.
 */
using SageFrame.Web.Utilities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SageFrame.SlickMesh
{
   public class SlickMeshController
    {
       public void AddUpdate(SlickMeshInfo obj)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           objFO.AddUpdate(obj);
       }

       public void Delete(int id)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           objFO.Delete(id);
       }

       /// <summary>
       /// Items are filtered by module instance, portal and culture together, while GetSetting
       /// below looks settings up without a culture.
       /// </summary>
       public List<SlickMeshInfo> Get(int UserModuleID, int PortalID, string CultureCode)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           return objFO.Get(UserModuleID, PortalID, CultureCode);
       }

       /// <summary>
       /// Returns whatever the provider gives back for the ID, with no check here for a missing
       /// row.
       /// </summary>
       public SlickMeshInfo GetByID(int id)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           return objFO.GetByID(id);
       }

       public void AddSetting(SlickMeshSettingInfo obj)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           objFO.AddSetting(obj);
       }

       public void UpdateSetting(SlickMeshSettingInfo obj)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           objFO.UpdateSetting(obj);
       }

       public SlickMeshSettingInfo GetSetting(int UserModuleID, int PortalID)
       {
           SlickMeshProvider objFO = new SlickMeshProvider();
           return objFO.GetSetting(UserModuleID, PortalID);
       }
    }
}
