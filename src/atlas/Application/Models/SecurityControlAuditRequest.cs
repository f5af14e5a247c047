namespace Atlas.Application.Models
{
    public class SecurityControlAuditRequest
    {
        public string Description { get; set; }
        public string ImplementationStatement { get; set; }
    }
}
