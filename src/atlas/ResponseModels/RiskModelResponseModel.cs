namespace Atlas.ResponseModels
{
    public class RiskModelResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string ModelType { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Matrix { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
    }
}
