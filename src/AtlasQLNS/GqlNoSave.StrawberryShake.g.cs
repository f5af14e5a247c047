#pragma warning disable CS1591

namespace AtlasQLNS
{

    /// <inheritdoc cref="IGetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter" />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter : global::System.IEquatable<GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter>, IGetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter
    {
        public GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter(
            int id,
            string uuid,
            string dataType,
            string parameterId,
            string text)
        {
            Id = id;
            Uuid = uuid;
            DataType = dataType;
            ParameterId = parameterId;
            Text = text;
        }

        public int Id { get; }

        public string Uuid { get; }

        public string? DataType { get; }

        public string ParameterId { get; }

        public string Text { get; }

        public virtual global::System.Boolean Equals(GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return (Id == other.Id
                && (Uuid == null && other.Uuid == null || Uuid != null && Uuid.Equals(other.Uuid))
                && (DataType == null && other.DataType == null || DataType != null && DataType.Equals(other.DataType))
                && ParameterId.Equals(other.ParameterId)
                && Text.Equals(other.Text));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var __hashCode = 5;
                __hashCode ^= 397 * Id.GetHashCode();
                if (Uuid is not null)
                {
                    __hashCode ^= 397 * Uuid.GetHashCode();
                }
                if (DataType is not null)
                {
                    __hashCode ^= 397 * DataType.GetHashCode();
                }
                __hashCode ^= 397 * ParameterId.GetHashCode();
                __hashCode ^= 397 * Text.GetHashCode();
                return __hashCode;
            }
        }
    }
    /// <inheritdoc cref="IGetAssets_GetAssets_AssetMappingsCollectionSegment" />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssets_GetAssets_AssetMappingsCollectionSegment : global::System.IEquatable<GetAssets_GetAssets_AssetMappingsCollectionSegment>, IGetAssets_GetAssets_AssetMappingsCollectionSegment
    {
        public GetAssets_GetAssets_AssetMappingsCollectionSegment(
            global::System.Collections.Generic.IReadOnlyList<IGetAssets_GetAssets_Items> items,
            IGetAssets_GetAssets_PageInfo pageInfo,
            int totalCount)
        {
            Items = items;
            PageInfo = pageInfo;
            TotalCount = totalCount;
        }

        public global::System.Collections.Generic.IReadOnlyList<IGetAssets_GetAssets_Items>? Items { get; }

        public IGetAssets_GetAssets_PageInfo PageInfo { get; }

        public int TotalCount { get; }

        public virtual global::System.Boolean Equals(GetAssets_GetAssets_AssetMappingsCollectionSegment? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return (StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items)
                && PageInfo.Equals(other.PageInfo)
                && TotalCount == other.TotalCount);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetAssets_GetAssets_AssetMappingsCollectionSegment)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var __hashCode = 5;
                if (Items is not null)
                {
                    foreach (var item_ in Items)
                    {
                        __hashCode ^= 397 * (item_ is not null ? item_.GetHashCode() : 0);
                    }
                }
                __hashCode ^= 397 * PageInfo.GetHashCode();
                __hashCode ^= 397 * TotalCount.GetHashCode();
                return __hashCode;
            }
        }
    }
    /// <inheritdoc cref="IGetAssets_GetAssets_Items_AssetMappings" />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssets_GetAssets_Items_AssetMappings : global::System.IEquatable<GetAssets_GetAssets_Items_AssetMappings>, IGetAssets_GetAssets_Items_AssetMappings
    {
        public GetAssets_GetAssets_Items_AssetMappings(
            IGetAssets_GetAssets_Items_Asset asset,
            int id,
            global::System.DateTimeOffset? dateCreated,
            global::System.DateTimeOffset? dateLastUpdated,
            bool isPublic,
            string uuid)
        {
            Asset = asset;
            Id = id;
            DateCreated = dateCreated;
            DateLastUpdated = dateLastUpdated;
            IsPublic = isPublic;
            Uuid = uuid;
        }

        public IGetAssets_GetAssets_Items_Asset Asset { get; }

        public int Id { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public bool IsPublic { get; }

        public string Uuid { get; }

        public virtual global::System.Boolean Equals(GetAssets_GetAssets_Items_AssetMappings? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return ((Asset == null && other.Asset == null || Asset != null && Asset.Equals(other.Asset))
                && Id == other.Id
                && (DateCreated == null && other.DateCreated == null || DateCreated != null && DateCreated.Equals(other.DateCreated))
                && (DateLastUpdated == null && other.DateLastUpdated == null || DateLastUpdated != null && DateLastUpdated.Equals(other.DateLastUpdated))
                && IsPublic == other.IsPublic
                && (Uuid == null && other.Uuid == null || Uuid != null && Uuid.Equals(other.Uuid)));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetAssets_GetAssets_Items_AssetMappings)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var __hashCode = 5;
                if (Asset is not null)
                {
                    __hashCode ^= 397 * Asset.GetHashCode();
                }
                __hashCode ^= 397 * Id.GetHashCode();
                if (DateCreated is not null)
                {
                    __hashCode ^= 397 * DateCreated.GetHashCode();
                }
                if (DateLastUpdated is not null)
                {
                    __hashCode ^= 397 * DateLastUpdated.GetHashCode();
                }
                __hashCode ^= 397 * IsPublic.GetHashCode();
                if (Uuid is not null)
                {
                    __hashCode ^= 397 * Uuid.GetHashCode();
                }
                return __hashCode;
            }
        }
    }
    /// <inheritdoc cref="IGetAssets_GetAssets_Items_Asset_assets" />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssets_GetAssets_Items_Asset_assets : global::System.IEquatable<GetAssets_GetAssets_Items_Asset_assets>, IGetAssets_GetAssets_Items_Asset_assets
    {
        public GetAssets_GetAssets_Items_Asset_assets(
            string name,
            string assetType,
            bool? bVirtual,
            bool? bPublicFacing,
            bool? bAuthenticatedScan,
            bool? bLatestScan,
            string baselineConfiguration,
            bool? bScanInfrastructure,
            bool? bScanDatabase,
            bool? bScanWeb,
            string netBIOS,
            int cpu,
            string otherCloudIdentifier,
            string assetCategory,
            int diskStorage,
            string description,
            global::System.DateTimeOffset? purchaseDate,
            global::System.DateTimeOffset? endOfLifeDate,
            string fqdn,
            string firmwareVersion,
            string ipAddress,
            string iPv6Address,
            string model,
            string macAddress,
            string manufacturer,
            string operatingSystem,
            string osVersion,
            string purpose,
            int ram,
            string status,
            string softwareVendor,
            string softwareName,
            string softwareVersion,
            string scanningTool,
            string serialNumber,
            string uri,
            int id,
            global::System.DateTimeOffset? dateCreated,
            global::System.DateTimeOffset? dateLastUpdated,
            bool isPublic,
            string uuid)
        {
            Name = name;
            AssetType = assetType;
            BVirtual = bVirtual;
            BPublicFacing = bPublicFacing;
            BAuthenticatedScan = bAuthenticatedScan;
            BLatestScan = bLatestScan;
            BaselineConfiguration = baselineConfiguration;
            BScanInfrastructure = bScanInfrastructure;
            BScanDatabase = bScanDatabase;
            BScanWeb = bScanWeb;
            NetBIOS = netBIOS;
            Cpu = cpu;
            OtherCloudIdentifier = otherCloudIdentifier;
            AssetCategory = assetCategory;
            DiskStorage = diskStorage;
            Description = description;
            PurchaseDate = purchaseDate;
            EndOfLifeDate = endOfLifeDate;
            Fqdn = fqdn;
            FirmwareVersion = firmwareVersion;
            IpAddress = ipAddress;
            IPv6Address = iPv6Address;
            Model = model;
            MacAddress = macAddress;
            Manufacturer = manufacturer;
            OperatingSystem = operatingSystem;
            OsVersion = osVersion;
            Purpose = purpose;
            Ram = ram;
            Status = status;
            SoftwareVendor = softwareVendor;
            SoftwareName = softwareName;
            SoftwareVersion = softwareVersion;
            ScanningTool = scanningTool;
            SerialNumber = serialNumber;
            Uri = uri;
            Id = id;
            DateCreated = dateCreated;
            DateLastUpdated = dateLastUpdated;
            IsPublic = isPublic;
            Uuid = uuid;
        }

        public string Name { get; }

        public string AssetType { get; }

        public bool? BVirtual { get; }

        public bool? BPublicFacing { get; }

        public bool? BAuthenticatedScan { get; }

        public bool? BLatestScan { get; }

        public string? BaselineConfiguration { get; }

        public bool? BScanInfrastructure { get; }

        public bool? BScanDatabase { get; }

        public bool? BScanWeb { get; }

        public string? NetBIOS { get; }

        public int Cpu { get; }

        public string? OtherCloudIdentifier { get; }

        public string? AssetCategory { get; }

        public int DiskStorage { get; }

        public string? Description { get; }

        public global::System.DateTimeOffset? PurchaseDate { get; }

        public global::System.DateTimeOffset? EndOfLifeDate { get; }

        public string? Fqdn { get; }

        public string? FirmwareVersion { get; }

        public string? IpAddress { get; }

        public string? IPv6Address { get; }

        public string? Model { get; }

        public string? MacAddress { get; }

        public string? Manufacturer { get; }

        public string? OperatingSystem { get; }

        public string? OsVersion { get; }

        public string? Purpose { get; }

        public int Ram { get; }

        public string? Status { get; }

        public string? SoftwareVendor { get; }

        public string? SoftwareName { get; }

        public string? SoftwareVersion { get; }

        public string? ScanningTool { get; }

        public string? SerialNumber { get; }

        public string? Uri { get; }

        public int Id { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public bool IsPublic { get; }

        public string Uuid { get; }

        public virtual global::System.Boolean Equals(GetAssets_GetAssets_Items_Asset_assets? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return (Name.Equals(other.Name)
                && AssetType.Equals(other.AssetType)
                && BVirtual == other.BVirtual
                && BPublicFacing == other.BPublicFacing
                && BAuthenticatedScan == other.BAuthenticatedScan
                && BLatestScan == other.BLatestScan
                && (BaselineConfiguration == null && other.BaselineConfiguration == null || BaselineConfiguration != null && BaselineConfiguration.Equals(other.BaselineConfiguration))
                && BScanInfrastructure == other.BScanInfrastructure
                && BScanDatabase == other.BScanDatabase
                && BScanWeb == other.BScanWeb
                && (NetBIOS == null && other.NetBIOS == null || NetBIOS != null && NetBIOS.Equals(other.NetBIOS))
                && Cpu == other.Cpu
                && (OtherCloudIdentifier == null && other.OtherCloudIdentifier == null || OtherCloudIdentifier != null && OtherCloudIdentifier.Equals(other.OtherCloudIdentifier))
                && (AssetCategory == null && other.AssetCategory == null || AssetCategory != null && AssetCategory.Equals(other.AssetCategory))
                && DiskStorage == other.DiskStorage
                && (Description == null && other.Description == null || Description != null && Description.Equals(other.Description))
                && (PurchaseDate == null && other.PurchaseDate == null || PurchaseDate != null && PurchaseDate.Equals(other.PurchaseDate))
                && (EndOfLifeDate == null && other.EndOfLifeDate == null || EndOfLifeDate != null && EndOfLifeDate.Equals(other.EndOfLifeDate))
                && (Fqdn == null && other.Fqdn == null || Fqdn != null && Fqdn.Equals(other.Fqdn))
                && (FirmwareVersion == null && other.FirmwareVersion == null || FirmwareVersion != null && FirmwareVersion.Equals(other.FirmwareVersion))
                && (IpAddress == null && other.IpAddress == null || IpAddress != null && IpAddress.Equals(other.IpAddress))
                && (IPv6Address == null && other.IPv6Address == null || IPv6Address != null && IPv6Address.Equals(other.IPv6Address))
                && (Model == null && other.Model == null || Model != null && Model.Equals(other.Model))
                && (MacAddress == null && other.MacAddress == null || MacAddress != null && MacAddress.Equals(other.MacAddress))
                && (Manufacturer == null && other.Manufacturer == null || Manufacturer != null && Manufacturer.Equals(other.Manufacturer))
                && (OperatingSystem == null && other.OperatingSystem == null || OperatingSystem != null && OperatingSystem.Equals(other.OperatingSystem))
                && (OsVersion == null && other.OsVersion == null || OsVersion != null && OsVersion.Equals(other.OsVersion))
                && (Purpose == null && other.Purpose == null || Purpose != null && Purpose.Equals(other.Purpose))
                && Ram == other.Ram
                && (Status == null && other.Status == null || Status != null && Status.Equals(other.Status))
                && (SoftwareVendor == null && other.SoftwareVendor == null || SoftwareVendor != null && SoftwareVendor.Equals(other.SoftwareVendor))
                && (SoftwareName == null && other.SoftwareName == null || SoftwareName != null && SoftwareName.Equals(other.SoftwareName))
                && (SoftwareVersion == null && other.SoftwareVersion == null || SoftwareVersion != null && SoftwareVersion.Equals(other.SoftwareVersion))
                && (ScanningTool == null && other.ScanningTool == null || ScanningTool != null && ScanningTool.Equals(other.ScanningTool))
                && (SerialNumber == null && other.SerialNumber == null || SerialNumber != null && SerialNumber.Equals(other.SerialNumber))
                && (Uri == null && other.Uri == null || Uri != null && Uri.Equals(other.Uri))
                && Id == other.Id
                && (DateCreated == null && other.DateCreated == null || DateCreated != null && DateCreated.Equals(other.DateCreated))
                && (DateLastUpdated == null && other.DateLastUpdated == null || DateLastUpdated != null && DateLastUpdated.Equals(other.DateLastUpdated))
                && IsPublic == other.IsPublic
                && (Uuid == null && other.Uuid == null || Uuid != null && Uuid.Equals(other.Uuid)));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetAssets_GetAssets_Items_Asset_assets)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var __hashCode = 5;
                __hashCode ^= 397 * Name.GetHashCode();
                __hashCode ^= 397 * AssetType.GetHashCode();
                if (BVirtual is not null)
                {
                    __hashCode ^= 397 * BVirtual.GetHashCode();
                }
                if (BPublicFacing is not null)
                {
                    __hashCode ^= 397 * BPublicFacing.GetHashCode();
                }
                if (BAuthenticatedScan is not null)
                {
                    __hashCode ^= 397 * BAuthenticatedScan.GetHashCode();
                }
                if (BLatestScan is not null)
                {
                    __hashCode ^= 397 * BLatestScan.GetHashCode();
                }
                if (BaselineConfiguration is not null)
                {
                    __hashCode ^= 397 * BaselineConfiguration.GetHashCode();
                }
                if (BScanInfrastructure is not null)
                {
                    __hashCode ^= 397 * BScanInfrastructure.GetHashCode();
                }
                if (BScanDatabase is not null)
                {
                    __hashCode ^= 397 * BScanDatabase.GetHashCode();
                }
                if (BScanWeb is not null)
                {
                    __hashCode ^= 397 * BScanWeb.GetHashCode();
                }
                if (NetBIOS is not null)
                {
                    __hashCode ^= 397 * NetBIOS.GetHashCode();
                }
                __hashCode ^= 397 * Cpu.GetHashCode();
                if (OtherCloudIdentifier is not null)
                {
                    __hashCode ^= 397 * OtherCloudIdentifier.GetHashCode();
                }
                if (AssetCategory is not null)
                {
                    __hashCode ^= 397 * AssetCategory.GetHashCode();
                }
                __hashCode ^= 397 * DiskStorage.GetHashCode();
                if (Description is not null)
                {
                    __hashCode ^= 397 * Description.GetHashCode();
                }
                if (PurchaseDate is not null)
                {
                    __hashCode ^= 397 * PurchaseDate.GetHashCode();
                }
                if (EndOfLifeDate is not null)
                {
                    __hashCode ^= 397 * EndOfLifeDate.GetHashCode();
                }
                if (Fqdn is not null)
                {
                    __hashCode ^= 397 * Fqdn.GetHashCode();
                }
                if (FirmwareVersion is not null)
                {
                    __hashCode ^= 397 * FirmwareVersion.GetHashCode();
                }
                if (IpAddress is not null)
                {
                    __hashCode ^= 397 * IpAddress.GetHashCode();
                }
                if (IPv6Address is not null)
                {
                    __hashCode ^= 397 * IPv6Address.GetHashCode();
                }
                if (Model is not null)
                {
                    __hashCode ^= 397 * Model.GetHashCode();
                }
                if (MacAddress is not null)
                {
                    __hashCode ^= 397 * MacAddress.GetHashCode();
                }
                if (Manufacturer is not null)
                {
                    __hashCode ^= 397 * Manufacturer.GetHashCode();
                }
                if (OperatingSystem is not null)
                {
                    __hashCode ^= 397 * OperatingSystem.GetHashCode();
                }
                if (OsVersion is not null)
                {
                    __hashCode ^= 397 * OsVersion.GetHashCode();
                }
                if (Purpose is not null)
                {
                    __hashCode ^= 397 * Purpose.GetHashCode();
                }
                __hashCode ^= 397 * Ram.GetHashCode();
                if (Status is not null)
                {
                    __hashCode ^= 397 * Status.GetHashCode();
                }
                if (SoftwareVendor is not null)
                {
                    __hashCode ^= 397 * SoftwareVendor.GetHashCode();
                }
                if (SoftwareName is not null)
                {
                    __hashCode ^= 397 * SoftwareName.GetHashCode();
                }
                if (SoftwareVersion is not null)
                {
                    __hashCode ^= 397 * SoftwareVersion.GetHashCode();
                }
                if (ScanningTool is not null)
                {
                    __hashCode ^= 397 * ScanningTool.GetHashCode();
                }
                if (SerialNumber is not null)
                {
                    __hashCode ^= 397 * SerialNumber.GetHashCode();
                }
                if (Uri is not null)
                {
                    __hashCode ^= 397 * Uri.GetHashCode();
                }
                __hashCode ^= 397 * Id.GetHashCode();
                if (DateCreated is not null)
                {
                    __hashCode ^= 397 * DateCreated.GetHashCode();
                }
                if (DateLastUpdated is not null)
                {
                    __hashCode ^= 397 * DateLastUpdated.GetHashCode();
                }
                __hashCode ^= 397 * IsPublic.GetHashCode();
                if (Uuid is not null)
                {
                    __hashCode ^= 397 * Uuid.GetHashCode();
                }
                return __hashCode;
            }
        }
    }
    /// <inheritdoc cref="IGetComponents_GetComponents_ComponentsCollectionSegment" />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetComponents_GetComponents_ComponentsCollectionSegment : global::System.IEquatable<GetComponents_GetComponents_ComponentsCollectionSegment>, IGetComponents_GetComponents_ComponentsCollectionSegment
    {
        public GetComponents_GetComponents_ComponentsCollectionSegment(
            global::System.Collections.Generic.IReadOnlyList<IGetComponents_GetComponents_Items> items,
            IGetComponents_GetComponents_PageInfo pageInfo,
            int totalCount)
        {
            Items = items;
            PageInfo = pageInfo;
            TotalCount = totalCount;
        }

        public global::System.Collections.Generic.IReadOnlyList<IGetComponents_GetComponents_Items>? Items { get; }

        public IGetComponents_GetComponents_PageInfo PageInfo { get; }

        public int TotalCount { get; }

        public virtual global::System.Boolean Equals(GetComponents_GetComponents_ComponentsCollectionSegment? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return (StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items)
                && PageInfo.Equals(other.PageInfo)
                && TotalCount == other.TotalCount);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetComponents_GetComponents_ComponentsCollectionSegment)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var __hashCode = 5;
                if (Items is not null)
                {
                    foreach (var item_ in Items)
                    {
                        __hashCode ^= 397 * (item_ is not null ? item_.GetHashCode() : 0);
                    }
                }
                __hashCode ^= 397 * PageInfo.GetHashCode();
                __hashCode ^= 397 * TotalCount.GetHashCode();
                return __hashCode;
            }
        }
    }
}
#pragma warning restore CS1591
