using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The program fields the report builder offers; each takes the program's member of the same name.
    /// </summary>
    public class ProgramReportModel : IReportResponseModel
    {
        [Display(Name = "Program Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string Mission { get; set; }
        [Display(Name = "Risk Tolerance")] public string RiskTolerance { get; set; }
        [Display(Name = "Program Manager")] public PersonReportModel ProgramManager { get; set; }
        [Display(Name = "Organization Owner")] public OrganizationReportModel OrgOwner { get; set; }
    }
}
