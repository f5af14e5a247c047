namespace atlas.Models
{
    public partial class ProfileLinks
    {
        public int Id { get; set; }
    }
}
