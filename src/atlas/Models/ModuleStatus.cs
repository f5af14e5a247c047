namespace Atlas.Models
{
    public partial class ModuleStatus
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int ModuleId { get; set; }
        public virtual Module Module { get; set; }
        public string Color { get; set; }
        public string IconName { get; set; }
        public string DisplayTitle { get; set; }
        public string RenlaRenTitle { get; set; }
    }
}
