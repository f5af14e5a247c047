/*
 * Converts a cached StakeholdersEntity into the GetStakeHolders result model by copying its eight
 * fields in constructor order. The entity holds no references, so no store lookups or nested
 * mappers are involved.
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
    public class GetStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.StakeholdersEntity, global::AtlasQLNS.GetStakeHolders_GetStakeHolders_Items_Stakeholders>
    {
        /// <summary>
        /// Store used only for CurrentSnapshot when Map is given no snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        public GetStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper(
            global::StrawberryShake.IEntityStore entityStore)
        {
            // A null store fails at construction with ArgumentNullException.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        }

        public global::AtlasQLNS.GetStakeHolders_GetStakeHolders_Items_Stakeholders Map(global::AtlasQLNS.State.StakeholdersEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // Falls back to the current snapshot when the caller passes none.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // The arguments are positional. Several are strings (Name, Title, Phone, Email,
            // Address, Notes), so a change in order would swap values without a compile error.
            return new global::AtlasQLNS.GetStakeHolders_GetStakeHolders_Items_Stakeholders(
                entity.Id, 
                entity.Name, 
                entity.Title, 
                entity.Phone, 
                entity.Email, 
                entity.Address, 
                entity.Notes, 
                entity.OtherID);
        }
    }
}
