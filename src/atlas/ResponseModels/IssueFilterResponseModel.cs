namespace Atlas.ResponseModels
{
    public class IssueFilterResponseModel
    {
        public decimal Cost { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime DueDate { get; set; }
        public int Id { get; set; }
        public string IssueOwner { get; set; }
        public string IssueOwnerId { get; set; }
        public string OtherIdentifier { get; set; }
        public string SeverityLevel { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
