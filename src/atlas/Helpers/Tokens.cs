/*
 * Builds authentication responses from a claims identity by asking the JWT factory for an encoded
 * token. One form returns a JSON payload with the user id, the token and a lifetime in seconds.
 * The other form asks for a token with a chosen number of days and returns only a
 * "Bearer"-prefixed string.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using System;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Authorization.Infrastructure;

namespace atlas.Helpers
{
    public class Tokens
    {
        /// <summary>
        /// Produces the serialized login payload, and its expires_in comes from the configured
        /// ValidFor span, while the factory is passed a duration argument of 1.
        /// </summary>
        public static async Task<string> GenerateJwt(ClaimsIdentity identity, IJWTFactory jwtFactory, string userName, JWTIssuerOptions jwtOptions, JsonSerializerSettings serializerSettings)
        {
            // Single throws unless the identity has exactly one "id" claim, so callers must build
            // the identity with that claim.
            var strUserId = identity.Claims.Single(c => c.Type == "id").Value;
            var response = new
            {
                userid = strUserId,
                auth_token = await jwtFactory.GenerateEncodedToken(userName, identity, 1),
                expires_in = (int)jwtOptions.ValidFor.TotalSeconds
            };

            return JsonConvert.SerializeObject(response, serializerSettings);
        }


        /// <summary>
        /// intDays is passed to the factory as the token duration. expires_in converts it to
        /// seconds, so 2 days gives 2*60*60*24 = 172800.
        /// </summary>
        public static async Task<string> GenerateJwtSpecificDuration(ClaimsIdentity identity, IJWTFactory jwtFactory, string userName, JWTIssuerOptions jwtOptions, JsonSerializerSettings serializerSettings, int intDays)
        {
            var strUserId = identity.Claims.Single(c => c.Type == "id").Value;
            var response = new
            {
                userid = strUserId,
                auth_token = await jwtFactory.GenerateEncodedToken(userName, identity, intDays),
                expires_in = (int)((intDays * 60) * 60 * 24)
            };

            // Only the token is returned, prefixed so it can be used directly as an Authorization
            // header value.
            return "Bearer " + response.auth_token;
        }
    }
}
