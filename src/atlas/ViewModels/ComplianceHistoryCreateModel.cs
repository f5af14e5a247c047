/*
 * Input for one compliance history entry of a security plan: three implementation counts and a
 * total, all plain ints that read 0 when not supplied.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class ComplianceHistoryCreateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public int securityPlanID { get; set; }
        public int FullyImplemented { get; set; }
        public int PartiallyImplemented { get; set; }
        public int NotImplemented { get; set; }
        public int TotalImplementations { get; set; }
    }
}
