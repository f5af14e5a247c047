using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Atlas.Application.Interfaces;
using Atlas.Domain.Entities;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace atlas.Services;

/// <summary>
/// Sign-in checks on local accounts and the bearer token of the current request: the token the
/// program's own calls (the AtlasQL client) are made with, checked with the same rules as the
/// API's JWT bearer authentication.
/// </summary>
public class AuthorizationService : IAuthorizationService
{
    private readonly UserManager<atlasUser> _userManager;
    private readonly ATLASDbContext _context;
    private readonly IAuthService _authService;
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly IOptionsMonitor<JwtBearerOptions> _jwtBearerOptions;

    public AuthorizationService(UserManager<atlasUser> userManager, ATLASDbContext context, IAuthService authService,
        IHttpContextAccessor httpContextAccessor, IOptionsMonitor<JwtBearerOptions> jwtBearerOptions)
    {
        _userManager = userManager;
        _context = context;
        _authService = authService;
        _httpContextAccessor = httpContextAccessor;
        _jwtBearerOptions = jwtBearerOptions;
    }

    /// <summary>
    /// The bearer token of the current request, or an empty string when it has none.
    /// </summary>
    public string GetAccessToken()
    {
        var header = _httpContextAccessor.HttpContext?.Request.Headers.Authorization.ToString() ?? string.Empty;
        return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring("Bearer ".Length).Trim() : string.Empty;
    }

    /// <summary>
    /// Whether the token is one this API issued and still accepts (signature, issuer, audience,
    /// lifetime).
    /// </summary>
    public bool IsValidToken(string token)
    {
        if (string.IsNullOrEmpty(token))
        {
            return false;
        }

        try
        {
            var parameters = _jwtBearerOptions.Get(JwtBearerDefaults.AuthenticationScheme).TokenValidationParameters;
            new JwtSecurityTokenHandler().ValidateToken(token, parameters, out _);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Signs a local account in: an active, not locked-out user with the right password gets an
    /// access token.
    /// </summary>
    public async Task<AuthorizationOpResult> Login([FromBody] Credential credential)
    {
        var identity = await GetClaimsIdentity(credential.Username, credential.Password);
        if (identity == null)
        {
            return new AuthorizationOpResult
            {
                AuthOpResultType = AuthOpResultType.Failed,
                Message = "Unable to login with this credential",
                JwtToken = string.Empty,
                TimeStamp = DateTime.UtcNow
            };
        }

        var token = await _authService.GenerateNewAccessTokenFor(identity.Claims.Single(c => c.Type == "id").Value, credential.Username);
        return new AuthorizationOpResult
        {
            AuthOpResultType = AuthOpResultType.Succeeded,
            Message = string.Empty,
            JwtToken = token.AuthToken,
            TimeStamp = DateTime.UtcNow
        };
    }

    /// <summary>
    /// The identity of the user when the name and password match an active, not locked-out local
    /// account; otherwise null.
    /// </summary>
    public async Task<ClaimsIdentity> GetClaimsIdentity(string userName, string password)
    {
        if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
        {
            return null;
        }

        var user = await _context.AtlasUser.SingleOrDefaultAsync(x => x.UserName == userName);
        if (user == null || !user.Activated || user.LockoutEnd > DateTime.UtcNow)
        {
            return null;
        }

        return await _userManager.CheckPasswordAsync(user, password)
            ? _authService.GenerateClaimsIdentity(user.UserName, user.Id)
            : null;
    }
}
