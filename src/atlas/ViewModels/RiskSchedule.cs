namespace atlas.ViewModels
{
    /// <summary>
    /// One open item on a risk's schedule: a planned treatment, an open task or an open issue,
    /// with its due date (RiskTreatmentsController's schedule of a risk).
    /// </summary>
    public class RiskSchedule
    {
        public string Title { get; set; }
        public DateTime? DueDate { get; set; }
        public string DataType { get; set; }
    }
}
