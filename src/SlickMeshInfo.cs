/*
 * Holds one slide item as it is sent to and read from the stored procedures: display text, image
 * and detail-page fields, an active flag, the user string, and the owning module, portal and
 * culture.
 */
namespace SageFrame.SlickMesh
{
    public class SlickMeshInfo
    {
        public int SlickMeshID { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Summary { get; set; }
        public string Details { get; set; }
        public string DetailPage { get; set; }
        public string ButtonText { get; set; }
        public string Image { get; set; }
        public bool IsActive { get; set; }
        public string User { get; set; }
        public int UserModuleID { get; set; }
        public int PortalID { get; set; }
        public string CultureCode { get; set; }        
    }
}
