/*
 * Carries one asset's data as a flat set of auto-properties with no logic: hardware, network,
 * cloud, software and RMF-related fields, plus parent linkage and audit fields. Most members are
 * nullable strings, so an absent value stays null. The plain int and bool members fall back to 0
 * or false when unset, so for them "not provided" and a real 0 or false look the same.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class AssetResponseModel
    {
        #region Properties
        /// <summary>
        /// [Key] is data-annotation metadata only and assigns or checks nothing, so Id stays 0
        /// until something sets it.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// The null! initializer only silences nullable-reference warnings; at runtime UUID still
        /// starts as null until it is assigned.
        /// </summary>
        public string UUID { get; set; } =null!;
        public string? Name { get; set; }
        public string? OtherTrackingNumber { get; set; }
        public string? SerialNumber { get; set; }
        public string? IPAddress { get; set; }
        public string? IPv6Address { get; set; }
        public string? DiagramLevel { get; set; }
        public string? Location { get; set; }
        public string? MACAddress { get; set; }
        public string? Manufacturer { get; set; }

        public string? Model { get; set; }
        /// <summary>
        /// Each person appears as a name string and a separate Id string, and nothing in this class
        /// keeps the two matched.
        /// </summary>
        public string? AssetOwner { get; set; }
        public string? AssetOwnerId { get; set; }
        public string? SystemAdministrator { get; set; }
        public string? SystemAdministratorId { get; set; }

        public string? OperatingSystem { get; set; }
        public string? OSVersion { get; set; }
        public string? AssetType { get; set; }
        public string? ManagementType { get; set; }
        public string? CMMCAssetType { get; set; }
        /// <summary>
        /// CPU, RAM and DiskStorage are non-nullable ints with no unit fixed here, so an unset
        /// value reads as 0 and cannot be told apart from a real 0.
        /// </summary>
        public int CPU { get; set; }
        public int RAM { get; set; }
        public int DiskStorage { get; set; }

        public string? Description { get; set; }
        /// <summary>
        /// Nullable DateTime lets an unknown date stay null instead of reading as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? EndOfLifeDate { get; set; }
        public DateTime? PurchaseDate { get; set; }

        public string? Status { get; set; }
        public string? QualysId { get; set; }
        public string? SicuraId { get; set; }
        public string? TenableId { get; set; }
        public string? WizId { get; set; }
        public string? WizInfo { get; set; }

        public string? Notes { get; set; }
        // Cloud
        public string? AwsIdentifier { get; set; }
        public string? AzureIdentifier { get; set; }
        public string? GoogleIdentifier { get; set; }
        public string? OtherCloudIdentifier { get; set; }
        // Software
        public string? SoftwareVendor { get; set; }
        public string? SoftwareName { get; set; }
        public string? SoftwareAcronym { get; set; }
        public string? SoftwareVersion { get; set; }
        public string? SoftwareFunction { get; set; }
        public string? PatchLevel { get; set; }
        public string? CPE { get; set; }
        public string? DADMSId { get; set; }
        public string? ApprovalStatus { get; set; }
        public string? NetworkApproval { get; set; }
        public DateTime? LastDateAllowed { get; set; }

        //RMF

        public bool? bFamAccepted { get; set; }
        /// <summary>
        /// These bool? flags have three states (true, false or null for not set), unlike IsPublic,
        /// which reads false when unset.
        /// </summary>
        public bool? bExternallyAuthorized { get; set; }
        public string? AssetCategory { get; set; }
        public bool? bVirtual { get; set; }
        public bool? bPublicFacing { get; set; }
        public bool? bAuthenticatedScan { get; set; }
        public bool? bLatestScan { get; set; }
        public bool? bIAEnabled { get; set; }
        public string? ProcessStatus { get; set; }

        public string? NetBIOS { get; set; }
        public string? BaselineConfiguration { get; set; }
        public string? FQDN { get; set; }
        public string? URI { get; set; }
        public string? AssetTagNumber { get; set; }
        public string? VLANId { get; set; }
        public string? FirmwareVersion { get; set; }
        public string? Purpose { get; set; }
        public string? Facility { get; set; }
        /// <summary>
        /// FacilityId and OrgId are int? beside their string names, so a response can carry a name
        /// with no id, or the reverse.
        /// </summary>
        public int? FacilityId { get; set; }
        public string? Org { get; set; }
        public int? OrgId { get; set; }
        public string? ScanningTool { get; set; }
        public bool? bScanInfrastructure { get; set; }
        public bool? bScanWeb { get; set; }
        public bool? bScanDatabase { get; set; }

        /// <summary>
        /// ParentId is a plain int, so an asset with no parent set reads as 0, while ParentModule
        /// stays null.
        /// </summary>
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }

        /// <summary>
        /// All audit members are nullable, so a record that was never updated can return null for
        /// the LastUpdated values.
        /// </summary>
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        #endregion
    }
}
