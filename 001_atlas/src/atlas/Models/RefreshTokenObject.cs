namespace atlas.Models
{
    public partial class RefreshTokenObject
    {
        public int Id { get; set; }
    }
}
