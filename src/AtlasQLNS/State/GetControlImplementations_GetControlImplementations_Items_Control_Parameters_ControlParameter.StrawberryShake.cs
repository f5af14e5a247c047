/*
 * Converts a cached ControlParameterEntity into the parameter model used inside
 * GetControlImplementations results by copying its five fields. The entity has no references to
 * other entities, so no lookup or nested mapper is needed. The GetControlImplementations mapper
 * calls it once for each parameter id.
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
    public class GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper
        : global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlParameterEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter>
    {
        /// <summary>
        /// Store used only to supply CurrentSnapshot when none is given.
        /// </summary>
        private readonly global::StrawberryShake.IEntityStore _entityStore;

        public GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper(
            global::StrawberryShake.IEntityStore entityStore)
        {
            // A null store fails here with ArgumentNullException.
            _entityStore = entityStore ?? throw new global::System.ArgumentNullException(nameof(entityStore));
        }

        public global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter Map(global::AtlasQLNS.State.ControlParameterEntity entity, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // The caller in GetControlImplementations passes null, so on that path the current
            // snapshot is used.
            if (snapshot is null)
            {
                snapshot = _entityStore.CurrentSnapshot;
            }

            // The five values are positional and must match the constructor order; Id and Uuid
            // come first, then DataType, ParameterId and Text.
            return new global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter(
                entity.Id, 
                entity.Uuid, 
                entity.DataType, 
                entity.ParameterId, 
                entity.Text);
        }
    }
}
