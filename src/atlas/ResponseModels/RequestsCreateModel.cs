namespace Atlas.ResponseModels
{
    public class RequestsCreateModel
    {
        public DateTime? DateCompleted { get; set; }
        public DateTime DateRequested { get; set; }
        public string Description { get; set; }
        public int? ExternalId { get; set; }
        public string FulfillerId { get; set; }
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string Justification { get; set; }
        public DateTime? NeedDate { get; set; }
        public string Notes { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Priority { get; set; }
        public string RequestType { get; set; }
        public string RequestorId { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
        public string UUID { get; set; }
    }
}
