namespace Atlas.ResponseModels
{
    public class DashboardAccessControlResponseModel
    {
        public int Id { get; set; }
        public int DashboardId { get; set; }
        public int GroupId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
