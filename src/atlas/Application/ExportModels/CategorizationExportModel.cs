using atlas.Models;
using Atlas.ResponseModels.Interfaces;
namespace Atlas.ExportModels
{
    public class CategorizationExportModel : IExportResponseModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
