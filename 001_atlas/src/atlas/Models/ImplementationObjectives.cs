namespace atlas.Models
{
    public partial class ImplementationObjectives
    {
        public int Id { get; set; }
    }
}
