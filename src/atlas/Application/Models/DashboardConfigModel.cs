namespace Atlas.Application.Models
{
    public class DashboardConfigModel
    {
        public string LeftSide { get; set; }
        public string RightSide { get; set; }
    }
}
