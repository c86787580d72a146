using System;

namespace SageFrame.SlickMesh.Example
{
    /// <summary>
    /// Does the host's part: saves, changes, lists, reads and deletes slider items of one module
    /// instance through the controller, and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            SlickMeshController controller = new SlickMeshController();
            int userModuleID = Random.Shared.Next(1, int.MaxValue);
            Console.WriteLine("Module instance " + userModuleID + ", portal 1, culture en-US");
            foreach (string title in new[] { "Welcome", "Our work" })
            {
                controller.AddUpdate(new SlickMeshInfo { Title = title, SubTitle = "Slide", ButtonText = "Read more",
                    DetailPage = "/about", Image = "slide.jpg", IsActive = true, User = "admin",
                    UserModuleID = userModuleID, PortalID = 1, CultureCode = "en-US" });
            }
            SlickMeshInfo first = controller.Get(userModuleID, 1, "en-US")[0];
            first.Title = "Welcome back";
            controller.AddUpdate(first);
            Console.WriteLine("Saved two items, changed the first:");
            foreach (SlickMeshInfo item in controller.Get(userModuleID, 1, "en-US"))
            {
                Console.WriteLine("  " + item.SlickMeshID + ": " + item.Title + " (" + item.Image + ", active " + item.IsActive + ")");
            }
            Console.WriteLine("By ID " + first.SlickMeshID + ": " + controller.GetByID(first.SlickMeshID).Title);
            controller.Delete(first.SlickMeshID);
            Console.WriteLine("Deleted " + first.SlickMeshID + "; left: " + controller.Get(userModuleID, 1, "en-US").Count
                + "; by ID now " + (controller.GetByID(first.SlickMeshID) == null ? "null" : "found"));
        }
    }
}
