namespace atlas.Models
{
    public partial class Organization
    {
        public int Id { get; set; }
    }
}
