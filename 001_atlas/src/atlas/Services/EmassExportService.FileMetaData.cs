namespace atlas.Services;

/// <summary>
/// EmassExportService's file details, which IEmassExportService and its callers name; moved here from
/// EmassExportService.8 so that they build while the exporter's other pieces (Syncfusion XlsIO, not served) stay out.
/// </summary>
public partial class EmassExportService
{
    public struct FileMetaData
    {
        public string FileName { get; set; }
    }
}
