/*
 * Token and login operations: read the current access token, check a token string, log in from
 * request-body credentials, and build a claims identity from username and password.
 */
using Atlas.Domain.Entities;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.ServiceContracts;

public interface IAuthorizationService
{
    public string GetAccessToken();
    bool IsValidToken(string token);
    Task<AuthorizationOpResult> Login([FromBody] Credential credential);
    Task<ClaimsIdentity> GetClaimsIdentity(string userName, string password);
}
