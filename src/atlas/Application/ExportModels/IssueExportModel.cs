using atlas.Models;
namespace Atlas.ExportModels
{
    public class IssueExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
