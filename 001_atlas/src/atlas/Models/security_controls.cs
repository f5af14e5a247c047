namespace atlas.Models
{
    public partial class security_controls
    {
        public int Id { get; set; }
    }
}
