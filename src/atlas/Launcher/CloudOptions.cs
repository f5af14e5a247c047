namespace Atlas.Launcher;

/// <summary>
/// Where the SaaS configuration comes from: Azure App Configuration (by connection string, or by
/// address with the managed identity) and the Key Vault its secret references point into.
/// </summary>
public class CloudOptions
{
    public string? AppConfigurationConnectionString { get; set; }
    public string? AppConfigurationUri { get; set; }
    public string? KeyVaultUri { get; set; }
    public string? ManagedIdentityClientId { get; set; }
}
