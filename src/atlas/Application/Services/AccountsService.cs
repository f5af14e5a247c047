/*
 * Handles account tasks for the current tenant: it strips a set of characters from usernames,
 * turns a password into an uppercase hex SHA-256 digest, checks a digest against stored password
 * history, and builds and sends registration emails. Tenant, acting user and site domain come from
 * the shared request context and the data repository, so SendNewUserEmail relies on both being set
 * for the current request. IsPasswordReused compares hashes as exact strings, so the caller's hash
 * must use the same format as the stored entries.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Atlas.Application.Entities;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;

namespace Atlas.Application.Services
{

	using Atlas.Application.Models;

	using IAccountsService = Atlas.Application.Interfaces.IAccountsService;

	public class AccountsService : IAccountsService
    {
        private readonly IAtlasDataRepository _repository;
        private readonly IEmailService _emailService;
        private readonly RequestContext _requestContext;
        private readonly IUserService _userService;
        private readonly ILogger<AccountsService> _logger;
        
	    public AccountsService(IAtlasDataRepository repository, IEmailService emailService, RequestContext requestContext, IUserService userService
            , ILogger<AccountsService> logger)
	    {
		    _repository = repository;
		    _emailService = emailService;
		    _requestContext = requestContext;
		    _userService = userService;
            _logger = logger;
	    }

	    /// <summary>
	    /// Removes every occurrence of the characters &lt; &gt; % ; ' " and &amp;, so
	    /// "o'neil&lt;b&gt;" becomes "oneilb". If matching runs longer than 100 ms, Regex throws
	    /// RegexMatchTimeoutException instead of returning.
	    /// </summary>
	    public string SanitizeUsername(string strUsername)
        {
            string returnValue = Regex.Replace(strUsername, @"[<>%;'""&]", string.Empty, RegexOptions.None, TimeSpan.FromMilliseconds(100));
            return returnValue;
        }

        public string GetPasswordHash(string strPassword)
        {
            // Compute the hash value from the given data.
            using var sha256HashAlgo = SHA256.Create();
            byte[] data = sha256HashAlgo.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strPassword));

            // Process: Format the hash value as a hexadecimal string.
            var s = new System.Text.StringBuilder();
            // Each byte becomes two uppercase hex digits, so the 32-byte digest gives a
            // 64-character string; byte 0x0A, for example, gives "0A".
            foreach (var algoByte in data)
            {
                s.Append(algoByte.ToString("X2"));
            }

            var result = s.ToString();

            return result;
        }

        public async Task<bool> IsPasswordReused(string? strUserId, string? strSanitizedUserName, string? hash)
        {
            // Both the user id and the exact hash string must match. A single matching history row
            // counts as reuse, and the row is only tested for existence, so no tracking is needed.
            var passwordHistory = await _repository
                .GetDbContext()
                .PasswordHistories
                .AsNoTracking()
                .Where(x => x.UserId == strUserId && x.PasswordHash == hash)
                .FirstOrDefaultAsync();

            if (passwordHistory != null)
            {
                _logger.LogError(strSanitizedUserName + " attempted to reuse an old password.");
                return true;
            }

            return false;
        }

       

        public async Task SendNewUserEmail(Registration newUser, string userId)
	    {
	        try
	        {
                // Only the two tenant fields used below are projected. If no tenant matches the
                // request's TenantId, the result is null.
                var tenant = await _repository.GetDbContext().Tenants.AsNoTracking().Where(t => t.Id == _requestContext.TenantId)
                    .Select(t => new
                    {
                        DisablePasswordDistribution = t.DisablePasswordDistribution,
                        ReplyEmail = t.ReplyEmail

                    }).FirstOrDefaultAsync();


                
                // The Domain of the first Config row becomes the prefix of the confirmation link.
                var config = await _repository.GetDbContext().Config
                    .AsNoTracking()
                    .Select(c => new
                    {
                        c.Domain
                    }).FirstOrDefaultAsync();

                // The acting user is looked up by the request's UserId and is copied on both
                // emails.
                var user = await _userService.GetUserById(_requestContext.UserId);

				var returnValue = new StringBuilder();
				returnValue.Append($"Your new user account has been registered within RenlaRen.  Please confirm your account at the link below." +
					$"<br/><br/>User Name: {newUser.UserName}<br/>");

	            // When distribution is disabled, the first email tells the recipient to get the
	            // password from an administrator instead of including it.
	            if (tenant.DisablePasswordDistribution)
	            {
					returnValue.Append($"Temporary Password: Please contact your system administrator to obtain a temporary password.  Password distribution is disabled by security policy for your RenlaRen instance.</code><br/><br/>");
	            }

				returnValue.Append($"Please confirm your account at the link below.<br/><br/>");
	            // The link is built as Domain/confirmation/userId, so domain "d" and id "42" give
	            // d/confirmation/42.
	            returnValue.Append($"<a href=\"{config.Domain}/confirmation/{userId}\"><h1>Confirm Account</h1></a>");

                EmailCreateModel emailModel = new EmailCreateModel
                {
                    To = newUser.Email,
                    From = tenant.ReplyEmail,
                    CC = user.Email,
                    Subject = "New RenlaRen User Registration - " + newUser.UserName,
                    EmailSenderId = _requestContext.UserId,
                    Body = returnValue.ToString()
                };

	            await _emailService.Send(emailModel, _requestContext.UserName);

	            // Otherwise a second, separate email carries the temporary password, so the
	            // confirmation link and the password never share a message.
	            if (!tenant.DisablePasswordDistribution)
	            {
		            returnValue = new StringBuilder();
		            returnValue.Append($"Your new user account has been registered within RenlaRen.  Please use the temporary login below to access RenlaRen.<br/><br/>");
		            returnValue.Append($"Temporary login: <code>{newUser.Password}</code><br/><br/>");

		            var passwordEmailModel = new EmailCreateModel
		            {
			            To = newUser.Email,
			            From = tenant.ReplyEmail,
			            CC = user.Email,
			            Subject = "New RenlaRen User Confirmation",
			            EmailSenderId = _requestContext.UserId,
			            Body = returnValue.ToString()
		            };

		            await _emailService.Send(passwordEmailModel, _requestContext.UserName);
	            }
	        }
	        catch (Exception ex)
	        {
				// A failure in either lookup or either send is rethrown as a plain Exception that
				// carries only the original message. If the first email was already sent, it stays
				// sent.
				throw new Exception("Error sending new user email: " + ex.Message);
	        }
	    }
    }
}
