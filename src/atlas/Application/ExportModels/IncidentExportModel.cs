using atlas.Models;
using Atlas.ResponseModels.Interfaces;
namespace Atlas.ExportModels
{
    public class IncidentExportModel : IExportResponseModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
