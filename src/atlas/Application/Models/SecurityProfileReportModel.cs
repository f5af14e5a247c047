using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The security profile fields the report builder offers; each takes the profile's member of the same name.
    /// </summary>
    public class SecurityProfileReportModel : IReportResponseModel
    {
        [Display(Name = "Security Profile Id")] public int Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Confidentiality { get; set; }
        public string Integrity { get; set; }
        public string Availability { get; set; }
        [Display(Name = "Profile Owner")] public PersonReportModel ProfileOwner { get; set; }
    }
}
