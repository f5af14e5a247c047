namespace Atlas.Application.Models
{
    public class DashboardUpdateModel
    {

    }
}
