namespace Atlas.Application.Models
{
    public class DashboardAccessControlCreateModel
    {

    }
}
