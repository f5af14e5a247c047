namespace Atlas.ExportModels
{
    public class PortsAndProtocolsExportModel
    {

    }
}
