using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The risk fields the report builder offers; each takes the risk's member of the same name.
    /// </summary>
    public class RiskReportModel : IReportResponseModel
    {
        [Display(Name = "Risk Id")] public int Id { get; set; }
        public string Title { get; set; }
        [Display(Name = "Risk Statement")] public string RiskStatement { get; set; }
        public string Category { get; set; }
        public string Status { get; set; }
        public string Probability { get; set; }
        public string Consequence { get; set; }
        [Display(Name = "Inherent Risk")] public string InherentRisk { get; set; }
        [Display(Name = "Residual Risk")] public string ResidualRisk { get; set; }
        [Display(Name = "Risk Strategy")] public string RiskStrategy { get; set; }
        [Display(Name = "Inherent Risk Score")] public decimal InherentRiskScore { get; set; }
        [Display(Name = "Residual Risk Score")] public decimal ResidualRiskScore { get; set; }
        [Display(Name = "Date Identified")] public DateTime? DateIdentified { get; set; }
        [Display(Name = "Date Closed")] public DateTime? DateClosed { get; set; }
        [Display(Name = "Risk Owner")] public PersonReportModel RiskOwner { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
