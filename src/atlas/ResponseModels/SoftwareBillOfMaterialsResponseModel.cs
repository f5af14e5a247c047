namespace Atlas.ResponseModels
{
    public class SoftwareBillOfMaterialsResponseModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Name { get; set; }
        public string SbomStandard { get; set; }
        public string Tool { get; set; }
        public string StandardVersion { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string Results { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
