namespace Atlas.ResponseModels
{
    public class ControlFrameworkGapReportResponseModel
    {

    }
}
