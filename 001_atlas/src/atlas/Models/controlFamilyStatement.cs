namespace atlas.Models
{
    public partial class controlFamilyStatement
    {
        public int Id { get; set; }
    }
}
