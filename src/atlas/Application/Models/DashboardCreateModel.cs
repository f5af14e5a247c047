namespace Atlas.Application.Models
{
    /// <summary>
    /// A new dashboard of the current user: its name, whether every user of the tenant sees it, and its widgets.
    /// </summary>
    public class DashboardCreateModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Public { get; set; }
        public string Type { get; set; }
        public string LeftWidgets { get; set; }
        public string RightWidgets { get; set; }
    }
}
