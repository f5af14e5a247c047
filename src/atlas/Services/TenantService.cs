/*
 * Implements tenant-level operations for the tenant that the request context identifies. These
 * cover reading single settings, decrypting the tenant's YAML CLI configuration into typed entries
 * and JSON, checking and storing a UCF API key, validating tenant settings, seeding a new tenant,
 * and a batch job that deactivates or warns inactive users and emails them. Every method shares
 * the EF context and the request context captured in the constructor. Checking a UCF key and
 * storing it are separate calls: ValidateUcfApiKey returns the expiration with IsSaved false, and
 * SaveUcfApiKey stores whatever key and expiration it is given. Two methods read the same
 * required/forbidden secrets file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Launcher;
using atlas.Helpers;
using Atlas.Launcher.Seed;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using YamlDotNet.Serialization;

namespace atlas.Services
{
    /// <summary>
    /// Service for tenant service actions
    /// </summary>
    /// <seealso cref="Atlas.ServiceContracts.ITenantService" />
    public sealed class TenantService : ITenantService
    {
        /// <summary>
        /// Base address for the UCF HTTP API; ValidateUcfApiKey resolves its relative request path
        /// against it.
        /// </summary>
        private const string UcfBaseUrl = "https://api.unifiedcompliance.com";

        /// <summary>
        /// The context
        /// </summary>
        private readonly ATLASDbContext _context;
        /// <summary>
        /// The request context
        /// </summary>
        private readonly RequestContext _requestContext;
        /// <summary>
        /// The user service
        /// </summary>
        private readonly IUserService _userService;

        /// <summary>
        /// The email service
        /// </summary>
        private readonly IEmailService _emailService;

        /// <summary>
        /// Used only by ProcessInactiveUsers, to read the domain that the login link in warning
        /// emails is built from.
        /// </summary>
        private readonly IConfigService _configService;

        /// <summary>
        /// Not used directly here; it is handed to the user service when the tenant service account
        /// is created during seeding.
        /// </summary>
        private readonly UserManager<atlasUser> _userManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="TenantService"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="requestContextAccessor">The request context accessor.</param>
        /// <param name="userService">The user service.</param>
        /// <param name="emailService">The email service.</param>
        /// <param name="configService">The config service.</param>
        public TenantService(ATLASDbContext context, RequestContextAccessor requestContextAccessor,
            IUserService userService, IEmailService emailService, IConfigService configService, UserManager<atlasUser> userManager)
        {
            _context = context;
            // The request context is read once, at construction; TenantId and UserId are taken
            // from this instance in every later call.
            _requestContext = requestContextAccessor.RequestContext;
            _userService = userService;
            _emailService = emailService;
            _configService = configService;
            _userManager = userManager;
        }

        /// <summary>
        /// Returns whether the tenant has sys logging enabled
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetSysLogEnabled(CancellationToken cancellationToken = default)
        {
            // Projects only the flag, so the full tenant row is not loaded; SingleOrDefaultAsync
            // gives null when no tenant matches the id.
            var tenant = await _context.Tenants.Where(x => x.Id == _requestContext.TenantId)
                .Select(x => new { x.bSyslog }).SingleOrDefaultAsync(cancellationToken);

            // The property pattern is true only for a found tenant whose flag is true; a missing
            // tenant reads as disabled.
            return tenant is { bSyslog: true };
        }

        /// <summary>
        /// Retrieves the cli config by tenant, decrypts it, and returns it to the client
        /// </summary>
        /// <param name="coreSettings"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public async Task<CliConfigurationModel?> GetDetailedCliConfig(
            [FromServices] IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken = default)
        {

            // Only the encrypted CliConfig column is projected, and AsNoTracking keeps the read
            // out of the change tracker.
            var tenant = await _context.Tenants
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == _requestContext.TenantId)
                .Select(x => new
                {
                    x.CliConfig
                })
                .FirstOrDefaultAsync(cancellationToken);

            // An empty stored config yields null instead of a model, so callers get no SecretsList
            // or Json in that case.
            if (string.IsNullOrEmpty(tenant.CliConfig)) return null;

            // The encryptor is built from the same core settings that SaveUcfApiKey encrypts with.
            var encryptor = new Encryptor(coreSettings.Value);
            var decryptedConfig = encryptor.Decrypt(tenant.CliConfig);

            // The relative path resolves against the process's current directory. Only the
            // Required list is used below, to flag entries.
            var json = File.ReadAllText("Launcher/Seed/yamlSecrets.json");
            var secretsData = JsonConvert.DeserializeObject<SecretsData>(json);
            var requiredSecrets = secretsData.Required;
            var forbiddenSecrets = secretsData.Forbidden;
            // Convert simple key=value lines into objects, with types
            var jsonResult = new object();
            // One entry per top-level YAML key, each with its inferred type and a flag showing
            // whether the secrets file lists it as required.
            var secretsList = new List<CliConfigurationEntryModel>();

            // A blank decrypted config leaves jsonResult as a plain object and the list empty, so
            // the model has Json null.
            if (!string.IsNullOrWhiteSpace(decryptedConfig))
            {
                var input = new StringReader(decryptedConfig);

                // With no target type, YamlDotNet yields a Dictionary<object, object> for a
                // mapping, List<object> for a sequence and strings for scalars.
                var deserializer = new DeserializerBuilder()
                    .Build();

                var yamlObject = deserializer.Deserialize(input);

                // JsonCompatible makes the serializer emit JSON text instead of YAML, which is
                // parsed back with Newtonsoft further down.
                var serializer = new SerializerBuilder()
                    .JsonCompatible()
                    .Build();

                // Holds the same top-level entries, but with string scalars replaced by their
                // typed values, so numbers and booleans come out unquoted in the JSON.
                var dictinaryObject = new Dictionary<object, object>();
                if (yamlObject != null)
                {
                    // The cast assumes the document root is a mapping; a root sequence or scalar
                    // makes it throw.
                    foreach (var entry in (IDictionary<object, object>)yamlObject)
                    {
                        // The runtime type name picks the branch: "String" for scalars,
                        // "Dictionary`2" for nested maps, "List`1" for sequences. A null value
                        // becomes an empty string typed as String. For example, a value of "8080"
                        // returns ("Int", 8080).
                        var (type, returnValue) = GetSecretTypeAndValue(entry.Value?.ToString() ?? string.Empty, entry.Value?.GetType().Name ?? "String");
                        var secret = new CliConfigurationEntryModel()
                        {
                            key = entry.Key,
                            value = returnValue,
                            type = type,
                            required = requiredSecrets.Any(secret => secret.Key == entry.Key.ToString())
                        };
                        // Only string scalars take the converted value; nested maps and lists keep
                        // their deserialized objects so they serialize as JSON objects and arrays.
                        dictinaryObject
                            .Add(entry.Key, entry.Value?.GetType().Name == "String" ? returnValue : entry.Value);
                        secretsList.Add(secret);
                    }

                    // Runs only when the YAML parsed to a value; jsonResult then holds JSON text.
                    jsonResult = serializer.Serialize(dictinaryObject);
                }
            }


            // Sorting by key gives callers a stable order regardless of the order of keys in the
            // YAML.
            secretsList = secretsList.OrderBy(x => x.key).ToList();

            // The JSON text is parsed back into a Newtonsoft object so the model carries
            // structured data; otherwise Json is null.
            var sendObject = jsonResult is string jsonText ? JsonConvert.DeserializeObject(jsonText) : null;

            //return the cli config that is parseable, meaning Json, if we can find the string, then we are good. if not it is issue with the CliConfig string value
            var model = new CliConfigurationModel()
            {
                CliConfig = decryptedConfig ?? string.Empty,
                Json = sendObject,
                SecretsList = secretsList,
            };
            // CliConfig carries the full decrypted text next to the parsed form, so the raw config
            // is returned even when it was blank.
            return model;
        }

        /// <summary>
        /// Validates the UCF API key.
        /// </summary>
        /// <param name="apiKey">The API key.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public async Task<UcfApiKeySaveModel> ValidateUcfApiKey(string? apiKey)
        {
            // check to see if ucf api key exists, if not throw
            if (string.IsNullOrEmpty(apiKey))
            {
                // An empty key fails before any network call, with the same exception type as the
                // other rejections.
                throw new ArgumentException("UCF API key not found.");
            }

            // A new client is created per call and disposed when the method returns.
            using var client = new HttpClient();
            client.BaseAddress = new Uri(UcfBaseUrl);
            // The key travels as a bearer token, so the service's response is the validity check
            // itself.
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + apiKey);

            // Any non-success status, including an unauthorized one, is turned into the exception
            // below.
            var response = await client.GetAsync("/subscription-expiration");

            // if response not 200, throw
            if (!response.IsSuccessStatusCode)
            {
                throw new ArgumentException("Invalid UCF API key. Only valid API keys can be saved.");
            }

            var content = await response.Content.ReadAsStringAsync();
            // Only SubscriptionExpires is read from the response body.
            var result = JsonConvert.DeserializeObject<UcfApiKeyValidationModel>(content);

            // Compared with UTC now; a key whose expiration is already past is rejected even
            // though the service accepted it.
            if (result.SubscriptionExpires < DateTime.UtcNow)
            {
                throw new ArgumentException("UCF API key has expired. Only valid API keys can be saved.");
            }

            // IsSaved is false because nothing is stored here; persisting is SaveUcfApiKey's job.
            var saveModel = new UcfApiKeySaveModel
            {
                ExpirationDate = result.SubscriptionExpires,
                IsValid = true,
                IsSaved = false
            };

            return saveModel;
        }

        /// <summary>
        /// Stores the key encrypted on the current tenant together with the given expiration date,
        /// without contacting the UCF service.
        /// </summary>
        public async Task<bool> SaveUcfApiKey(string apiKey, DateTime expirationDate,
            IOptions<CoreSettings> coreSettings)
        {
            if (string.IsNullOrEmpty(apiKey))
            {
                throw new ArgumentException("UCF API key not found");
            }

            // Loads a tracked entity, so the property changes below are written by the
            // SaveChangesAsync call that follows.
            var tenant = _context.Tenants.FirstOrDefault(x => x.Id == _requestContext.TenantId);
            if (tenant == null)
            {
                // A missing tenant throws instead of returning false; the method only ever returns
                // true.
                throw new ArgumentException("Tenant not found");
            }

            var encryptor = new Encryptor(coreSettings.Value);

            // Only the encrypted form is kept; GetDetailedCliConfig shows the matching decrypt
            // pattern for stored values.
            tenant.ucfApiKey = encryptor.Encrypt(apiKey);
            // The audit fields record the calling user and the UTC time of the change.
            tenant.LastUpdatedById = _requestContext.UserId;
            tenant.DateLastUpdated = DateTime.UtcNow;
            tenant.UcfApiKeyExpiration = expirationDate;
            await _context.SaveChangesAsync();


            return true;
        }


        /// <summary>
        /// Seeds the tenant data asynchronous.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public async Task SeedTenantDataAsync(int tenantId, CancellationToken cancellationToken = default)
        {
            // Each seeding step is awaited before the next starts, all on the same context; an
            // exception stops the remaining steps.
            await SeedingUtilities.SeedTenantMetadataAsync(_context, tenantId, cancellationToken);
            await SeedingUtilities.SeedTenantModuleDataAsync(_context, tenantId, false, cancellationToken);
            await _userService.CreateTenantServiceAccount(tenantId, _userManager, cancellationToken);
            await SeedingUtilities.SeedTenantColorThemes(_context, tenantId, cancellationToken);
            await SeedingUtilities.SeedWayfinderTemplatesAsync(_context, tenantId, cancellationToken);
            await SeedingUtilities.SeedComplianceSettingsAsync(_context, tenantId, cancellationToken);
        }

        /// <summary>
        /// Validates the specified tenant.
        /// </summary>
        /// <param name="tenant">The tenant.</param>
        /// <returns></returns>
        public async Task<(bool, string)> Validate(tenants tenant)
        {
            // Rules are checked in order and the first failure returns with its message; the tuple
            // is (true, empty) only when all rules pass.
            if (tenant.bADSSO && tenant.bSamlSSO)
                return (false, "OAuth and SAML SSO cannot both be enabled for a tenant.");
            if (tenant.bSamlSSO)
            {
                // The tenant's own id is excluded, so saving the one SAML tenant again does not
                // count against itself.
                var existingSamlTenantCount = await _context.Tenants
                    .Where(t => t.bSamlSSO && t.Id != tenant.Id)
                    .CountAsync();
                if (existingSamlTenantCount > 0)
                    return (false, "An existing tenant is configured to use SAML authentication. RenlaRen currently supports only a single SAML tenant.");
            }

            if (tenant.bEmail)
            {
                // The template must contain the literal "{{ body }}" with exactly this spacing;
                // "{{body}}" fails the check.
                if (string.IsNullOrEmpty(tenant.EmailTemplate))
                {
                    return (false, "Email Template is required.");
                }
                else if (!tenant.EmailTemplate.Contains("{{ body }}"))
                {
                    return (false, "Email Template must contain a {{ body }} tag.");
                }
            }

            // Both bounds are inclusive on the allowed side: 1440 passes and 0 fails; an
            // inactivity timeout of 1 fails and 2 passes.
            if (tenant.SessionLength is <= 0 or > 1440)
                return (false, "Session Length must be greater than 0 and less than or equal to 1440");
            if (tenant.InactivityTimeout is < 2 or > 60)
                return (false, "Browser Inactivity Timeout must be greater than 1 and less than or equal to 60");
            // Zero is allowed for refresh token duration and concurrent session limit, unlike the
            // range checks above.
            if (tenant.RefreshTokenDuration < 0)
                return (false, "Refresh Token Duration must be zero or greater");
            if (tenant.ConcurrentSessionLimit < 0)
                return (false, "Concurrent Session Limit must be zero or greater");
            // Rotation frequency must be 1 to 730, and InactiveAccounts 1 to 365, so a validated
            // tenant never has 0 there.
            if (tenant.RotationFrequency is <= 0 or > 730)
                return (false, "Password Rotation Frequency must be greater than 0 and less than or equal to 730 (2 years).");
            if (tenant.InactiveAccounts is <= 0 or > 365)
                return (false, "Inactive Accounts must be greater than 0 and less than or equal to 365.");
            if (tenant.TokenCost < 0)
                return (false, "Token Cost must be greater than or equal to zero.");
            if (tenant.BlendedLaborRate < 0)
                return (false, "Blended Labor Rate must be greater than or equal to zero.");
            // Token cost and labor rate may be zero; (true, empty string) signals success.
            return (true, string.Empty);
        }

        /// <summary>
        /// Gets the permitted file extensions of the current tenant.
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetPermittedFileExtensions(CancellationToken cancellationToken = default)
        {
            // Projects the single column; SingleOrDefaultAsync gives null when no tenant matches.
            var tenant = await _context.Tenants.Where(x => x.Id == _requestContext.TenantId)
                .Select(x => new
                {
                    x.fiPermittedFileExtensions
                }).SingleOrDefaultAsync(cancellationToken);

            // A missing tenant and an empty value both come back as an empty string, never null.
            return tenant == null || string.IsNullOrEmpty(tenant.fiPermittedFileExtensions)
                ? ""
                : tenant.fiPermittedFileExtensions;
        }
        /// <summary>
        /// Retrieves the file of yamlSecrets in Launcher/Seed directory, its a list of required and forbidden keys, it the client
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public async Task<SecretsData> GetForbiddenAndRequiredSecretsList(CancellationToken cancellationToken = default)
        {
            // Reads the same file that GetDetailedCliConfig reads, relative to the current
            // directory, and returns the whole deserialized object.
            var json = await File.ReadAllTextAsync("Launcher/Seed/yamlSecrets.json", cancellationToken);
            var secretsData = JsonConvert.DeserializeObject<SecretsData>(json);
            var requiredSecrets = secretsData.Required;
            var forbiddenSecrets = secretsData.Forbidden;
            return secretsData;
        }

        /// <summary>
        /// Maps a YAML value to a type label and a value. String scalars are narrowed to Boolean,
        /// Int or Float when they parse; nested maps and lists are labelled and keep the input
        /// text; any other type name passes through unchanged.
        /// </summary>
        private static (string, object) GetSecretTypeAndValue(string input, string secretType)
        {

            if (secretType == "String")
            {
                // Matches true/false case-insensitively, so "TRUE" becomes the boolean true.
                if (input.ToLower() == "true" || input.ToLower() == "false")
                {
                    // Attempt to parse input as a boolean
                    return ("Boolean", bool.Parse(input));
                }
                else if (int.TryParse(input, out var intResult))
                {
                    // Attempt to parse input as an integer
                    return ("Int", intResult);
                }
                else if (float.TryParse(input, out var floatResult))
                {
                    // Attempt to parse input as a float
                    return ("Float", floatResult);
                }
                else
                {
                    // Treat input as a string
                    return ("String", input);
                }
            }
            else if (secretType.Contains("Dictionary"))
            {
                // Dictionary and list values keep the incoming text as their value; callers use
                // the original object for the JSON.
                return ("Dictionary", input);
            }
            else
            {
                var (acutalSecretType, returnValue) =
                    secretType.Contains("List") ? ("List", input) : (secretType, input);
                return (acutalSecretType, returnValue);
            }

        }

        /// <summary>
        /// Processes the inactive users.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ProcessInactiveUsers()
        {
            // select the tenants inactive accounts
            var tenants = await _context.Tenants.Select(x => new { x.Id, x.InactiveAccounts, x.AdminEmail })
                .ToListAsync();

            // Each tenant is handled separately: deactivation first, then warnings, with its own
            // cutoffs from InactiveAccounts.
            foreach (var t in tenants)
            {
                // A tenant whose InactiveAccounts is zero is skipped, and the remaining tenants
                // are still processed.
                if (t.InactiveAccounts == 0)
                    continue;

                // select all users for tenant who are active and have a last login date and are not admin (so we don't deactivate ourselves)
                var users = await _context.Users
                    .Where(x => x.TenantId == t.Id && x.Activated == true && x.LastLogin != null &&
                                x.LastLogin < DateTime.UtcNow.AddDays(-(double)t.InactiveAccounts) && x.UserName != "admin")
                    .ToListAsync();

                // The warning window starts seven days before the cutoff: with InactiveAccounts
                // 90, users whose last login is between 90 and 83 days ago get a warning.
                var warningDate = t.InactiveAccounts - 7;

                // if count is greater than 0, then we need to send an email to the admin and deactivate the users
                if (users.Count > 0)
                {
                    //send email to admin with list of users that were deactivated

                    var adminEmail = new Email();
                    // One summary email per tenant lists every user deactivated in this run.
                    adminEmail.Subject = "RenlaRen Account De-Activation";
                    adminEmail.To = t.AdminEmail;
                    adminEmail.DateCreated = DateTime.UtcNow;
                    adminEmail.DateLastUpdated = DateTime.UtcNow;
                    // CreatedById and LastUpdatedById come from the request context: the caller's
                    // user, or none when the scheduler runs this job.
                    adminEmail.CreatedById = _requestContext?.UserId;
                    // Without a request context the null-conditional leaves both audit ids null.
                    adminEmail.LastUpdatedById = _requestContext?.UserId;
                    var emailString = new StringBuilder();
                    emailString.Append("The following accounts have been deactivated due to inactivity.<br/><br/>");
                    emailString.Append("<ul>");
                    foreach (var u in users)
                    {
                        // The users are tracked entities, so these changes are written by the
                        // SaveChangesAsync below.
                        u.Activated = false;
                        u.DateDeactivated = DateTime.UtcNow;
                        emailString.Append($"<li>{u.UserName} - {u.LastName}, {u.FirstName}</li>");
                        // create warning to log each user being deactivated
                        Console.WriteLine($"SECURITY ALERT: User {u.UserName} has been deactivated due to inactivity.");
                        _context.Users.Update(u);
                    }

                    emailString.Append("</ul>");
                    adminEmail.Body = emailString.ToString();
                    try
                    {
                        // A failed save is logged and not rethrown, so the admin and user emails
                        // below are still sent.
                        await _context.SaveChangesAsync();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine($"Error de-activating user accounts: {e.Message}");
                    }

                    // The admin summary is sent only when the tenant has an admin address; a send
                    // failure is logged and processing continues.
                    if (!string.IsNullOrEmpty(t.AdminEmail))
                    {
                        try
                        {
                            await _emailService.Send(adminEmail, "");
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine($"Error sending email: {e.Message}");
                        }
                    }

                    // loop through users list and send email to each user letting them know they have been deactivated
                    foreach (var u in users)
                    {
                        // Each deactivated user gets their own notice; users without an email
                        // address are skipped.
                        var userEmail = new Email();
                        userEmail.Subject = $"RenlaRen Account De-Activation for {u.UserName}";
                        userEmail.To = u.Email;
                        emailString = new StringBuilder();

                        emailString.Append(
                            $"Your account has been deactivated due to inactivity. Please contact your system administrator for re-activation.<br/><br/>");
                        userEmail.Body = emailString.ToString();
                        userEmail.DateCreated = DateTime.UtcNow;
                        userEmail.DateLastUpdated = DateTime.UtcNow;
                        userEmail.CreatedById = _requestContext?.UserId;
                        userEmail.LastUpdatedById = _requestContext?.UserId;
                        if (!string.IsNullOrEmpty(u.Email))
                        {
                            try
                            {
                                await _emailService.Send(userEmail, "");
                                // A failure in either the send or the save is logged and the loop
                                // moves on to the next user.
                                await _context.SaveChangesAsync();
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine($"Error sending email: {e.Message}");
                            }
                        }
                    }
                }

                // now get all users at the warning stage and send email to user letting them know they are about to be deactivated
                // Get all users for tenant who are active and have a last login date and are not admin (so we don't deactivate ourselves)
                // make sure we get the users that are in warning window
                var warningUsers = await _context.AtlasUser.Where(x => x.TenantId == t.Id && x.Activated == true && x.LastLogin != null && x.LastLogin > DateTime.UtcNow.AddDays(-(double)t.InactiveAccounts) && x.LastLogin < DateTime.UtcNow.AddDays(-(double)warningDate) && x.UserName != "admin").ToListAsync();
                // The window is between InactiveAccounts and warningDate days since the last
                // login, so it does not overlap the users just deactivated, whose last login is
                // older than the cutoff.
                if (warningUsers.Count > 0)
                {
                    // The configuration is fetched once per tenant and only when there is someone
                    // to warn.
                    var config = await _configService.Find();
                    var url = config.Domain + "/login";
                    foreach (var u in warningUsers)
                    {
                        var userEmail = new Email();
                        userEmail.Subject = $"RenlaRen Account Deactivation Warning for {u.UserName}";
                        userEmail.To = u.Email;
                        userEmail.DateCreated = DateTime.UtcNow;
                        userEmail.DateLastUpdated = DateTime.UtcNow;
                        userEmail.CreatedById = _requestContext?.UserId;
                        userEmail.LastUpdatedById = _requestContext?.UserId;
                        var emailString = new StringBuilder();
                        emailString.Append(
                            $"Your account is about to expire due to inactivity. Please login at the link below to keep your account from being deactivated: <br/><br/>");

                        emailString.Append($"<h3><a href=\"{url}\">Login</a></h3> <br/><br/>");

                        // Remaining days are the cutoff date minus now. TimeSpan.Days truncates,
                        // so a last login 85.4 days ago with InactiveAccounts 90 shows 4 days.
                        var daysTillExpiration = (u.LastLogin!.Value
                            .AddDays((double)t.InactiveAccounts) - DateTime.UtcNow).Days;
                        Console.WriteLine(
                            $"WARNING: User {u.UserName} will be deactivated in {daysTillExpiration} days.");
                        emailString.Append("Your account will deactivate in <strong>" + daysTillExpiration +
                                           "</strong> days.");

                        userEmail.Body = emailString.ToString();
                        try
                        {
                            // A failed save is logged and the warning email is still sent.
                            await _context.SaveChangesAsync();
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine($"Error de-activating user accounts: {e.Message}");
                        }


                        // Only users with an email address are warned; a send failure is logged
                        // per user.
                        if (!string.IsNullOrEmpty(u.Email))
                        {
                            try
                            {
                                await _emailService.Send(userEmail, "");
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine($"Error sending email: {e.Message}");
                            }
                        }
                    }
                }
            }

            // The job returns true once every tenant has been processed; failed saves and sends
            // are logged, not returned.
            return true;
        }
    }
}
