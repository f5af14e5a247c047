/*
 * Decides whether the process runs Standalone or SaaS from which environment variables are set,
 * and re-publishes settings under CoreSettings__ names for the builder to read.
 * InterrogateEnvironment fills the static fields that Configure then reads, so Configure calls it
 * before anything else. In Standalone mode, ValidateStandaloneEnvironmentVariables copies required
 * and optional variables across and fills defaults for the optional ones. It ends the process if
 * any required variable is missing. The returned configuration reads environment variables with a
 * double underscore turned into a colon, so CoreSettings__LaunchMode is read as
 * CoreSettings:LaunchMode.
 */
using Atlas.Application.Enums;
using Azure.Identity;
using Microsoft.Extensions.Configuration.AzureAppConfiguration;
using Serilog.Events;

namespace Atlas.Launcher;

public class AtlasConfigurator
{
    // --- Private Variables ---
    private static LaunchMode? _launchMode;
    /// <summary>
    /// _vaultName, _clientId and _secret only feed the mode test, while _appConfigurationConn is
    /// also copied out in SaaS mode.
    /// </summary>
    private static string? _vaultName, _clientId, _secret, _appConfigurationConn;
    private static string _vaultUri = null!;
    private static string _appConfigurationUri = null!;
    private static string? _managedIdentityClientId;

    // --- Public Functions ---
    /// <summary>
    /// Works out the launch mode, checks the Standalone settings, and returns the configuration
    /// the builder starts from: the process environment, with the mode under both keys that read it.
    /// </summary>
    public static IConfiguration Configure()
    {
        // Sets every static field as a side effect, so the else branch below copies the values
        // just read.
        _launchMode = InterrogateEnvironment();
        if (_launchMode == LaunchMode.Standalone)
        {
            ValidateStandaloneEnvironmentVariables();
        }
        else
        {
            // These changes affect only this process's environment; a null value, from a variable
            // that was never set, removes the CoreSettings__ variable instead of setting it.
            Environment.SetEnvironmentVariable("CoreSettings__AzureAppConfigConn", _appConfigurationConn);
            Environment.SetEnvironmentVariable("CoreSettings__AzureAppConfigUri", _appConfigurationUri);
            Environment.SetEnvironmentVariable("CoreSettings__VaultUri", _vaultUri);
            Environment.SetEnvironmentVariable("CoreSettings__ManagedIdentityClientId", _managedIdentityClientId);
        }

        // Written under both names after either branch, so the mode is readable as LaunchMode and
        // as CoreSettings:LaunchMode.
        Environment.SetEnvironmentVariable("CoreSettings__LaunchMode", _launchMode.ToString());
        Environment.SetEnvironmentVariable("LaunchMode", _launchMode.ToString());
        // Built after all the SetEnvironmentVariable calls, so it sees their values.
        return new ConfigurationBuilder().AddEnvironmentVariables().Build();
    }

    // --- Private Functions ---
    private static LaunchMode InterrogateEnvironment()
    {
        // Values are trimmed, so a variable holding only spaces counts as empty in the tests
        // below.
        _vaultName = Environment.GetEnvironmentVariable("VaultName")?.Trim();
        _clientId = Environment.GetEnvironmentVariable("ClientId")?.Trim();
        _secret = Environment.GetEnvironmentVariable("ClientSecret")?.Trim();
        _appConfigurationConn = Environment.GetEnvironmentVariable("AzureAppConfigConn")?.Trim();
        _vaultUri = Environment.GetEnvironmentVariable("VaultUri")?.Trim();
        _appConfigurationUri = Environment.GetEnvironmentVariable("AzureAppConfigUri")?.Trim();
        _managedIdentityClientId = Environment.GetEnvironmentVariable("MANAGED_IDENTITY_CLIENT_ID")?.Trim();

        // True when any one of the four is null or empty.
        var isStandAloneMode = new[]
        {
            _vaultName,
            _clientId,
            _secret,
            _appConfigurationConn
        }.Any(string.IsNullOrEmpty);

        var isSaaSMode = !string.IsNullOrEmpty(_vaultUri) &&
                         !string.IsNullOrEmpty(_appConfigurationUri) &&
                         !string.IsNullOrEmpty(_managedIdentityClientId);

        // The three SaaS variables decide on their own: with VaultUri, AzureAppConfigUri and
        // MANAGED_IDENTITY_CLIENT_ID all set, the mode is SaaS even if ClientSecret is missing.
        if (isSaaSMode)
        {
            return LaunchMode.SaaS;
        }

        // Otherwise SaaS needs all four of VaultName, ClientId, ClientSecret and
        // AzureAppConfigConn; with none of the cloud variables set, the result is Standalone.
        return isStandAloneMode ? LaunchMode.Standalone : LaunchMode.SaaS;
    }
    
    private static void ValidateStandaloneEnvironmentVariables()
    {
        // Errors are appended instead of stopping at the first gap, so one run reports every
        // missing required variable.
        var missingSettingsMessage = string.Empty;

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SQLConn")))
        {
            missingSettingsMessage += "Error: Database Connection String has not been set in environment." +
                                      Environment.NewLine;
        }
        else
        {
            // Only the connection string is trimmed; the other values are copied as given.
            Environment.SetEnvironmentVariable("CoreSettings__SQLConn",
                Environment.GetEnvironmentVariable("SQLConn")!.Trim());
        }

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("EncryptionKey")))
        {
            missingSettingsMessage += "Error: Encryption Key has not been set in environment." +
                                      Environment.NewLine;
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__EncryptionKey",
                Environment.GetEnvironmentVariable("EncryptionKey"));
        }

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("StoredFilesPath")))
        {
            missingSettingsMessage += "Error: Stored Files Path has not been set in environment." +
                                      Environment.NewLine;
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__StoredFilesPath",
                Environment.GetEnvironmentVariable("StoredFilesPath"));
        }

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("JWTSecretKey")))
        {
            missingSettingsMessage += "Error: JWT Secret has not been set in environment." + Environment.NewLine;
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__JWTSecretKey",
                Environment.GetEnvironmentVariable("JWTSecretKey"));
        }

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("FileSizeLimit")))
        {
            missingSettingsMessage += "Error: File Size Limit has not been set in environment." +
                                      Environment.NewLine;
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__FileSizeLimit",
                Environment.GetEnvironmentVariable("FileSizeLimit"));
        }

        // Optional settings can be null.  Configuration defaults must exist on application raw for when Cloud Storage is turned off.
        // an Azure account, even with the OptIn set to false is not required for RenlaRen to run.
        var isCloudStorageOptIn = "false";
        if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("CloudFileStorageOptIn")))
        {
            Environment.SetEnvironmentVariable("CoreSettings__CloudFileStorageOptIn",
                Environment.GetEnvironmentVariable("CloudFileStorageOptIn"));

            // Compared in lower case, so TRUE and True both turn opt-in on; any other value leaves
            // it off.
            if (Environment.GetEnvironmentVariable("CoreSettings__CloudFileStorageOptIn")!.ToLower() == "true")
            {
                isCloudStorageOptIn = "true";
            }
        }
        else
        {
            // When the variable is absent, opt-in is written as false.
            Environment.SetEnvironmentVariable("CoreSettings__CloudFileStorageOptIn", "false");
            Environment.SetEnvironmentVariable("CoreSettings__AzureBlobConnectionString", "N/A");
        }

        // Test for cloud storage being on and requiring an Azure connection string
        if (isCloudStorageOptIn == "true" &&
            string.IsNullOrEmpty(Environment.GetEnvironmentVariable("AzureBlobConnectionString")))
        {
            // Cloud storage that is switched on needs a blob connection string; this is the only
            // required check that depends on another setting.
            missingSettingsMessage += "Error: Configurations with CloudFileStorageOptIn of True must specify a connection string in the" +
                                      " AzureBlobConnectionString environment variable." + Environment.NewLine;
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__AzureBlobConnectionString",
                Environment.GetEnvironmentVariable("AzureBlobConnectionString"));
        }

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("RegmlEnabledEnv")))
        {
            // Optional settings get defaults when absent: the Regml flag off, a built-in Regml
            // URL, and SSL for email off.
            Environment.SetEnvironmentVariable("CoreSettings__RegmlEnabledEnv", "false");
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__RegmlEnabledEnv",
                Environment.GetEnvironmentVariable("RegmlEnabledEnv"));
        }

        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("RegmlUrlEnv")))
        {
            Environment.SetEnvironmentVariable("CoreSettings__RegmlUrlEnv", "https://regml.renlaren.example/regml/");
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__RegmlUrlEnv",
                Environment.GetEnvironmentVariable("RegmlUrlEnv"));
        }

        // Optional Settings with lesser chance of existing
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UseSslForEmail")))
        {
            Environment.SetEnvironmentVariable("CoreSettings__UseSslForEmail", "False");
        }
        else
        {
            Environment.SetEnvironmentVariable("CoreSettings__UseSslForEmail",
                Environment.GetEnvironmentVariable("UseSslForEmail"));
        }

        // AppInsightsConn has no default; without it the CoreSettings key is left unset.
        if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("AppInsightsConn")))
        {
            Environment.SetEnvironmentVariable("CoreSettings__AppInsightsConn",
                Environment.GetEnvironmentVariable("AppInsightsConn"));
        }

        if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LoggingMinimumLevel")))
        {
            Environment.SetEnvironmentVariable("CoreSettings__LoggingMinimumLevel",
                Environment.GetEnvironmentVariable("LoggingMinimumLevel"));
        }
        else
        {
            // The minimum logging level defaults to Error.
            Environment.SetEnvironmentVariable("CoreSettings__LoggingMinimumLevel",
                LogEventLevel.Error.ToString());
        }

        if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MaxLogEventsAgeInDays")))
        {
            Environment.SetEnvironmentVariable("CoreSettings__MaxLogEventsAgeInDays",
                Environment.GetEnvironmentVariable("MaxLogEventsAgeInDays"));
        }
        else
        {
            // Falls back to the default held as a constant on CoreSettings.
            Environment.SetEnvironmentVariable("CoreSettings__MaxLogEventsAgeInDays", CoreSettings.MaxLogEventsAgeInDaysDefault.ToString());
        }

        // With no errors collected, the method returns and Configure goes on.
        if (string.IsNullOrEmpty(missingSettingsMessage))
        {
            return;
        }

        // All collected errors are printed together, one per line.
        Console.WriteLine(missingSettingsMessage);
        // Exits with a non-zero code when required settings are missing, so a supervisor reading the
        // exit code sees the failure.
        Environment.Exit(1);
    }
}
