using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    public class ChangeReportModel : IReportResponseModel
    {

    }
}
