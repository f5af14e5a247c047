using System.ComponentModel.DataAnnotations;

using Atlas.Application.Models;
using Microsoft.Extensions.Configuration;

namespace Atlas.Launcher;

public class CoreSettings
{
    /// <summary>
    /// Fallback for MaxLogEventsAgeInDays when configuration leaves it unset.
    /// </summary>
    public const int MaxLogEventsAgeInDaysDefault = 14;
    /// <summary>
    /// Name of the configuration section these settings bind from.
    /// </summary>
    public const string CoreSettingsIdentifier = "CoreSettings";

    /// <summary>
    /// The DatabaseEngine value that selects SQLite.
    /// </summary>
    public const string SqliteEngine = "Sqlite";

    /// <summary>
    /// The database engine SQLConn points at: SQL Server unless this is "Sqlite".
    /// </summary>
    public string DatabaseEngine { get; set; } = "SqlServer";

    /// <summary>
    /// Empty rather than null by default, so string checks on it need no null guard.
    /// </summary>
    public string SQLConn { get; set; } = string.Empty;

    /// <summary>
    /// Local file share configuration and limits
    /// </summary>
    public string StoredFilesPath { get; set; }

    /// <summary>
    /// Upper bound for stored files; the unit is not stated here.
    /// </summary>
    public long FileSizeLimit { get; set; }

    public string JWTSecretKey { get; set; }

    public string EncryptionKey { get; set; }
    public string KENDOUILICENSE { get; set; }

    public string AzureBlobConnectionString { get; set; } = string.Empty;

    public bool CloudFileStorageOptIn { get; set; }
    public bool UseSslForEmail { get; set; }

    /// <summary>
    /// Switch for features tied to the RegML service.
    /// </summary>
    public bool RegmlEnabledEnv { get; set; }

    /// <summary>
    /// Address of the RegML service the client talks to.
    /// </summary>
    public string? RegmlUrlEnv { get; set; }

    /// <summary>
    /// Application Insights connection string.
    /// </summary>
    public string? AppInsightsConn { get; set; }

    /// <summary>
    /// This is the minimum logging level that the app will log.
    /// </summary>
    public string LoggingMinimumLevel { get; set; } = string.Empty;

    /// <summary>
    /// The platform's own mail settings, used instead of the tenant's in SaaS mode when given.
    /// </summary>
    public EmailConfig EmailConfig { get; set; }

    /// <summary>
    /// Days to keep log records in the database
    /// </summary>
    public int? MaxLogEventsAgeInDays { get; set; } = MaxLogEventsAgeInDaysDefault;

    /// <summary>
    /// Key sent in the "api-key" header to the RegML embeddings model.
    /// </summary>
    public string RegmlEmbeddingsApiKey { get; set; }

    /// <summary>
    /// Address of the RegML embeddings model's API.
    /// </summary>
    public string RegmlEmbeddingsApiUrl { get; set; }
}
