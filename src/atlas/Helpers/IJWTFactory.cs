/*
 * Declares how a claims identity is built for a user and encoded into a token string.
 */
using System.Security.Claims;

namespace atlas.Helpers
{
    public interface IJWTFactory
    {
        Task<string> GenerateEncodedToken(string userName, ClaimsIdentity identity, int intDays);
        ClaimsIdentity GenerateClaimsIdentity(string userName, string id);
    }
}
