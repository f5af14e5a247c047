namespace Atlas.Application.Models
{
    public class ReportBuilderPreviewDataModel
    {
        public List<Dictionary<string, object>> Data { get; set; }
    }
}
