/*
 * Data shapes for asset requests, plus a count of assets per date. Create and update requests
 * share one field set, and only the update model adds an Id.
 */
namespace Atlas.Application.Models {
    /// <summary>
    /// Count of assets grouped under a date string.
    /// </summary>
    public class AssetDateGroupCount {
        /// <summary>
        /// The date key is a plain string, not a DateTime, so its format is whatever the producer
        /// wrote.
        /// </summary>
        public string dt { get; set; }
        public int count { get; set; }
    }
    /// <summary>
    /// Fields shared by asset create and update requests.
    /// </summary>
    public class AssetBaseModel {
        /// <summary>
        /// This is a non-nullable bool, so a request that omits it binds as false rather than null.
        /// </summary>
        public bool IsPublic { get; set; }
        /// <summary>
        /// This is nullable, so a request can leave it out.
        /// </summary>
        public string? UUID { get; set; }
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
        /// Owner and administrator are referenced by string ids, unlike the int FacilityId and
        /// OrgId further down.
        /// </summary>
        public string? AssetOwnerId { get; set; }
        public string? SystemAdministratorId { get; set; }
        public string? OperatingSystem { get; set; }
        public string? OSVersion { get; set; }

        public string? AssetType { get; set; }
        public string? ManagementType { get; set; }
        public string? CMMCAssetType { get; set; }
        /// <summary>
        /// CPU, RAM and DiskStorage are non-nullable ints, so a missing value becomes 0 and cannot
        /// be told apart from an explicit 0.
        /// </summary>
        public int CPU { get; set; }
        public int RAM { get; set; }
        public int DiskStorage { get; set; }
        public string? Description { get; set; }
        /// <summary>
        /// Both dates are nullable, so an asset with no known purchase or end-of-life date keeps
        /// null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? EndOfLifeDate { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public string? Status { get; set; }

        /// <summary>
        /// Each external tool identifier is an independent nullable string, and none of them is
        /// required.
        /// </summary>
        public string? QualysId { get; set; }
        public string? SicuraId { get; set; }
        public string? TenableId { get; set; }
        public string? WizId { get; set; }
        public string? WizInfo { get; set; }
        public string? Notes { get; set; }
        public string? AwsIdentifier { get; set; }
        public string? AzureIdentifier { get; set; }
        public string? GoogleIdentifier { get; set; }
        public string? OtherCloudIdentifier { get; set; }

        //New Field Ids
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
        /// <summary>
        /// This is nullable like the other dates in this group, so null means no date was given.
        /// </summary>
        public DateTime? LastDateAllowed { get; set; }
        /// <summary>
        /// The "b" prefix marks nullable flags, so null means not set rather than false.
        /// </summary>
        public bool? bFamAccepted { get; set; }
        public bool? bExternallyAuthorized { get; set; }
        public string? AssetCategory { get; set; }
        public bool? bVirtual { get; set; }
        public bool? bPublicFacing { get; set; }
        public bool? bAuthenticatedScan { get; set; }
        public bool? bLatestScan { get; set; }
        public bool? bIAEnabled { get; set; }
        public string? ProcessStatus { get; set; }

        //New Ids
        public string? NetBIOS { get; set; }
        public string? BaselineConfiguration { get; set; }
        public string? FQDN { get; set; }
        public string? URI { get; set; }
        public string? AssetTagNumber { get; set; }
        public string? VLANId { get; set; }
        public string? FirmwareVersion { get; set; }
        public string? Purpose { get; set; }
        /// <summary>
        /// These are nullable ints, so null means unassigned, whereas the int fields CPU, RAM and
        /// EmassId fall back to 0.
        /// </summary>
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string? ScanningTool { get; set; }
        public bool? bScanInfrastructure { get; set; }
        public bool? bScanWeb { get; set; }
        public bool? bScanDatabase { get; set; }

        //Foreign Keys
        public int ParentId { get; set; }
        /// <summary>
        /// ParentModule may be null, while the ParentId above it is a non-nullable int that
        /// defaults to 0.
        /// </summary>
        public string? ParentModule { get; set; }
        /// <summary>
        /// This is non-nullable, so omitting it gives 0.
        /// </summary>
        public int EmassId { get; set; }
    }

    /// <summary>
    /// Carries the Id of the asset being updated; create requests have none.
    /// </summary>
    public class AssetUpdateModel : AssetBaseModel {
        public int Id { get; set; }
    }

    /// <summary>
    /// This adds nothing to the base, so a create request carries the shared fields without an Id.
    /// </summary>
    public class AssetCreateModel : AssetBaseModel {
    }
}
