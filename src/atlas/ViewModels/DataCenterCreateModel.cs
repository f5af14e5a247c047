/*
 * Input fields for a data center. FacilityId is a plain int, so an omitted value stays 0, not
 * null.
 */
namespace atlas.ViewModels
{
    public class DataCenterCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int FacilityId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool IsPublic { get; set; }
    }
}
