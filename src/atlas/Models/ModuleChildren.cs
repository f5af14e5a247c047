namespace Atlas.Models
{
    public partial class ModuleChildren
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int ModuleId { get; set; }
        public virtual Module Module { get; set; }
        public string ModuleName { get; set; }
        public string ModuleInformalName { get; set; }
    }
}
