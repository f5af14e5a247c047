using atlas.Models;
namespace Atlas.ExportModels
{
    public class MasterAssessmentsExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
