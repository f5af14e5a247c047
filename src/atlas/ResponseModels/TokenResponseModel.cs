using atlas.Models;
namespace Atlas.ResponseModels
{
    public class TokenResponseModel
    {
        public AccessTokenObject AccessToken { get; set; }
        public RefreshTokenObject RefreshToken { get; set; }
    }
}
