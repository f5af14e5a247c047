using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class SoftwareInventory : IEntity
    {
        public int Id { get; set; }
        public int ParentHardwareAssetId { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Acronym { get; set; }
        public string Function { get; set; }
        public string PatchLevel { get; set; }
        public string CPE { get; set; }
        public bool? bIAEnabled { get; set; }
        public string ProcessStatus { get; set; }
        public string DADMSId { get; set; }
        public string ApprovalStatus { get; set; }
        public string NetworkApproval { get; set; }
        public DateTime? LastDateAllowed { get; set; }
        public bool? bFamAccepted { get; set; }
        public bool? bExternallyAuthorized { get; set; }
        public int? ParentSoftwareAssetId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public int ParentId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
