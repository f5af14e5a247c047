namespace Atlas.ExportModels
{
    public class SoftwareInventoryExportModel
    {
        public int ParentHardwareAssetId { get; set; }
    }
}
