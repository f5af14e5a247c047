namespace atlas.Models
{
    public partial class controlImplementationPart
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public int PartId { get; set; }
    }
}
