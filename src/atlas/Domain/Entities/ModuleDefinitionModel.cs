namespace Atlas.Domain.Entities
{
    /// <summary>
    /// One module as Launcher/Seed/ModuleDefinition.json describes it: its id, names, the route
    /// value and navigation name, and the entity type (full name in TypeDefinition, short name in
    /// TypeName).
    /// </summary>
    public class ModuleDefinitionModel
    {
        public int ModuleId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleValue { get; set; }
        public string NavigationName { get; set; }
        public string PluralName { get; set; }
        public string TypeDefinition { get; set; }
        public string TypeName { get; set; }
    }
}
