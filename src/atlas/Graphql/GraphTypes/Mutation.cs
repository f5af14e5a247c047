/*
 * Exposes a GraphQL login mutation. The input becomes a Credential, which is passed to the
 * authorization service. Only when the result is Succeeded is the matching user loaded from the
 * database context and wrapped in a LoginPayload. Every other outcome gives a payload whose user
 * is null.
 */
using Atlas.Domain.Entities;
using Atlas.ServiceContracts;
using HotChocolate;
using HotChocolate.Authorization;
using System;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace atlas.Graphql.GraphTypes
{
    public class LoginPayload
    {
        public atlasUser AtlasUser { get; }

        public LoginPayload(atlasUser atlasUser)
        {
            AtlasUser = atlasUser;
        }
    }

    public sealed class Mutation
    {
        public async Task<LoginPayload> Login(LoginInput input, [Service] Atlas.ServiceContracts.IAuthorizationService authorizationService, [Service] ATLASDbContext atlasDbContext)
        {
            Credential credential = new Atlas.Domain.Entities.Credential { Username = input.Username, OldPassword = input.OldUserName, Password = input.Password };
            var result = await authorizationService.Login(credential);

            switch (result.AuthOpResultType)
            {
                case AuthOpResultType.Succeeded:
                    // First throws if no AtlasUser has this UserName, so this step relies on the
                    // row existing whenever the service reports success; the match uses the
                    // username exactly as it was entered.
                    var atlasUser = atlasDbContext.AtlasUser.First(x => x.UserName == input.Username);
                    return new LoginPayload(atlasUser);
                case AuthOpResultType.Failed:
                    return new LoginPayload(null);
                default:
                    return new LoginPayload(null);
            }
        }
    }
}
