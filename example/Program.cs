/*
 * Drives one pass over the slider module's data calls against a fresh module instance and prints
 * each result, so the steps can be followed by eye. Items are saved, read back with their assigned
 * IDs, changed, listed, fetched by ID and deleted; then a settings row is added, read, changed and
 * read again. Later steps use IDs that earlier reads return, so the order of calls matters.
 */
using System;

namespace SageFrame.SlickMesh.Example
{
    /// <summary>
    /// Does the host's part: saves, changes, lists, reads and deletes slider items of one module
    /// instance through the controller, then adds, reads and updates its settings, and prints what
    /// comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            SlickMeshController controller = new SlickMeshController();
            // Next excludes its upper bound, so the ID runs from 1 to int.MaxValue - 1; a new ID
            // each run keeps rows saved by earlier runs out of what Get lists.
            int userModuleID = Random.Shared.Next(1, int.MaxValue);
            Console.WriteLine("Module instance " + userModuleID + ", portal 1, culture en-US");
            foreach (string title in new[] { "Welcome", "Our work" })
            {
                controller.AddUpdate(new SlickMeshInfo { Title = title, SubTitle = "Slide", ButtonText = "Read more",
                    DetailPage = "/about", Image = "slide.jpg", IsActive = true, User = "admin",
                    UserModuleID = userModuleID, PortalID = 1, CultureCode = "en-US" });
            }
            // The saved items carried no ID, so the first is read back to get the SlickMeshID that
            // lets AddUpdate change that row instead of adding one; indexing throws if Get comes
            // back empty.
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
            // One item should be left, and GetByID of the removed ID is expected to give null,
            // which prints as "null".
            Console.WriteLine("Deleted " + first.SlickMeshID + "; left: " + controller.Get(userModuleID, 1, "en-US").Count
                + "; by ID now " + (controller.GetByID(first.SlickMeshID) == null ? "null" : "found"));

            controller.AddSetting(new SlickMeshSettingInfo { Title = "Home slider", SlideToShow = 3, SlideToScroll = 1,
                Autoplay = true, AutoplaySpeed = 3000, Arrow = true, PagerDots = true, SpeedOfSlide = 500,
                UserModuleID = userModuleID, PortalID = 1, CultureCode = "en-US" });
            SlickMeshSettingInfo setting = controller.GetSetting(userModuleID, 1);
            PrintSetting("Settings added:", setting);
            setting.SlideToShow = 1;
            setting.Autoplay = false;
            setting.CenterMode = true;
            controller.UpdateSetting(setting);
            PrintSetting("Settings updated:", controller.GetSetting(userModuleID, 1));
        }

        /// <summary>
        /// GetSetting can give null for a module without settings, which would throw here; it is
        /// only called after AddSetting.
        /// </summary>
        private static void PrintSetting(string heading, SlickMeshSettingInfo setting)
        {
            Console.WriteLine(heading + " #" + setting.SettingID + " " + setting.Title + ", show " + setting.SlideToShow
                + ", scroll " + setting.SlideToScroll + ", autoplay " + setting.Autoplay + " every " + setting.AutoplaySpeed
                + " ms, arrows " + setting.Arrow + ", loop " + setting.InfiniteLoop + ", speed " + setting.SpeedOfSlide
                + ", centre " + setting.CenterMode + ", dots " + setting.PagerDots);
        }
    }
}
