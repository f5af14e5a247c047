using System.Collections.Generic;

namespace Atlas.Domain.Entities
{
    /// <summary>
    /// A module definition with the role names that may use the module ("All" for every role).
    /// </summary>
    public class ModuleRoleDefinitionModel : ModuleDefinitionModel
    {
        public List<string> RoleNames { get; set; } = new();
    }
}
