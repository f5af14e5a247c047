using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class SupplyChain : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int parentId { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string parentModule { get => ParentModule; set => ParentModule = value; }
        public int TenantsId { get; set; }
        public virtual atlasUser ContractOwner { get; set; }
        public string ViolationURL { get; set; }
        public string StockURL { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual facilities Facility { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Title { get; set; }
        public string ContractNumber { get; set; }
        public int? FacilityId { get; set; }
        public string Status { get; set; }
        public string ContractType { get; set; }
        public string ContractOwnerId { get; set; }
        public virtual facilities PrimaryFacilityLocation { get; set; }
        public string StrategicTier { get; set; }
        public decimal ContractValue { get; set; }
        public decimal FundedAmount { get; set; }
        public decimal ActualCosts { get; set; }
        public virtual List<GeoCoordinates> GeoCoordinates { get; set; } = new List<GeoCoordinates>();
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string FIPS { get; set; }
        public string Scope { get; set; }
        public string DUNS { get; set; }
        public string EIN { get; set; }
        public string CageCodes { get; set; }
        public string NAICS { get; set; }
        public string StockSymbol { get; set; }
        public string AribaNetworkId { get; set; }
        public int? OrgId { get; set; }
        public string Asset { get; set; }
        public string Component { get; set; }
        public string Project { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual Organization Org { get; set; }
        public string AdditionalData { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
