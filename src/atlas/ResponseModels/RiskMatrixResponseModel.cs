namespace Atlas.ResponseModels
{
    public class RiskMatrixResponseModel
    {
        public int Id { get; set; }
        public string MatrixType { get; set; }
        public int? ParentModelId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string OverrideTitle { get; set; }
        public int Score { get; set; }
        public string Guidance { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
    }
}
