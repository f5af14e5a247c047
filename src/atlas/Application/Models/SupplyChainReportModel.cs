using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The supply chain fields the report builder offers; each takes the supply chain record's member of the same name.
    /// </summary>
    public class SupplyChainReportModel : IReportResponseModel
    {
        [Display(Name = "Supply Chain Id")] public int Id { get; set; }
        public string Title { get; set; }
        [Display(Name = "Contract Number")] public string ContractNumber { get; set; }
        [Display(Name = "Contract Type")] public string ContractType { get; set; }
        public string Status { get; set; }
        [Display(Name = "Strategic Tier")] public string StrategicTier { get; set; }
        [Display(Name = "Start Date")] public DateTime? StartDate { get; set; }
        [Display(Name = "End Date")] public DateTime? EndDate { get; set; }
        [Display(Name = "Contract Value")] public decimal ContractValue { get; set; }
        [Display(Name = "Funded Amount")] public decimal FundedAmount { get; set; }
        [Display(Name = "Actual Costs")] public decimal ActualCosts { get; set; }
        [Display(Name = "Contract Owner")] public PersonReportModel ContractOwner { get; set; }
        public FacilitiesReportModel Facility { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
