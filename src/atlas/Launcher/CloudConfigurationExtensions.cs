using Azure.Identity;
using Microsoft.Extensions.Configuration;

namespace Atlas.Launcher;

/// <summary>
/// Adds the SaaS configuration stores named by <see cref="CloudOptions"/>.
/// </summary>
public static class CloudConfigurationExtensions
{
    /// <summary>
    /// Adds Azure App Configuration, resolving its Key Vault references, with the managed identity
    /// (or the default Azure credentials when no identity is named).
    /// </summary>
    public static IConfigurationBuilder AddConfiguration(this IConfigurationBuilder builder, CloudOptions options)
    {
        var credential = string.IsNullOrEmpty(options.ManagedIdentityClientId)
            ? new DefaultAzureCredential()
            : new DefaultAzureCredential(new DefaultAzureCredentialOptions { ManagedIdentityClientId = options.ManagedIdentityClientId });

        return builder.AddAzureAppConfiguration(appConfiguration =>
        {
            if (!string.IsNullOrEmpty(options.AppConfigurationConnectionString))
            {
                appConfiguration.Connect(options.AppConfigurationConnectionString);
            }
            else
            {
                appConfiguration.Connect(new Uri(options.AppConfigurationUri!), credential);
            }

            appConfiguration.ConfigureKeyVault(keyVault => keyVault.SetCredential(credential));
        });
    }
}
