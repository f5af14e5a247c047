/*
 * Turns one cached assets entity into the read-only asset model by copying its scalar fields, with
 * no lookups in the store. It has the entity and model types that the asset mapping mapper takes
 * as its nested asset mapper, so an instance of it can be supplied there.
 */
using System;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;


#pragma warning disable 618
#pragma warning disable 414
#pragma warning disable 219
#pragma warning disable 169

namespace AtlasQLNS.State
{
    /// <summary>
    /// Leaf mapper: copies every asset field into the model; nothing is resolved from the snapshot.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssets_GetAssets_Items_Asset_assetsFromassetsEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assetsEntity, global::AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets>
    {
        /// <summary>
        /// Only read when Map gets no snapshot; nothing in this class writes to the store.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        /// <summary>
        /// The store is the sole dependency, because the asset model holds no entity references
        /// that would need a nested mapper.
        /// </summary>
        public GetAssets_GetAssets_Items_Asset_assetsFromassetsEntityMapper(
            global::StrawberryShake.IEntityStore entityStore)
        {
            // A null store throws ArgumentNullException here, which lets Map read CurrentSnapshot
            // without its own check.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        }

        /// <summary>
        /// The snapshot is filled in for the interface contract but never read here.
        /// </summary>
        public global::AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets Map(global::AtlasQLNS.State.assetsEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // The asset mapping mapper calls its nested mapper with a null snapshot, so when this
            // class fills that role the branch always runs, and the chosen snapshot still goes
            // unused below.
            if (snapshot is null)
            {
                // Reading CurrentSnapshot is the only effect of the default, and the returned
                // model does not depend on it.
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Over forty positional arguments, many of the same type; the order must track the
            // model's constructor exactly or values land in the wrong fields without a compile
            // error.
            return new global::AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets(
                entity.Name, 
                entity.AssetType, 
                entity.BVirtual, 
                entity.BPublicFacing, 
                entity.BAuthenticatedScan, 
                entity.BLatestScan, 
                entity.BaselineConfiguration, 
                entity.BScanInfrastructure, 
                entity.BScanDatabase, 
                entity.BScanWeb, 
                entity.NetBIOS, 
                entity.Cpu, 
                entity.OtherCloudIdentifier, 
                entity.AssetCategory, 
                entity.DiskStorage, 
                entity.Description, 
                entity.PurchaseDate, 
                entity.EndOfLifeDate, 
                entity.Fqdn, 
                entity.FirmwareVersion, 
                entity.IpAddress, 
                entity.IPv6Address, 
                entity.Model, 
                entity.MacAddress, 
                entity.Manufacturer, 
                entity.OperatingSystem, 
                entity.OsVersion, 
                entity.Purpose, 
                entity.Ram, 
                entity.Status, 
                entity.SoftwareVendor, 
                entity.SoftwareName, 
                entity.SoftwareVersion, 
                entity.ScanningTool, 
                entity.SerialNumber, 
                entity.Uri, 
                entity.Id, 
                entity.DateCreated, 
                entity.DateLastUpdated, 
                entity.IsPublic, 
                entity.Uuid);
        }
    }
}
