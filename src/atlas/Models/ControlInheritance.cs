namespace atlas.Models
{
    public partial class ControlInheritance
    {
        public int Id { get; set; }
        public int ControlImplementationId { get; set; }
        public int ParentControlId { get; set; }
        public string Status { get; set; }
    }
}
