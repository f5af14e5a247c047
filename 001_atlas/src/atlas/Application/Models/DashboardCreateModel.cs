namespace Atlas.Application.Models
{
    public class DashboardCreateModel
    {

    }
}
