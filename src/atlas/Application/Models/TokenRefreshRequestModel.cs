namespace Atlas.Application.Models
{
    public class TokenRefreshRequestModel
    {
        public string RefreshToken { get; set; }
    }
}
