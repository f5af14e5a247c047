/*
 * Carries configuration changes: a domain, a license key and an integer LogRetention for the
 * record with Id.
 */
namespace Atlas.Application.Models
{
    public class ConfigUpdateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? Domain { get; set; }
        public string? LicenseKey { get; set; }
        public int LogRetention { get; set; }
    }
}
