namespace atlas.ViewModels
{
    /// <summary>
    /// A request as RequestsService reads it; Requestor, CreatedBy and LastUpdatedBy are the users'
    /// names.
    /// </summary>
    public class RequestsViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string RequestType { get; set; }
        public string Priority { get; set; }
        public string Justification { get; set; }
        public string Notes { get; set; }
        public int? ExternalId { get; set; }
        public DateTime DateRequested { get; set; }
        public DateTime? NeedDate { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Requestor { get; set; }
        public string RequestorId { get; set; }
        public string FulfillerId { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
