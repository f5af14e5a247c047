/*
 * Manages the single installation configuration row (instance UUID, license key, domain, log
 * retention), reports setup progress, runs log maintenance stored procedures and reads or updates
 * tenant color themes. Find and IsLicensed both create a default row when none exists, with a
 * license key from CreateLicenseDefault that carries a date 30 days ahead. The config is reached
 * both through IAtlasDataRepository and directly through the DbContext. Color theme access goes
 * through the RBAC service, which hands back a user-scoped query or null. Log maintenance catches
 * its own errors and reports them as false.
 */
#nullable enable
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.ViewModels;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services
{
    public class ConfigService : IConfigService
    {
        private readonly atlas.Models.ATLASDbContext _atlasDbContext;
        private readonly IAtlasDataRepository _atlasDataRepository;
        private readonly Microsoft.Extensions.Logging.ILogger<ConfigService> _logger;
        private readonly Atlas.ServiceContracts.IRbacService _rbacService;

        public ConfigService(atlas.Models.ATLASDbContext atlasDbContext, IAtlasDataRepository atlasDataRepository, Microsoft.Extensions.Logging.ILogger<ConfigService> logger, Atlas.ServiceContracts.IRbacService rbacService)
        {
            _atlasDbContext = atlasDbContext;
            _atlasDataRepository = atlasDataRepository;
            _logger = logger;
            _rbacService = rbacService;
        }
        public async Task<atlas.Models.Config?> Find(CancellationToken cancellationToken = default)
        {
            try
            {
                // Only the first row is used; the service treats the configuration as a single
                // row.
                var config = await _atlasDataRepository.GetTable<Config>().FirstOrDefaultAsync(cancellationToken);
                var changeDetected = false;
                if (config == null)
                {
                    // CreateConfig runs synchronously and inserts only when the table is empty;
                    // the row is then read again through the repository.
                    CreateConfig();
                    config = await _atlasDataRepository.GetTable<Config>().FirstOrDefaultAsync(cancellationToken);
                    _logger.LogWarning("License does not exist.  Creating a default good for 30 days");
                    return config;
                }
                // The UUID is filled before the license key because the default key embeds it;
                // reversing these steps would build a key from an empty id.
                if (string.IsNullOrEmpty(config.UUID))
                {
                    _logger.LogWarning("No RenlaRen instance exists.  Created a new instance GUID");
                    config.UUID = Guid.NewGuid().ToString();
                    changeDetected = true;
                }
                if (string.IsNullOrEmpty(config.LicenseKey))
                {
                    _logger.LogWarning("No license key exists.  Creating a default good for 30 days");
                    config.LicenseKey = CreateLicenseDefault(config.UUID);
                    changeDetected = true;
                }
                // Nothing is written unless a field was backfilled, so a complete config costs one
                // read.
                if (!changeDetected)
                {
                    return config;
                }
                await _atlasDataRepository.AddOrUpdate(config, cancellationToken);
                return config;
            }
            catch (Exception error)
            {
                _logger.LogError(error, "Error in ConfigService.Find");
                throw;
            }
        }

        public async Task<ConfigSetupModel> SetupCompletionStatus(int tenantId, CancellationToken cancellationToken = default)
        {
            // See if we can get a license
            var licensed = await IsLicensed(cancellationToken);
            var setup = new ConfigSetupModel()
            {
                SetupComplete = licensed,
                LicenseComplete = licensed,
                SecurityComplete = false,
                MailComplete = false
            };

            // Check the security (It's on db level to simplify things)
            {
                // Any row at all in SecurityPrivacy counts as security being set up.
                if (_atlasDbContext.SecurityPrivacy.Any())
                {
                    setup.SecurityComplete = true;
                }

                // Check the mail
                var mail = await _atlasDbContext.EmailSettings.FirstOrDefaultAsync();
                // Mail counts as configured when a settings row exists and at least one of the
                // four fields is non-empty.
                if (mail != null && (!string.IsNullOrEmpty(mail.APN) || !string.IsNullOrEmpty(mail.SenderName) || !string.IsNullOrEmpty(mail.Sender) || !string.IsNullOrEmpty(mail.RecipientOnError)))
                {
                    setup.MailComplete = true;
                }

                // Check if the minimum business information is set
                var tenant = await _atlasDbContext.tenants.FirstOrDefaultAsync(x => x.TenantsId == tenantId, cancellationToken);
                if (tenant == null)
                {
                    // With no tenant row, BusinessComplete is false and SetupComplete keeps its
                    // value from the license check.
                    setup.BusinessComplete = false;
                }
                else
                {
                    // Business setup needs both the security contact email and TenantDefault.
                    setup.BusinessComplete = !(string.IsNullOrEmpty(tenant.SecurityPOCEmail) || string.IsNullOrEmpty(tenant.TenantDefault));
                    setup.SetupComplete = (setup.BusinessComplete && setup.LicenseComplete && setup.LicenseComplete && setup.SecurityComplete && setup.MailComplete);
                }
            }
            return setup;
        }

        public async Task<Boolean> IndexLogs()
        {
            try
            {
                // The timeout is in seconds, here one hour, and applies to later commands on this
                // context instance too, not only this call.
                _atlasDbContext.Database.SetCommandTimeout(3600);
                await _atlasDbContext.Database.ExecuteSqlRawAsync("exec IndexLogs");
                return true;
            }
            catch (Exception ex)
            {
                // Failures are written to the logger and the console and turned into false instead
                // of being thrown.
                _logger.LogError(ex, "ERROR: Unable to index logs.  See server logs");
                Console.WriteLine("ERROR: Unable to index logs.  See server logs - " + ex.Message + ". " + ex.InnerException);
                return false;
            }
        }

        public async Task<Boolean> PurgeLogs(int numDaysOld)
        {
            try
            {
                // The day count is bound as a SQL parameter to the stored procedure rather than
                // placed in the command text.
                var sqlParameters = new List<SqlParameter>
                {
                    new SqlParameter
                    {
                        ParameterName = "@intDays",
                        Value = numDaysOld
                    }
                };
                _atlasDbContext.Database.SetCommandTimeout(3600);
                await _atlasDbContext.Database.ExecuteSqlRawAsync("exec PurgeLogs @intDays", sqlParameters.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "ERROR: Unable to purge logs.");
                Console.WriteLine("ERROR: Unable to purge logs.  See server logs - " + ex.Message + ". " + ex.InnerException);
                return false;
            }
        }

        /// <summary>
        /// Returns null when no row has the model's Id; otherwise it copies UUID, LicenseKey,
        /// Domain and LogRetention, records the updater and reads the row back after saving.
        /// </summary>
        public async Task<Config?> Update(string userId, ConfigUpdateModel? config, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentException("User ID cannot be null or empty");
            }
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            // The lookup is by Id alone, with no tenant filter, and the entity is tracked so the
            // edits below are saved.
            var configRecord = await _atlasDbContext.Config.Where(x => x.Id == config.Id).FirstOrDefaultAsync(cancellationToken);
            if (configRecord == null)
            {
                return null;
            }

            configRecord.UUID = config.UUID;
            configRecord.LicenseKey = config.LicenseKey;
            configRecord.Domain = config.Domain;
            configRecord.LogRetention = config.LogRetention;
            configRecord.LastUpdatedById = userId;

            _atlasDbContext.Config.Update(configRecord);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            var updatedConfig = await _atlasDbContext.Config.Where(x => x.Id == configRecord.Id).FirstOrDefaultAsync(cancellationToken);
            return updatedConfig;
        }

        /// <summary>
        /// Returns an empty string when the key passes, otherwise one or more messages. The key
        /// must be Base64 of UTF-8 text with exactly five ';'-separated parts: type, user count,
        /// date, instance id and a trailing part. For example
        /// "Community;100000;&lt;date&gt;;&lt;uuid&gt;;" splits into five because the trailing
        /// semicolon yields an empty fifth element.
        /// </summary>
        public string ValidateLicense(string licenseKey, string UUID)
        {
            try
            {
                // This first decode only detects a bad encoding; the key is decoded again below
                // for use.
                Convert.FromBase64String(licenseKey);
            }
            catch
            {
                return "License key does not have the proper encoding and is in an invalid format.";
            }

            byte[] data = Convert.FromBase64String(licenseKey);
            string decodedString = Encoding.UTF8.GetString(data);

            string[] stringParts = decodedString.Split(';');
            string strRetval = "";

            if (stringParts.Length == 5)
            {
                //Cast all once and set equal to the variables
                try
                {
                    // Each conversion throws on a malformed count or date, which the catch below
                    // turns into a format message; the date is parsed with the current culture.
                    var ls = new
                    {
                        LicenseType = Convert.ToString(stringParts[0]),
                        Users = Convert.ToInt32(stringParts[1]),
                        ExpirationDate = Convert.ToDateTime(stringParts[2]),
                        InstanceID = Convert.ToString(stringParts[3])
                    };
                    //Process license, at least by client side
                    if (ls.LicenseType != "Enterprise" && ls.LicenseType != "Community")
                    {
                        strRetval += "License type is invalid.  Must be either Enterprise or Community.";
                    }
                    if (ls.Users <= 0)
                    {
                        strRetval += "Licensed users must be greater than or equal to one.";
                    }

                    // The instance id must equal this installation's UUID exactly, using ordinal,
                    // case-sensitive string comparison.
                    if (ls.InstanceID != UUID)
                    {
                        strRetval += "Instance ID provided does not match this installation, invalid license.";
                    }

                    return strRetval;
                }
                catch
                {
                    return "Unable to split key, could not explicitly cast components of the license.  It is not in the proper format.";
                }

            }
            // Any part count other than five ends here, including keys that decode but contain no
            // semicolons.
            return "License key does not contain a valid number of parts.";
        }

        /// <summary>
        /// Builds the plain-text key in the same five-part layout ValidateLicense reads. The date
        /// is today's local date plus 30 days, written in the current culture's short date format,
        /// so it parses back under the same culture.
        /// </summary>
        public string CreateLicenseDefault(string strGuid)
        {
            string expirationDate;
            string licenseKeyEncode;
            DateTime expDate = DateTime.Today;
            expDate = expDate.AddDays(30D);
            expirationDate = expDate.ToShortDateString();
            licenseKeyEncode = "Community" + ";" + "100000" + ";" + expirationDate + ";" + strGuid + ";";
            return licenseKeyEncode;
        }

        /// <summary>
        /// Creates a new configuration record in the database if one does not already exist.
        /// </summary>
        /// <returns>
        /// False if a new configuration was created, true if a configuration already exists.
        /// </returns>
        protected Boolean CreateConfig()
        {
            //See if a license exists 
            int numConfigs = _atlasDbContext.Config.AsNoTracking().Count();
            if (numConfigs == 0)
            {
                //License doesn't exist, create 30 day one GUID based
                Config config = new atlas.Models.Config();
                config.UUID = Guid.NewGuid().ToString(); //RenlaRen instance guid
                config.Domain = "http://localhost:80";
                // 365 * 3 gives a retention value of 1095.
                config.LogRetention = 365 * 3;
                config.LicenseKey = CreateLicenseDefault(config.UUID);
                _atlasDbContext.Config.Add(config);
                _atlasDbContext.SaveChanges();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True when the repository's Read, called with null, returns any config row. Otherwise it
        /// stores a default config and returns false, so the next call returns true.
        /// </summary>
        public async ValueTask<bool> IsLicensed(CancellationToken cancellationToken = default)
        {
            //Find the config
            var configs = _atlasDataRepository.Read<Config>(null, cancellationToken);
            if (configs.Any())
            {
                return true;
            }
            Config config = new atlas.Models.Config();
            config.UUID = Guid.NewGuid().ToString(); //RenlaRen instance guid
            config.Domain = "http://localhost:80";
            config.LogRetention = 365 * 3;
            config.LicenseKey = CreateLicenseDefault(config.UUID);
            await _atlasDataRepository.AddOrUpdate(config, cancellationToken);
            return false;
        }

        public async Task<List<TenantColorTheme>?> GetTenantColorTheme(string username, CancellationToken cancellationToken = default)
        {
            //verify access
            var tenantColorThemes = _rbacService.FindByUser<atlas.Models.TenantColorTheme>(username, cancellationToken);
            //make sure access is allowed
            if (tenantColorThemes == null)
            {
                return null;
            }
            return await tenantColorThemes.AsNoTracking().ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Updates the color theme and favicon of a specific tenant
        /// </summary>
        /// <param name="updateModel"></param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="DbUpdateException"></exception>
        public async Task<TenantColorTheme?> UpdateTenantColorTheme(string username, string userId, TenantColorThemeUpdateModel updateModel, ColorThemeValidation baselineColorThemeFile,
            CancellationToken cancellationToken = default)
        {
            //verify access
            var tenantColorThemes = _rbacService.FindByUser<atlas.Models.TenantColorTheme>(username, cancellationToken);
            //make sure access is allowed
            if (tenantColorThemes == null)
            {
                return null;
            }
            // The theme is loaded without tracking and attached again by the Update call below,
            // which marks every property modified.
            var colorTheme = await tenantColorThemes.AsNoTracking().FirstOrDefaultAsync(x => x.Id == updateModel.Id, cancellationToken);
            if (colorTheme == null)
            {
                return null;
            }

            //validate the color theme
            string validMessage = baselineColorThemeFile.ValidateColorTheme(updateModel.ColorTheme, baselineColorThemeFile);
            if (validMessage != string.Empty)
            {
                throw new Amazon.SimpleNotificationService.Model.ValidationException(validMessage);
            }

            //build the color theme object
            colorTheme.ClientColorTheme = updateModel.ClientColorTheme;
            // The theme is stored as a JSON string serialized with Newtonsoft.Json.
            colorTheme.ColorTheme = Newtonsoft.Json.JsonConvert.SerializeObject(updateModel.ColorTheme);
            colorTheme.IssueIsCustom = updateModel.IssueIsCustom;
            colorTheme.PerformanceIsCustom = updateModel.PerformanceIsCustom;
            colorTheme.GeneralIsCustom = updateModel.GeneralIsCustom;
            colorTheme.DateLastUpdated = DateTime.UtcNow;
            colorTheme.LastUpdatedById = userId;

            try
            {
                _atlasDbContext.TenantColorThemes.Update(colorTheme);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return colorTheme;
            }
            catch (Exception error)
            {
                _logger.LogError(error, "Error updating TenantColorTheme #{id}", colorTheme.Id);
                // Any save failure is logged with the theme id and rethrown as a DbUpdateException
                // with a fixed message; the original exception is not attached to it and is kept
                // only in the log.
                throw new DbUpdateException("Record not found in database");
            }
        }
    }
}
