namespace Atlas.Models
{
    public partial class ModuleReport
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int ModuleId { get; set; }
        public virtual Module Module { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
