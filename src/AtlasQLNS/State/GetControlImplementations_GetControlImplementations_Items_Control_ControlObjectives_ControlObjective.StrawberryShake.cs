/*
 * Converts a cached ControlObjectiveEntity into the objective model used inside
 * GetControlImplementations results, copying only Name and Description. It has no references to
 * resolve, so it needs nothing from the store beyond the fallback snapshot taken in Map. The
 * GetControlImplementations mapper calls it once for each objective id.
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
    public class GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlObjectiveEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective>
    {
        /// <summary>
        /// Store used only to supply CurrentSnapshot when none is given.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        public GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper(
            global::StrawberryShake.IEntityStore entityStore)
        {
            // A null store fails here with ArgumentNullException.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        }

        public global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective Map(global::AtlasQLNS.State.ControlObjectiveEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // The list helper in GetControlImplementations passes null, so this branch supplies
            // the snapshot on that path.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Name comes first and Description second. Both are passed by position, so swapping
            // them would go unnoticed by the compiler.
            return new global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective(
                entity.Name, 
                entity.Description);
        }
    }
}
