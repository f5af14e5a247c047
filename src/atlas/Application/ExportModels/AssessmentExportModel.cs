using atlas.Models;
namespace Atlas.ExportModels
{
    public class AssessmentExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public controlImplementation ControlImplementation { get; set; }
        public int Id { get; set; }
    }
}
