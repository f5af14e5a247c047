namespace atlas.Models
{
    /// <summary>
    /// A signed access token for a user and how many minutes it is valid for.
    /// </summary>
    public class AccessTokenObject
    {
        public string Id { get; set; }
        public string AuthToken { get; set; }
        public int ExpirationDateTime { get; set; }
    }
}
