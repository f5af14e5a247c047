// Stand-in for StrawberryShake's Microsoft.Extensions.DependencyInjection.ClientBuilder (StrawberryShake
// isn't served here): see IClientBuilder.
namespace Microsoft.Extensions.DependencyInjection
{
    public class ClientBuilder<T> : IClientBuilder<T>
    {
        public ClientBuilder(string clientName, IServiceCollection services, IServiceCollection clientServices)
        {
            ClientName = clientName ?? throw new ArgumentNullException(nameof(clientName));
            Services = services ?? throw new ArgumentNullException(nameof(services));
            ClientServices = clientServices ?? throw new ArgumentNullException(nameof(clientServices));
        }

        public string ClientName { get; }

        public IServiceCollection Services { get; }

        public IServiceCollection ClientServices { get; }
    }
}
