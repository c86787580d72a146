/*
 * Holds one slider configuration row: how many slides are shown and scrolled at a time, autoplay
 * and its speed, arrows, looping, slide speed, center mode and pager dots, plus the owning module,
 * portal and culture.
 */
namespace SageFrame.SlickMesh
{
    public class SlickMeshSettingInfo
    {
        public int SettingID { get; set; }
        public string Title { get; set; }
        public int SlideToShow { get; set; }
        public int SlideToScroll { get; set; }
        public bool Autoplay { get; set; }
        public int AutoplaySpeed { get; set; }
        public bool Arrow { get; set; }
        public bool InfiniteLoop { get; set; }
        public int SpeedOfSlide { get; set; }
        public bool CenterMode { get; set; }
        public bool PagerDots { get; set; }
        public int UserModuleID { get; set; }
        public int PortalID { get; set; }
        public string CultureCode { get; set; } 

    }
}
