namespace atlas.Models
{
    public partial class implementationPartObjectives
    {
        public int Id { get; set; }
        public int ImplementationPartId { get; set; }
    }
}
