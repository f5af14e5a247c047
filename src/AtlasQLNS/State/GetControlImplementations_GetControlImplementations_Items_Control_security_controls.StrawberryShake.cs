/*
 * Converts a cached security_controls entity into the control model, keeping its control id and
 * turning its objective and parameter reference lists into lists of models. Map settles on one
 * snapshot and hands each list to an array helper, which walks the references in order and calls a
 * per-item helper. The item helper checks the entity name, fetches the entity from the snapshot
 * and passes it to the injected leaf mapper with a null snapshot. A missing entity or unknown name
 * in any item aborts the whole Map call. The control implementation mapper keeps copies of these
 * four helpers with the same rules, so a change here has a counterpart there.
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
    /// <summary>
    /// Builds the control model with its objective and parameter lists from the cached
    /// security_controls entity.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetControlImplementations_GetControlImplementations_Items_Control_security_controlsFromsecurity_controlsEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_controlsEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls>
    {
        /// <summary>
        /// Used only to fill in a snapshot when none is given.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;
        /// <summary>
        /// Maps each ControlObjective entity found in the snapshot; each result becomes one item of
        /// the objectives list.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlObjectiveEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective> _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper;
        /// <summary>
        /// Same role for ControlParameter entities and the parameters list.
        /// </summary>
        private readonly global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlParameterEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter> _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper;

        /// <summary>
        /// The two mapper parameters have different generic types, so passing them in the wrong
        /// order fails to compile rather than swapping roles.
        /// </summary>
        public GetControlImplementations_GetControlImplementations_Items_Control_security_controlsFromsecurity_controlsEntityMapper(
            global::StrawberryShake.IEntityStore entityStore, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlObjectiveEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective> getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper, 
            global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlParameterEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter> getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper)
        {
            // All three dependencies are required and checked here, at construction.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
            // Each check uses nameof on its own parameter, so the exception names the exact mapper
            // that was missing.
            _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper));
            _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper = getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper ?? throw new global::System.ArgumentNullException(nameof(getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper));
        }

        /// <summary>
        /// Both lists are resolved against the same snapshot, so they reflect one store state even
        /// if the store changes during mapping.
        /// </summary>
        public global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls Map(global::AtlasQLNS.State.security_controlsEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // The control implementation mapper calls this Map with a null snapshot, so in that
            // path the store's current snapshot is read once here and then passed to both list
            // helpers.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // The control id is copied as is; the two lists are resolved from entity references.
            return new global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls(
                entity.ControlId, 
                MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectivesArray(entity.ControlObjectives, (global::StrawberryShake.IEntityStoreSnapshot) snapshot), 
                MapIGetControlImplementations_GetControlImplementations_Items_Control_ParametersArray(entity.Parameters, (global::StrawberryShake.IEntityStoreSnapshot) snapshot));
        }

        /// <summary>
        /// A null list maps to null, not an empty list, so callers must check for both.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives> MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectivesArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (list is null)
            {
                return null;
            }

            // A new list is built on every call; for references [A, null, A] it holds three items:
            // the mapping of A, null, and the mapping of A again.
            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives>();

            // Order and duplicates of the references are preserved in the result.
            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                // If any item throws, the exception leaves the loop and no partial list is
                // returned.
                items.Add(MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives(
                    entityId,
                    snapshot));
            }

            // The List is exposed only through IReadOnlyList, and an empty input list gives an
            // empty result, not null.
            return items;
        }

        /// <summary>
        /// A null entry yields a null item rather than being skipped, so list length matches the
        /// input.
        /// </summary>
        private global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives MapIGetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Only a null id yields null; a non-null id whose entity is missing from the snapshot
            // goes on to throw.
            if (entityId is null)
            {
                return null;
            }

            // Type dispatch is by ordinal, case-sensitive name comparison.
            if (entityId.Value.Name.Equals("ControlObjective", global::System.StringComparison.Ordinal))
            {
                // GetEntity looks the id up in the snapshot chosen by Map; if it returns null, the
                // ?? throws GraphQLClientException before the leaf mapper runs. The leaf mapper
                // gets null as its snapshot, and the ControlObjective mapper in this code only
                // defaults it without reading it.
                return _getControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ControlObjectiveEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            // Unrecognised entity names throw rather than being dropped.
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Same null and ordering rules as the objective list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters> MapIGetControlImplementations_GetControlImplementations_Items_Control_ParametersArray(
            global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?> list,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // Null input is kept distinct from an empty list: null returns null, while an empty
            // list skips the loop and returns an empty list.
            if (list is null)
            {
                return null;
            }

            var items = new global::System.Collections.Generic.List<global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters>();

            // For references [P1, P2] the result is [map(P1), map(P2)], in the same order.
            foreach (global::StrawberryShake.EntityId? entityId in list)
            {
                // All items share the one snapshot passed in from Map, so each lookup reads the
                // same store state.
                items.Add(MapIGetControlImplementations_GetControlImplementations_Items_Control_Parameters(
                    entityId,
                    snapshot));
            }

            // Returns only after every reference has mapped without an exception.
            return items;
        }

        /// <summary>
        /// A null entry gives a null item; a missing entity throws GraphQLClientException.
        /// </summary>
        private global::AtlasQLNS.IGetControlImplementations_GetControlImplementations_Items_Control_Parameters MapIGetControlImplementations_GetControlImplementations_Items_Control_Parameters(
            global::StrawberryShake.EntityId? entityId,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            if (entityId is null)
            {
                return null;
            }

            // Only ControlParameter entities are handled here.
            if (entityId.Value.Name.Equals("ControlParameter", global::System.StringComparison.Ordinal))
            {
                // The ControlParameter leaf mapper in this code gets a null snapshot and copies
                // Id, Uuid, DataType, ParameterId and Text in that order, so it needs nothing
                // further from the store.
                return _getControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper.Map(
                    snapshot.GetEntity<global::AtlasQLNS.State.ControlParameterEntity>(entityId.Value) ?? throw new global::StrawberryShake.GraphQLClientException(),
                    null);
            }

            // Reached for any non-null id whose name is not exactly ControlParameter, for example
            // ControlObjective or controlparameter, since the comparison is ordinal.
            throw new global::System.NotSupportedException();
        }
    }
}
