namespace Atlas.Application.Models
{
    public class ControlTestPlanBaseModel
    {
        public string? Test { get; set; }
        public string? TestId { get; set; }
    }
}
