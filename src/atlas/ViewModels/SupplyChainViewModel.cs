/*
 * Two shapes of a supply chain contract record. SupplyChainCreateModel holds what a caller
 * supplies when creating or editing one and refers to the owner, facility and organisation only by
 * id. SupplyChainViewModel adds display text for those ids, plus audit fields, for showing a
 * record.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class SupplyChainCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? ContractNumber { get; set; }
        public string? Title { get; set; }
        public string? FIPS { get; set; }
        public string? StrategicTier { get; set; }
        public string? ContractType { get; set; }
        public string? Scope { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string? ContractOwnerId { get; set; }
        /// <summary>
        /// The three money fields are non-nullable decimals, so an unset value is 0 rather than
        /// null; a ContractValue of 0 cannot be told apart from an omitted one.
        /// </summary>
        public decimal ContractValue { get; set; }
        public decimal FundedAmount { get; set; }
        public decimal ActualCosts { get; set; }
        public string? Status { get; set; }
        public string? ViolationURL { get; set; }
        public string? StockURL { get; set; }
        public string? DUNS { get; set; }
        public string? EIN { get; set; }
        public string? CageCodes { get; set; }
        public string? NAICS { get; set; }
        public string? StockSymbol { get; set; }
        public string? AribaNetworkId { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        /// <summary>
        /// parentId defaults to 0 when not set; together with parentModule it names the parent
        /// record.
        /// </summary>
        public int parentId { get; set; }
        public string? parentModule { get; set; }
        public bool IsPublic { get; set; }
    }

    public class SupplyChainViewModel
    {
        /// <summary>
        /// Key marks Id as the identifying property for code that reads data annotations.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? ContractNumber { get; set; }
        public string? Title { get; set; }
        public string? FIPS { get; set; }
        public string? StrategicTier { get; set; }
        public string? ContractType { get; set; }
        public string? Scope { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// ContractOwner, Facility and Org sit beside their ids as text for display, while the
        /// create model carries only the ids.
        /// </summary>
        public string? ContractOwner { get; set; }
        public string? ContractOwnerId { get; set; }
        public decimal ContractValue { get; set; }
        public decimal FundedAmount { get; set; }
        public decimal ActualCosts { get; set; }
        public string? Status { get; set; }
        public string? ViolationURL { get; set; }
        public string? StockURL { get; set; }
        public string? DUNS { get; set; }
        public string? EIN { get; set; }
        public string? CageCodes { get; set; }
        public string? NAICS { get; set; }
        public string? StockSymbol { get; set; }
        public string? AribaNetworkId { get; set; }
        public string? Facility { get; set; }
        public int? FacilityId { get; set; }
        public string? Org { get; set; }
        public int? OrgId { get; set; }
        public int parentId { get; set; }
        public string? parentModule { get; set; }
        /// <summary>
        /// Audit fields appear only in the view model, so a create request shaped by
        /// SupplyChainCreateModel cannot carry them.
        /// </summary>
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
