/*
 * Sends tenant-scoped HTML email over SMTP with MailKit and records each successful send in the
 * database. Send resolves the tenant and user for a user name, then builds one EmailConfig from
 * either the hosted CoreSettings or the tenant's own SMTP fields. The config is validated, the
 * recipients and template are turned into a MIME message, and the client connects, authenticates
 * by password or OAuth client credentials, and sends. The private helpers read the _tenant, _user
 * and _emailConfig fields, so Send must assign them before calling any helper. Disabled or invalid
 * settings come back as a message string, while SMTP and authentication failures are rethrown.
 */
using atlas.Helpers;
using System;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Atlas.Launcher;
using MailKit.Net.Smtp;
using MimeKit;
using MailKit.Security;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Identity.Client;
using Newtonsoft.Json;

namespace Atlas.Application.Services
{
    public class EmailService(
            ATLASDbContext atlasDbContext,
            IUserService userService,
            ILogger<EmailService> logger,
            IOptions<CoreSettings> coreSettings,
            IConfiguration configuration,
            IMapper mapper
        ) : IEmailService
    {
        private readonly IUserService _userService = userService;
        private readonly ILogger<EmailService> _logger = logger;
        private readonly IOptions<CoreSettings> _coreSettings = coreSettings;
        private readonly ATLASDbContext _atlasDbContext = atlasDbContext;
        /// <summary>
        /// Read once when the service is built, so changing LaunchMode in configuration affects
        /// only instances created afterwards.
        /// </summary>
        private readonly string _launchMode = configuration["LaunchMode"];
        /// <summary>
        /// Set on each Send call and read later by the OAuth helper and LogEmail, which take the
        /// tenant from here rather than from a parameter.
        /// </summary>
        private tenants _tenant;
        private atlasUser _user;
        private EmailConfig _emailConfig;
        private readonly IMapper _mapper = mapper;

        /// <summary>
        /// Send email to the user over SMTP
        /// </summary>
        public async Task<string> Send(Email email, string strUser, CancellationToken cancellationToken = default)
        {
            // The Email overload maps its input to EmailCreateModel and delegates, so both
            // overloads share the same validation, send and logging path.
            var emailCreateModel = _mapper.Map<EmailCreateModel>(email);
            return await Send(emailCreateModel, strUser, cancellationToken);
        }

        public async Task<string> Send(EmailCreateModel email, string strUser, CancellationToken cancellationToken = default)
        {
            // add the TenantId of the targeted user
            var userName = string.IsNullOrEmpty(strUser) ? null : strUser;
            // A null or empty user name falls back to "admin" for both the tenant and user
            // lookups, so the email is attributed to that account.
            _tenant = await _userService.GetTenantDetailsByUserName(userName ?? "admin", cancellationToken);
            if (_tenant == null || !_tenant.bEmail)
            {
                // Returned as a result rather than thrown, so callers must check the returned
                // string to tell a refusal from a successful send.
                return "Unable to send email; disabled by administrator";
            }

            _user = await _userService.GetUserByUserName(userName ?? "admin", cancellationToken);

            if (UseRenlarenEmailService()){
                // This copies the shared CoreSettings config, so the writes below change only a
                // per-call copy, not the options object itself.
                var hostedConfig = _coreSettings.Value.EmailConfig;
                _emailConfig = new(){
                    AuthenticationMethod = hostedConfig.AuthenticationMethod,
                    SmtpServer = hostedConfig.SmtpServer,
                    EmailAddress = hostedConfig.EmailAddress,
                    EmailPassword = hostedConfig.EmailPassword,
                    ReplyEmail = hostedConfig.ReplyEmail,
                    EmailPort = hostedConfig.EmailPort,
                    EmailTemplate = hostedConfig.EmailTemplate,
                    EnableSsl = hostedConfig.EnableSsl
                };
                // Hosted mode always uses password authentication over SSL, whatever the shared
                // config says, but keeps the tenant's own template for the body.
                _emailConfig.AuthenticationMethod = "Basic";
                _emailConfig.EnableSsl = true;
                _emailConfig.EmailTemplate = _tenant.EmailTemplate;
            }
            else {
                // A tenant with no authentication method set is treated as "Basic", which means
                // the stored password will be decrypted and used.
                _emailConfig = new(){
                    AuthenticationMethod = _tenant.EmailAuthenticationMethod ?? "Basic",
                    SmtpServer = _tenant.SmtpServer,
                    EmailAddress = _tenant.EmailAddress,
                    EmailPassword = _tenant.EmailPassword,
                    ReplyEmail = _tenant.ReplyEmail,
                    EmailPort = _tenant.EmailPort,
                    EmailTemplate = _tenant.EmailTemplate,
                    EnableSsl = _tenant.enableSSL
                };
            }


            // On failure, validationException holds every problem found. For example, a missing
            // reply address and port 0 produce three concatenated messages, because the reply
            // address is checked twice.
            if (AreTenantEmailSettingsValid(_tenant, _emailConfig, out var validationException))
            {
                // Define the sender's email address and the recipient's email address
                var msg = CreateMimeMessageFor(email, _emailConfig.EmailTemplate);
                try
                {
                    var useSSL = _emailConfig.EnableSsl;
                    // Only the exact value "true", in any letter case, turns off the certificate
                    // revocation check. Any other value or an unset variable leaves the check on.
                    var disableCrlCheck = string.Equals(Environment.GetEnvironmentVariable("DisableCrlCheckOnRenlarenEmail"),"true",
                        StringComparison.OrdinalIgnoreCase);
                    var tenantDotEmailAuthMethod = _emailConfig.AuthenticationMethod;
                    // log warning if no authentication is used
                    if (tenantDotEmailAuthMethod == "None")
                    {
                        _logger.LogWarning("WARNING: No password provided in tenant configuration. Email being sent unauthenticated without credentials.");
                    }
                    using (var client = new SmtpClient())
                    {
                        // MailKit's Auto option chooses implicit TLS or STARTTLS based on the port
                        // and server. None connects in plain text.
                        var sslOptions = useSSL ? SecureSocketOptions.Auto : SecureSocketOptions.None;
                        client.CheckCertificateRevocation = !disableCrlCheck;
                        await client.ConnectAsync(_emailConfig.SmtpServer, Convert.ToInt32(_emailConfig.EmailPort), sslOptions, cancellationToken);
                        // Any method other than "OAuth" or "Basic", including "None", sends
                        // without authenticating on the connection.
                        switch (tenantDotEmailAuthMethod)
                        {
                            case "OAuth":
                                await AuthenticateWithOauth(client, _emailConfig.EmailAddress);
                                break;
                            case "Basic":
                                await AuthenticateWithPassword(client, _emailConfig.EmailAddress, _emailConfig.EmailPassword);
                                break;
                        }

                        await client.SendAsync(msg, cancellationToken);
                        // Passing true sends QUIT so the server closes the session cleanly before
                        // the client is disposed.
                        await client.DisconnectAsync(true, cancellationToken);
                    }

                    // Runs only after SendAsync succeeds, so failed or refused sends leave no
                    // Email row.
                    await LogEmail(email);

                    return "Email sent successfully.";
                }
                catch (Exception e)
                {
                    _logger.LogError("ERROR: {ExceptionMessage}", e.Message);
                    // Rethrown after logging only the message, so callers see the original
                    // exception, including cancellation.
                    throw;
                }
            }

            _logger.LogError("Validation Exception: {ValidationException}", validationException);
            return validationException;
        }

        /// <summary>
        /// Relies on _emailConfig already being assigned by Send, because the From address comes
        /// from its ReplyEmail rather than from email.From.
        /// </summary>
        private MimeMessage CreateMimeMessageFor(EmailCreateModel email, string strTemplate)
        {
            var msg = new MimeMessage();
            var emailTo = email.To;
            var emailCC = email.CC;
            foreach (var address in emailTo.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                if (address == "admin@admin.com") continue; //Removes the Default Email In case Email is not Provided and Empty string is SET
                msg.To.Add(new MailboxAddress(string.Empty, address.Trim()));
            }

            //Sets Replay Email
            msg.From.Add(new MailboxAddress(string.Empty, _emailConfig.ReplyEmail));

            if (!string.IsNullOrEmpty(emailCC))
            {
                foreach (var address in emailCC.Split(',', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (address == "admin@admin.com") continue; //Removes the Default Email In case Email is not Provided and Empty string is SET
                    msg.Cc.Add(new MailboxAddress(string.Empty, address.Trim()));
                }
            }

            // The template must contain the exact text "{{ body }}". For example, "<p>{{ body
            // }}</p>" with body "Hi" gives "<p>Hi</p>". A template without the placeholder is sent
            // unchanged and the body is left out.
            string strBody = strTemplate.Replace("{{ body }}", email.Body);
            msg.Subject = email.Subject;
            msg.Body = new BodyBuilder { HtmlBody = strBody }.ToMessageBody();
            return msg;
        }

        /// <summary>
        /// A missing tenant or disabled email stops at the first error. The field checks after that
        /// all run and append their messages, so one call reports every missing setting.
        /// </summary>
        private bool AreTenantEmailSettingsValid(tenants tenant, EmailConfig emailConfig, out string validationException)
        {
            var isValid = true;
            validationException = string.Empty;

            if (tenant == null)
            {
                _logger.LogError("ERROR: Unable to retrieve tenant for the user when attempting to send email.");
                validationException = "ERROR: Unable to retrieve tenant for the user when attempting to send email.";
                return false;
            }

            if (!tenant.bEmail)
            {
                _logger.LogError("ERROR: Unable to send email, disabled by administrator.");
                validationException = "ERROR: Unable to send email, disabled by administrator.";
                return false;
            }

            if (string.IsNullOrEmpty(emailConfig.ReplyEmail))
            {
                validationException += "ERROR: No reply email has been set up for this tenant.  ";
                isValid = false;
            }

            if (string.IsNullOrEmpty(emailConfig.EmailAddress))
            {
                validationException += "ERROR: No email address has been provided to send this email.  ";
                isValid = false;
            }

            // Zero is treated as "no port". Any non-zero value passes here and is converted to an
            // int when connecting.
            if (emailConfig.EmailPort == 0)
            {
                validationException += "ERROR: No email port provided.  ";
                isValid = false;
            }

            if (string.IsNullOrEmpty(emailConfig.SmtpServer))
            {
                validationException += "ERROR: No SMTP server provided.  ";
                isValid = false;
            }

            if (string.IsNullOrEmpty(emailConfig.ReplyEmail))
            {
                validationException += "ERROR: Unable to establish a From address.";
                isValid = false;
            }

            return isValid;
        }

        private async Task<SmtpClient> AuthenticateWithOauth(SmtpClient client, string connectionAccount)
        {
            var tenantDotEmailOAuthAuthority = _tenant.EmailOAuthAuthority;
            var tenantDotEmailOAuthAppId = _tenant.EmailOAuthAppId;
            // The client secret is stored encrypted on the tenant and decrypted with the
            // CoreSettings-based Encryptor. The authority and app id are always read from _tenant,
            // even in hosted mode.
            var tenantDotEmailOAuthSecret = new Encryptor(_coreSettings.Value).Decrypt(_tenant.EmailOAuthSecret);

            var confidentialClient =
                ConfidentialClientApplicationBuilder.Create(tenantDotEmailOAuthAppId)
                    .WithAuthority(tenantDotEmailOAuthAuthority, true)
                    .WithClientSecret(tenantDotEmailOAuthSecret)
                    .Build();
            var ewsScopes = new[] { "https://outlook.office365.com/.default" };
            // Uses the client-credentials flow, so the token is issued to the application rather
            // than to a signed-in user, with the Office 365 .default scope.
            var authResult = await confidentialClient.AcquireTokenForClient(ewsScopes).ExecuteAsync();

            // The token is presented as XOAUTH2 for the sending mailbox, so that account must be
            // allowed to send through the application's permissions.
            var oauth2 = new SaslMechanismOAuth2(connectionAccount, authResult.AccessToken);
            try
            {
                await client.AuthenticateAsync(oauth2);
                return client;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                throw;
            }
        }

        private async Task<SmtpClient> AuthenticateWithPassword(SmtpClient client, string connectToEmail, string emailPassword)
        {
            try
            {
                // In hosted mode the password from CoreSettings is used as it is. Otherwise the
                // stored value is decrypted first, so tenant passwords must be saved encrypted
                // with the same key.
                await client.AuthenticateAsync(connectToEmail, UseRenlarenEmailService()
                    ? _emailConfig.EmailPassword
                    : new Encryptor(_coreSettings.Value).Decrypt(emailPassword));
                return client;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                throw;
            }
        }

        private async Task LogEmail(EmailCreateModel email)
        {
            // The record copies email.From as given, even though the message itself was sent from
            // the configured reply address.
            var emailRecord = new Email();
            emailRecord.IsPublic = email.IsPublic;
            emailRecord.From = email.From;
            emailRecord.To = email.To;
            emailRecord.CC = email.CC;
            emailRecord.Subject = email.Subject;
            emailRecord.Body = email.Body;
            // DateTime.UtcNow is read separately for each timestamp, so DateSent, DateCreated and
            // DateLastUpdated can differ by a few ticks.
            emailRecord.DateSent = DateTime.UtcNow;
            // The sender, creator and updater ids all come from the user resolved in Send, which
            // is the "admin" user when no user name was passed.
            emailRecord.EmailSenderId = _user.Id;
            emailRecord.CreatedById = _user.Id;
            emailRecord.LastUpdatedById = _user.Id;
            emailRecord.DateLastUpdated = DateTime.UtcNow;
            emailRecord.DateCreated = DateTime.UtcNow;
            emailRecord.TenantsId = _tenant.Id;
            _atlasDbContext.Email.Add(emailRecord);
            await _atlasDbContext.SaveChangesAsync();
        }

        private bool UseRenlarenEmailService(){
            // Both conditions are needed: SaaS mode without a hosted EmailConfig falls back to the
            // tenant's own SMTP settings.
            return _launchMode == "SaaS" && _coreSettings.Value.EmailConfig != null;
        }

    }
}
