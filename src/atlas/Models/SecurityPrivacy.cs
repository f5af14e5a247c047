namespace atlas.Models
{
    public partial class SecurityPrivacy
    {
        public int Id { get; set; }
    }
}
