/*
 * Converts a cached ComponentsEntity into the GetComponents result model by copying its sixteen
 * scalar fields in the order the model's constructor takes them. The entity carries no references
 * to other entities, so no nested mapper or entity lookup is involved.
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
    public class GetComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ComponentsEntity, global::AtlasQLNS.GetComponents_GetComponents_Items_Components>
    {
        /// <summary>
        /// Store consulted only for its CurrentSnapshot when Map is given no snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        public GetComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper(
            global::StrawberryShake.IEntityStore entityStore)
        {
            // A missing store fails at construction with ArgumentNullException.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        }

        public global::AtlasQLNS.GetComponents_GetComponents_Items_Components Map(global::AtlasQLNS.State.ComponentsEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // A null snapshot is replaced by the store's current one, the same fallback every
            // mapper here uses.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Arguments are positional, so their order must match the constructor's parameter
            // order. Reordering them would silently swap values of the same type, such as Title
            // and Description.
            return new global::AtlasQLNS.GetComponents_GetComponents_Items_Components(
                entity.Uuid, 
                entity.Title, 
                entity.Description, 
                entity.ComponentType, 
                entity.ComponentOwnerId, 
                entity.Purpose, 
                entity.SecurityPlansId, 
                entity.CmmcAssetType, 
                entity.CreatedById, 
                entity.DateCreated, 
                entity.LastUpdatedById, 
                entity.DateLastUpdated, 
                entity.Status, 
                entity.CmmcExclusion, 
                entity.Id, 
                entity.IsPublic);
        }
    }
}
