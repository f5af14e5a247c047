namespace Atlas.Domain.Entities
{
    /// <summary>
    /// The body of the token check: the access token to validate.
    /// </summary>
    public class Token
    {
        public string AccessToken { get; set; }
    }
}
