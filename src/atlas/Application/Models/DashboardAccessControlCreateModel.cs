namespace Atlas.Application.Models
{
    /// <summary>
    /// The group to let open the dashboard.
    /// </summary>
    public class DashboardAccessControlCreateModel
    {
        public int DashboardId { get; set; }
        public int GroupId { get; set; }
    }
}
