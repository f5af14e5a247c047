namespace atlas.Models
{
    public partial class AccessRequestReview
    {
        public int Id { get; set; }
        public string ApproverUserId { get; set; }
        public bool IsComplete { get; set; }
    }
}
