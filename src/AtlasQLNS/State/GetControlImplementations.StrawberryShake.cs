/*
 * Builds the GetControlImplementations result model from a cached controlImplementationEntity. Map
 * copies six scalar fields and resolves the Control reference. The reference's type name must be
 * "security_controls"; the matching entity is fetched from a store snapshot and passed to an
 * injected nested mapper. Two more pairs of helpers map lists of references to control objectives
 * and control parameters in the same way, one item at a time, each through its own injected
 * mapper. Every helper receives its snapshot from the caller instead of reading the store itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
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
    public class GetControlImplementations_GetControlImplementations_Items_controlImplementationFromcontrolImplementationEntityMapper
        : global::StrawberryShake.IEntityMapper<controlImplementationEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_controlImplementation>
    {
        /// <summary>
        /// Store used for CurrentSnapshot when Map is given no snapshot.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Maps a security_controlsEntity into the model returned for the Control reference.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_controlsEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls> _getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper;
        /// <summary>
        /// Maps a single ControlObjectiveEntity; the objectives helpers call it once per list item.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlObjectiveEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective> _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper;
        /// <summary>
        /// Maps a single ControlParameterEntity; the parameters helpers call it once per list item.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlParameterEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter> _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper;

        public GetControlImplementations_GetControlImplementations_Items_controlImplementationFromcontrolImplementationEntityMapper(
            global::StrawberryShake.IEntityStore entityStore, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_controlsEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls> getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlObjectiveEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective> getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlParameterEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter> getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper)
        {
            // All four dependencies are checked up front, so a missing one fails at construction
            // and names the parameter, not at the first Map call.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
            _getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper));
            _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper));
            _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper));
        }

        public global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_controlImplementation Map(global::AtlasQLNS.State.controlImplementationEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // A null snapshot falls back to the store's current one; the Control lookup below then
            // reads from that snapshot.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // Positional arguments follow the constructor order. Control is last and is the only
            // argument that needs a store lookup.
            return new global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_controlImplementation(
                entity.Id, 
                entity.Uuid, 
                entity.ControlID, 
                entity.Implementation, 
                entity.Responsibility, 
                entity.Status, 
                MapIGetControlImplementations_GetControlImplementations_Items_Control(entity.Control, (global::StrawberryShake.IEntityStoreSnapshot) snapshot));
        }

        /// <summary>
        /// A null reference maps to null. The only accepted type name is "security_controls",
        /// compared ordinally, so case matters: "Security_Controls" would throw
        /// NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control MapIGetControlImplementations_GetControlImplementations_Items_Control(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("security_controls", global::System.StringComparison.Ordinal))
            {
                // An id absent from the snapshot throws GraphQLClientException. Null is passed as
                // the snapshot, so the nested mapper picks its own.
                return _getControlImplementations_GetControlImplementations_Items_Control_Security_ControlsFromsecurity_ControlsEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.security_controlsEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Maps a list of references in order into a new list of the same length. A null list gives
        /// null and an empty list gives an empty list. Null entries stay as null items rather than
        /// being dropped, so [id1, null, id2] gives [objective1, null, objective2].
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives> MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectivesArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            // The result is filled eagerly, so every lookup, and any exception it throws, happens
            // here before the caller sees the list.
            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                items.Add(MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives(
                    entityId,
                    snapshot));
            }

            return items;
        }

        /// <summary>
        /// A null reference maps to null. Only the exact type name "ControlObjective" is mapped;
        /// any other name throws NotSupportedException and aborts the whole list.
        /// </summary>
        private global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("ControlObjective", global::System.StringComparison.Ordinal))
            {
                // An id missing from the snapshot throws GraphQLClientException instead of
                // yielding a null item.
                return _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ControlObjectiveEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Same shape as the objectives list helper: it preserves order and length, keeps null
        /// entries as null, returns null for a null list and an empty list for an empty one.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters> MapIGetControlImplementations_GetControlImplementations_Items_Control_ParametersArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            // Built eagerly, so a failing item stops the mapping before any list is returned.
            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters>();

            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                items.Add(MapIGetControlImplementations_GetControlImplementations_Items_Control_Parameters(
                    entityId,
                    snapshot));
            }

            return items;
        }

        /// <summary>
        /// A null reference maps to null. Only the exact type name "ControlParameter" is accepted;
        /// anything else throws NotSupportedException.
        /// </summary>
        private global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters MapIGetControlImplementations_GetControlImplementations_Items_Control_Parameters(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            if (entityId.Value.Name.Equals("ControlParameter", global::System.StringComparison.Ordinal))
            {
                // An id missing from the snapshot throws GraphQLClientException. Null is passed as
                // the snapshot, leaving the choice to the parameter mapper.
                return _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ControlParameterEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            throw new global::System.NotSupportedException();
        }
    }
}
