using Atlas.ResponseModels;
namespace atlas.ViewModels
{
    public class NormalizedAssetViewModel
    {
        public NormalizedAssetViewModel()
        {
        }

        /// <summary>
        /// The asset as the plan's asset list shows it: the asset itself (AssetViewable) and its
        /// identifying fields.
        /// </summary>
        public NormalizedAssetViewModel(AssetResponseModel asset)
        {
            AssetViewable = asset;
            Id = asset.Id;
            UUID = asset.UUID;
            IsPublic = asset.IsPublic;
            Name = asset.Name;
            Description = asset.Description;
            AssetType = asset.AssetType;
            AssetOwner = asset.AssetOwner;
            AssetTagNumber = asset.AssetTagNumber;
            SerialNumber = asset.SerialNumber;
            Manufacturer = asset.Manufacturer;
            Model = asset.Model;
            IPAddress = asset.IPAddress;
            IPv6Address = asset.IPv6Address;
            MACAddress = asset.MACAddress;
            FQDN = asset.FQDN;
            NetBIOS = asset.NetBIOS;
            URI = asset.URI;
            VLANId = asset.VLANId;
            OperatingSystem = asset.OperatingSystem;
            OSVersion = asset.OSVersion;
            SoftwareName = asset.SoftwareName;
            SoftwareVersion = asset.SoftwareVersion;
            SoftwareFunction = asset.SoftwareFunction;
            PatchLevel = asset.PatchLevel;
            ParentId = asset.ParentId;
            ParentModule = asset.ParentModule;
            AssetCategory = asset.AssetCategory;
            ManagementType = asset.ManagementType;
            Status = asset.Status;
            FacilityId = asset.FacilityId;
            WizId = asset.WizId;
            SoftwareVendor = asset.SoftwareVendor;
        }

        public string AssetCategory { get; set; }
        public string ManagementType { get; set; }
        public string Status { get; set; }
        /// <summary>The software installed on a hardware asset.</summary>
        public List<SoftwareInventoryViewModel> SoftwareInventoryList { get; set; }

        public string AssetOwner { get; set; }
        public string AssetTagNumber { get; set; }
        public string AssetType { get; set; }
        public AssetResponseModel AssetViewable { get; set; }
        public string Description { get; set; }
        public int? FacilityId { get; set; }
        public string FQDN { get; set; }
        public List<SoftwareInventoryViewModel> HardwareInventory { get; set; }
        public bool HasCrypto { get; set; }
        public bool HasFrameworks { get; set; }
        public bool HasPorts { get; set; }
        public string IPAddress { get; set; }
        public string IPv6Address { get; set; }
        public int Id { get; set; }
        public bool IsAdditionalAsset { get; set; }
        public bool IsLinkedWithRecord { get; set; }
        public bool IsPublic { get; set; }
        public string MACAddress { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
        public string NetBIOS { get; set; }
        public string OSVersion { get; set; }
        public string OperatingSystem { get; set; }
        public string Overview { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string PatchLevel { get; set; }
        public int RecordId { get; set; }
        public string SerialNumber { get; set; }
        public string Software { get; set; }
        public string SoftwareFunction { get; set; }
        public string SoftwareList { get; set; }
        public string SoftwareName { get; set; }
        public string SoftwareVendor { get; set; }
        public string SoftwareVersion { get; set; }
        public string URI { get; set; }
        public string UUID { get; set; }
        public string VLANId { get; set; }
        public string WizId { get; set; }
        public string bAuthenticatedScan { get; set; }
        public string bLatestScan { get; set; }
        public string bVirtual { get; set; }
    }
}
