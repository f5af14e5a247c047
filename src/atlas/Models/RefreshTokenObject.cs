namespace atlas.Models
{
    public partial class RefreshTokenObject
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public string RefreshTokenString { get; set; }
        public DateTime ExpiryDate { get; set; }
        public virtual atlasUser User { get; set; }
    }
}
