using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The capability fields the report builder offers; each takes the capability's member of the same name.
    /// </summary>
    public class CapabilitiesReportModel : IReportResponseModel
    {
        [Display(Name = "Capability Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        [Display(Name = "Capability Type")] public string CapabilityType { get; set; }
        public string Trend { get; set; }
        public PersonReportModel Owner { get; set; }
        [Display(Name = "Organization Owner")] public OrganizationReportModel OrgOwner { get; set; }
    }
}
