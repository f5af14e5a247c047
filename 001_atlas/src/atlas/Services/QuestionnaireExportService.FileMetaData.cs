namespace atlas.Services;

/// <summary>
/// QuestionnaireExportService's file details, which IQuestionnaireExportService and its callers name; moved here from
/// QuestionnaireExportService.cs so that they build while the exporter itself (Syncfusion XlsIO, not served) stays out.
/// This is passed to every export, but none of the shown methods reads it.
/// </summary>
public partial class QuestionnaireExportService
{
    public struct FileMetaData
    {
        public string FileName { get; set; } 
    }
}
