using atlas.Models;
namespace Atlas.ExportModels
{
    public class AssetExportModel : Atlas.ResponseModels.Interfaces.IExportResponseModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
        public string IPAddress { get; set; }
        public string Name { get; set; }
        public List<object> SoftwareInventory { get; set; } = new();
    }
}
