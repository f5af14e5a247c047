namespace Atlas.Helpers;

/// <summary>
/// Claim names and values shared by token issuance and authorization checks, so changing a string
/// here affects both sides.
/// </summary>
public class Constants
{
    public static class Strings
    {
        /// <summary>
        /// Identifying claims that will be added to a user within their JWT.
        /// </summary>
        public static class JwtClaimIdentifiers
        {
            public const string Rol = "rol", Id = "id";
        }

        /// <summary>
        /// Site-wide claims to be used in authentication and authorization.
        /// </summary>
        public static class JwtClaims
        {
            public const string ApiAccess = "api_access";
        }
    }
}
