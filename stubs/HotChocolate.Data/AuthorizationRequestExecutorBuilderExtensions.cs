// Stand-in for the AddAuthorization() of HotChocolate.AspNetCore.Authorization (see AuthorizationHandler.cs):
// registers HotChocolate.Authorization's [Authorize] with the handler that asks ASP.NET Core.
using HotChocolate.AspNetCore.Authorization;
using HotChocolate.Execution.Configuration;

namespace Microsoft.Extensions.DependencyInjection;

public static class AuthorizationRequestExecutorBuilderExtensions
{
    public static IRequestExecutorBuilder AddAuthorization(this IRequestExecutorBuilder builder) =>
        builder.AddAuthorizationHandler<DefaultAuthorizationHandler>();
}
