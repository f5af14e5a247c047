namespace Atlas.Application.Models
{
    public class DueDateResult
    {
        public DateTime CalculatedDueDate { get; set; }
    }
}
