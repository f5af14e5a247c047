namespace Atlas.ResponseModels
{
    public class WayfinderTemplateResponseModel
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string DisplayTitle { get; set; }
        public string OwnerId { get; set; }
        public string Description { get; set; }
        public string Module { get; set; }
        public string Status { get; set; }
        public List<Atlas.Application.Models.WayfinderStageCreateModel> Stages { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsPublic { get; set; }
    }
}
