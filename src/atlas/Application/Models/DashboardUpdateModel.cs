namespace Atlas.Application.Models
{
    public class DashboardUpdateModel : DashboardCreateModel
    {
        public int Id { get; set; }
    }
}
