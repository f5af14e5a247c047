namespace atlas.Models
{
    public partial class ReportSubscription
    {
        public int Id { get; set; }
    }
}
