using HotChocolate.Types;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Caching.Memory;
using System.Web;

namespace atlas.Graphql.GraphTypes
{
    // Represents the input for a login mutation
    public record LoginInput(string Username, string Password,string OldUserName);
}
