/*
 * Nested constant holders group the fixed claim type names and claim values used when building
 * JWTs.
 */
using Atlas.Launcher;
using System.Security.Cryptography;

namespace atlas.Helpers
{
    public class Constants
    {
        public static class Strings
        {
            public static class JwtClaimIdentifiers
            {
                /// <summary>
                /// Claim type names for the role and id claims.
                /// </summary>
                public const string Rol = "rol", Id = "id";
            }

            public static class JwtClaims
            {
                public const string ApiAccess = "api_access";
            }
        }
    }
}
