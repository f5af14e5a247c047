// Stand-in for StrawberryShake's Microsoft.Extensions.DependencyInjection.IClientBuilder (StrawberryShake
// isn't served here): what the generated AddAtlasQL returns, for ConfigureHttpClient.
namespace Microsoft.Extensions.DependencyInjection
{
    public interface IClientBuilder<T>
    {
        /// <summary>The client's name, which is also the name of its HttpClient.</summary>
        string ClientName { get; }

        /// <summary>The application's services.</summary>
        IServiceCollection Services { get; }

        /// <summary>The client's own services (its stores, serializers and queries).</summary>
        IServiceCollection ClientServices { get; }
    }
}
