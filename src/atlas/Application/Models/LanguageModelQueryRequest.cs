namespace Atlas.Application.Models
{
    public class LanguageModelQueryRequest
    {
        public string Service { get; set; }
        public SecurityControlAuditRequest ServiceRequest { get; set; }
        public List<LanguageModelMessage> messages { get; set; }
    }
}
