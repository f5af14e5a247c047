using atlas.Models;
namespace Atlas.ExportModels
{
    public class InterconnectionExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
