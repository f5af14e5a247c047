namespace atlas.Models
{
    public partial class FunctionalRole
    {
        public int Id { get; set; }
    }
}
