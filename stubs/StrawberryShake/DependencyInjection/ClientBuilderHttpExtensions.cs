// Stand-in for StrawberryShake's ConfigureHttpClient (StrawberryShake.Transport.Http isn't served
// here): registers the named HttpClient the client's HttpConnection creates (IHttpClientFactory,
// Microsoft.Extensions.Http); the callback runs on each client created, with the root services.
using System.Net.Http;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ClientBuilderHttpExtensions
    {
        public static IClientBuilder<T> ConfigureHttpClient<T>(
            this IClientBuilder<T> clientBuilder,
            Action<IServiceProvider, HttpClient> configureClient)
        {
            clientBuilder.Services.AddHttpClient(clientBuilder.ClientName, configureClient);
            return clientBuilder;
        }
    }
}
