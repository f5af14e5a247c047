/*
 * Turns a cached AssetMappingsEntity from the StrawberryShake entity store into the GetAssets
 * result model for one asset mapping. Map copies the scalar fields straight from the entity and
 * resolves the Asset reference, which is stored as an EntityId, through a private helper. That
 * helper looks the entity up in a store snapshot and hands it to an injected nested mapper. Map
 * chooses the snapshot once and passes it down, so the Asset lookup reads the state Map selected.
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
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.AssetMappingsEntity, global::AtlasQLNS.GetAssets_GetAssets_Items_AssetMappings>
    {
        /// <summary>
        /// Store whose CurrentSnapshot is used when a caller passes no snapshot to Map.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Nested mapper that builds the asset model once an "assets" entity has been fetched from
        /// the snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assetsEntity, global::AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets> _getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper;

        public GetAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper(
            global::StrawberryShake.IEntityStore entityStore, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assetsEntity, global::AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets> getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper)
        {
            // Both dependencies are required; a null argument fails here with
            // ArgumentNullException rather than later inside Map.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
            _getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper = getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper));
        }

        public global::AtlasQLNS.GetAssets_GetAssets_Items_AssetMappings Map(global::AtlasQLNS.State.AssetMappingsEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // A null snapshot means the latest state is read; CurrentSnapshot is taken once here
            // so the Asset lookup below resolves against it.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            return new global::AtlasQLNS.GetAssets_GetAssets_Items_AssetMappings(
                MapIGetAssets_GetAssets_Items_Asset(entity.Asset, (global::StrawberryShake.IEntityStoreSnapshot) snapshot), 
                entity.Id, 
                entity.DateCreated, 
                entity.DateLastUpdated, 
                entity.IsPublic, 
                entity.Uuid);
        }

        /// <summary>
        /// A null id yields null, meaning no asset is linked. An id whose Name is exactly "assets"
        /// is looked up and mapped. Any other type name throws NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.IGetAssets_GetAssets_Items_Asset MapIGetAssets_GetAssets_Items_Asset(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("assets", global::System.StringComparison.Ordinal))
            {
                // A null result from GetEntity means the id is not in the snapshot, which is
                // reported as GraphQLClientException. Null is passed as the snapshot, leaving the
                // choice to the nested mapper; the mappers shown here treat null as the store's
                // current snapshot.
                return _getAssets_GetAssets_Items_Asset_AssetsFromassetsEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.assetsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            throw new global::System.NotSupportedException();
        }
    }
}
