namespace atlas.Models
{
    /// <summary>
    /// A group whose members may open a dashboard that isn't public (an entry of the dashboard's access control list).
    /// </summary>
    public partial class DashboardAccessControl
    {
        public int Id { get; set; }
        public int DashboardId { get; set; }
        public virtual Dashboards Dashboard { get; set; }
        public int GroupId { get; set; }
        public virtual groups Group { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
