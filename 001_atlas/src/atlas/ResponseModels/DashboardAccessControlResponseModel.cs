namespace Atlas.ResponseModels
{
    public class DashboardAccessControlResponseModel
    {

    }
}
