namespace atlas.Models
{
    public partial class security_families
    {
        public int Id { get; set; }
    }
}
