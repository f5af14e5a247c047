/*
 * Turns a cached facilities entity into the facility model with no further lookups, and has the
 * entity and model types that the security plan mapper requires for resolving its facility
 * reference.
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
    /// Leaf mapper: copies the facility id, name and address.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilitiesFromfacilitiesEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities>
    {
        /// <summary>
        /// Read only to supply a snapshot when none is given.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        public GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilitiesFromfacilitiesEntityMapper(
            global::StrawberryShake.IEntityStore entityStore)
        {
            // A null store throws at construction instead of on the first Map call.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        }

        /// <summary>
        /// The snapshot is defaulted for the interface but never read.
        /// </summary>
        public global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities Map(global::AtlasQLNS.State.facilitiesEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // The security plan mapper passes null when it maps a facility, so in that path this
            // branch always runs.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // The three values are positional; their order must track the model's constructor.
            return new global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities(
                entity.Id, 
                entity.Name, 
                entity.Address);
        }
    }
}
