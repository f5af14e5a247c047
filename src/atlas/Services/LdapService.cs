/*
 * Mirrors user accounts from each tenant's LDAP directory into the application's user table and
 * checks passwords against that directory. Every directory operation opens a connection through
 * GetConnection, runs a subtree search with the tenant's filter, and turns each returned entry
 * into an ldapUser using the attribute names held in the instance fields. SyncLdapTenants runs
 * AdSync at most once per 30 minutes per tenant. AdSync writes changes: it updates existing users,
 * adds new ones and deactivates missing ones. GetLdapMembers works out the same sets without
 * saving anything. Login finds the user's entry by escaped username, then checks the password with
 * a second bind as that entry's DN. GetLdapMembers and AdSync overwrite the attribute-name fields
 * at their start, and UpdateLdapUser reads them later, so calls on one instance share that state.
 */
using Atlas.ServiceContracts;
using Novell.Directory.Ldap;
using Microsoft.AspNetCore.Identity;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Atlas.Launcher;
using atlas.Helpers;

namespace atlas.Services
{
    public class LdapService : ILdapService
    {
        private readonly ATLASDbContext _atlasDbContext;
        private readonly UserManager<atlasUser> _userManager;
        private readonly IUserService _userService;
        private readonly ILogger<LdapService> _logger;
        /// <summary>
        /// Passed to Encryptor so the tenant's stored bind password can be decrypted just before
        /// binding.
        /// </summary>
        private readonly IOptions<CoreSettings> _coreSettings;

        /// <summary>
        /// Directory attribute names for the tenant currently being processed. An empty string
        /// means the tenant has not mapped that attribute, and UpdateLdapUser relies on that when
        /// deciding whether to overwrite job title and phone fields.
        /// </summary>
        private string _usernameAttribute = "";
        private string _firstNameAttribute = "";
        private string _lastNameAttribute = "";
        private string _emailAttribute = "";
        private string _jobTitleAttribute = "";
        private string _workPhoneAttribute = "";
        private string _mobilePhoneAttribute = "";
        /// <summary>
        /// The "*" wildcard asks the server for all user attributes of each entry, so any attribute
        /// name a tenant configures can be read from the results.
        /// </summary>
        private readonly string[] _attributes = { "*" };

        #region Constructor
        public LdapService(ATLASDbContext atlasDbContext, IUserService userService, UserManager<atlasUser> userManager, ILogger<LdapService> logger, IOptions<CoreSettings> coreSettings)
        {
            _atlasDbContext = atlasDbContext;
            _userService = userService;
            _userManager = userManager;
            _logger = logger;
            _coreSettings = coreSettings;
        }
        #endregion

        #region Connect to Server
        /// <summary>
        /// Binds as the tenant's service account, not as an end user. SSL is set in the initializer
        /// so it is already in place when Connect runs. Connect or bind failures throw, and each
        /// caller catches them in its own try block and disposes the connection with using.
        /// </summary>
        private ILdapConnection GetConnection(tenants t)
        {
            var connection = new LdapConnection {
                SecureSocketLayer = t.ldapSSL
            };
            var encryptor = new Encryptor(_coreSettings.Value);
            connection.Connect(t.ldapServer, t.ldapPort);
            connection.Bind(t.ldapUsername, encryptor.Decrypt(t.ldapPassword));
            return connection;
        }
        #endregion Connect to server


        #region Sync LDAP
        public async Task<List<tenants>> SyncLdapTenants(CancellationToken cancellationToken = default)
        {
            // Only tenants with sync enabled are loaded, and all of them are returned, including
            // tenants skipped this round.
            List<tenants> results = await _atlasDbContext.Tenants.Where(t => t.ldapSyncEnable == true).ToListAsync(cancellationToken);
            foreach (var t in results)
            {
                // Throttle check. For example, if the last sync was at 10:00 UTC, a call at 10:29
                // skips the tenant and a call at 10:31 syncs it.
                if (t.ldapLastSync.AddMinutes(30) < DateTime.UtcNow)
                {
                    // The new timestamp is saved before AdSync runs. If AdSync throws, the tenant
                    // still counts as synced for the next 30 minutes, and the exception ends the
                    // loop for the remaining tenants.
                    t.ldapLastSync = DateTime.UtcNow;
                    _atlasDbContext.Tenants.Update(t);
                    await _atlasDbContext.SaveChangesAsync(cancellationToken);
                    await AdSync(t);
                }
            }
            return results;
        }
        #endregion Sync LDAP

        #region Get LDAP Members
        /// <summary>
        /// Computes what AdSync would change, without writing anything. It returns an anonymous
        /// object with the new, all and removed members plus ldapResults. It returns null when the
        /// tenant has no filter or the directory call fails.
        /// </summary>
        public object? GetLdapMembers(tenants tenant, CancellationToken cancellationToken = default)
        {
            // Get the current list of active user groups from DB
            var newLdapGroupMembers = new List<ldapUser>();
            var allLdapGroupMembers = new List<ldapUser>();
            var removedLdapGroupMembers = new List<atlasUser>();
            List<string> ldapUsernames = new List<string>();
            List<string> ldapResults = new List<string>();

            // The username attribute falls back to sAMAccountName. Every other mapping falls back
            // to an empty string.
            _usernameAttribute = tenant.ldapSearchProperty ?? "sAMAccountName";
            _firstNameAttribute = tenant.ldapFirstNameAttribute ?? "";
            _lastNameAttribute = tenant.ldapLastNameAttribute ?? "";
            _emailAttribute = tenant.ldapEmailAttribute ?? "";
            _jobTitleAttribute = tenant.ldapJobTitleAttribute ?? "";
            _workPhoneAttribute = tenant.ldapWorkPhoneAttribute ?? "";
            _mobilePhoneAttribute = tenant.ldapMobilePhoneAttribute ?? "";

            // Snapshot of activated, directory-sourced users in this tenant. It is compared later
            // against the search results to find who has left the directory.
            var tenantLdapUsers = _atlasDbContext.AtlasUser.Where(u => u.TenantId == tenant.Id)
                .Where(u => u.ldapUser).Where(u => u.Activated == true).ToList();

            // Now get a list of usernames from the ldap provider
            string ldapFilter = "";
            // ########## build ldap search filter ########## ///
            if (string.IsNullOrEmpty(tenant.ldapFilter))
            {
                _logger.LogError($"ERROR: No LDAP filter provided.");
                return null;
            }
            else
            {
                // The tenant filter is used exactly as stored. Unlike Login, no username clause is
                // added, so the search returns every entry the filter matches.
                ldapFilter = tenant.ldapFilter;
            }

            try
            {
                using var ldapConnection = GetConnection(tenant);
                var search = ldapConnection.Search(
                    tenant.ldapSearchBase,
                    LdapConnection.SearchScopeSub,
                    ldapFilter,
                    _attributes,
                    false);

                // Counts entries only so that the first entry's full attribute set is captured in
                // ldapResults. That gives a sample of the attribute names the server actually
                // returns.
                int messageCount = 0;
                // getResponse yields null when the search is finished, which ends the loop.
                // Messages that are not entries fail the type check below and are skipped.
                while (search.getResponse() is { } message)
                {
                    if (message is LdapSearchResult searchResult)
                    {
                        LdapAttributeSet attributeSet = searchResult.Entry.getAttributeSet();

                        if (messageCount == 0)
                        {
                            ldapResults.Add($"{attributeSet}");
                        }
                        messageCount++;

                        var ldapUser = new ldapUser
                        {
                            UserName = attributeSet.getAttribute(_usernameAttribute)?.StringValue ?? "",
                            FirstName = attributeSet.getAttribute(_firstNameAttribute)?.StringValue ?? "",
                            LastName = attributeSet.getAttribute(_lastNameAttribute)?.StringValue ?? "",
                            Email = attributeSet.getAttribute(_emailAttribute)?.StringValue ?? "",
                            JobTitle = attributeSet.getAttribute(_jobTitleAttribute)?.StringValue ?? "",
                            WorkPhone = attributeSet.getAttribute(_workPhoneAttribute)?.StringValue ?? "",
                            MobilePhone = attributeSet.getAttribute(_mobilePhoneAttribute)?.StringValue ?? "",
                            TenantId = tenant.Id
                        };
                        allLdapGroupMembers.Add(ldapUser);
                        // Here "new" means no activated user with this username in the tenant.
                        // AdSync counts users whatever their activation, so a deactivated user
                        // still in the directory shows as new in this preview but is reactivated
                        // by AdSync.
                        var results = _atlasDbContext.AtlasUser
                        .Where(x => x.TenantId == tenant.Id)
                        .Where(x => x.UserName == ldapUser.UserName).Count(x => x.Activated == true);

                        if (results == 0)
                        {
                            newLdapGroupMembers.Add(ldapUser);
                        }
                    }
                }
            }
            catch (Exception ldapException)
            {
                // Both the message and the inner exception are logged. The method then returns
                // null rather than rethrowing, unlike AdSync.
                _logger.LogError($">>> LdapService.GetMembers() err message: {ldapException.Message}");
                _logger.LogError($">>> LdapService.GetMembers() err message: {ldapException.InnerException}");
                return null;
            }

            // Entries without the username attribute contribute an empty string to this list.
            foreach (var ldapUser in allLdapGroupMembers)
            {
                ldapUsernames.Add(ldapUser.UserName);
            }

            // Any user who is active locally but whose username is absent from the directory
            // results is reported as removed. Contains scans the list, so the cost grows with
            // local users times directory entries.
            foreach (var user in tenantLdapUsers)
            {
                if (!ldapUsernames.Contains(user.UserName!))
                {
                    removedLdapGroupMembers.Add(user);
                }
            }
            return new { newLdapGroupMembers, allLdapGroupMembers, removedLdapGroupMembers, ldapResults };
        }
        #endregion Get LDAP Members

        #region AD Sync
        /// <summary>
        /// Applies the directory state to the database. It returns null when no filter is set, and
        /// otherwise returns the new and all-member lists. The attribute fields set below must be
        /// in place before UpdateLdapUser runs during the loop.
        /// </summary>
        public async Task<object?> AdSync(tenants tenant, CancellationToken cancellationToken = default)
        {
            // Get the current list of active user groups from DB
            var newLdapGroupMembers = new List<ldapUser>();
            var allLdapGroupMembers = new List<ldapUser>();
            var removedLdapGroupMembers = new List<atlasUser>();
            List<string> ldapUsernames = new List<string>();

            _usernameAttribute = tenant.ldapSearchProperty ?? "sAMAccountName";
            _firstNameAttribute = tenant.ldapFirstNameAttribute ?? "";
            _lastNameAttribute = tenant.ldapLastNameAttribute ?? "";
            _emailAttribute = tenant.ldapEmailAttribute ?? "";
            _jobTitleAttribute = tenant.ldapJobTitleAttribute ?? "";
            _workPhoneAttribute = tenant.ldapWorkPhoneAttribute ?? "";
            _mobilePhoneAttribute = tenant.ldapMobilePhoneAttribute ?? "";

            var tenantLdapUsers = _atlasDbContext.AtlasUser.Where(u => u.TenantId == tenant.Id)
                .Where(u => u.ldapUser).Where(u => u.Activated == true).ToList();

            // Now get a list of usernames from the ldap provider
            string ldapFilter = "";

            // ########## build ldap search filter ########## ///
            if (string.IsNullOrEmpty(tenant.ldapFilter))
            {
                _logger.LogError($"ERROR: No LDAP filter provided.");
                return null;
            }
            else
            {
                ldapFilter = tenant.ldapFilter;
            }

            try
            {
                using var ldapConnection = GetConnection(tenant);
                var search = ldapConnection.Search(
                tenant.ldapSearchBase,
                    LdapConnection.SearchScopeSub,
                    ldapFilter,
                    _attributes,
                    false);

                while (search.getResponse() is { } message)
                {
                    if (message is LdapSearchResult searchResult)
                    {
                        LdapAttributeSet attributeSet = searchResult.Entry.getAttributeSet();

                        var ldapUser = new ldapUser
                        {
                            UserName = attributeSet.getAttribute(_usernameAttribute)?.StringValue ?? "",
                            FirstName = attributeSet.getAttribute(_firstNameAttribute)?.StringValue ?? "",
                            LastName = attributeSet.getAttribute(_lastNameAttribute)?.StringValue ?? "",
                            Email = attributeSet.getAttribute(_emailAttribute)?.StringValue ?? "",
                            JobTitle = attributeSet.getAttribute(_jobTitleAttribute)?.StringValue ?? "",
                            WorkPhone = attributeSet.getAttribute(_workPhoneAttribute)?.StringValue ?? "",
                            MobilePhone = attributeSet.getAttribute(_mobilePhoneAttribute)?.StringValue ?? "",
                            TenantId = tenant.Id
                        };
                        allLdapGroupMembers.Add(ldapUser);
                        // Counts any user in the tenant with this username, activated or not. A
                        // previously deactivated account therefore takes the update path, which
                        // reactivates it.
                        var results = _atlasDbContext.AtlasUser
                        .Where(x => x.TenantId == tenant.Id)
                        .Count(x => x.UserName == ldapUser.UserName);

                        if (results == 0) { newLdapGroupMembers.Add(ldapUser); }
                        else
                        {
                            // Existing users are updated and saved while the search is still being
                            // read. New users are held back until the search has completed.
                            var rst = await UpdateLdapUser(ldapUser);
                            if (!rst)
                            {
                                _logger.LogError($"Failed to update user: {ldapUser.UserName}");
                            }
                        }
                    }
                }
            }
            catch (Exception ldapException)
            {
                _logger.LogError($">>> LdapService.ADSync() err message: {ldapException.Message}");
                _logger.LogError($">>> LdapService.ADSync() err message: {ldapException.InnerException}");
                // The caller receives a new Exception carrying only the message text. The original
                // inner exception appears only in the log lines above.
                throw new Exception(ldapException.Message);
            }

            // Now add the missing users
            foreach (var user in newLdapGroupMembers)
            {
                var rst = SaveLdapUser(user);
                if (!rst)
                {
                    _logger.LogError($"Failed to add user: {user.UserName}");
                }
            }

            foreach (var ldapUser in allLdapGroupMembers)
            {
                ldapUsernames.Add(ldapUser.UserName);
            }

            // Only users who were activated and directory-sourced when the snapshot was taken can
            // be deactivated. Users added in this run are not in that snapshot.
            foreach (var user in tenantLdapUsers)
            {
                if (!ldapUsernames.Contains(user.UserName!))
                {
                    removedLdapGroupMembers.Add(user);
                    var result = DeactivateUser(user);
                    if (!result)
                    {
                        _logger.LogError($"Failed to deactivate user: {user.UserName}");
                    }
                }
            }

            return new { newLdapGroupMembers, allLdapGroupMembers };
        }  // end LdapSync
        #endregion AD Sync

        #region Login
        /// <summary>
        /// Returns null for an unknown tenant, unknown user, deactivated account or missing filter.
        /// It also returns null when the search finds no entry. Otherwise it returns the user with
        /// Authenticated reflecting the password bind. Search failures are rethrown as a plain
        /// Exception.
        /// </summary>
        public async Task<ldapUser?> Login(string userName, string password, CancellationToken cancellationToken)
        {
            ldapUser? user = null;
            string? distinguishedName = null;
            string ldapFilter = "";
            // The account must already exist and be activated locally, so a directory user who has
            // not been synced yet cannot log in.
            var tenant = await _userService.GetTenantDetailsByUserName(userName, cancellationToken);
            var atlasUser = await _userService.GetUserByUserName(userName, cancellationToken);
            
            if (tenant == null)
            {
                _logger.LogError($"No user tenant found for: {userName}");
                return null;
            }
            if (atlasUser == null)
            {
                _logger.LogError($"Username does not exist in RenlaRen: {userName}");
                return null;
            }
            if (!atlasUser.Activated)
            {
                _logger.LogError($"This account is de-activated, unable to login user: {userName}");
                return null;
            }

            // Name of the directory attribute that the typed username is matched against.
            string username = tenant.ldapSearchProperty ?? "sAMAccountName";
            
            // ########## build ldap search filter ########## ///

            if (string.IsNullOrEmpty(tenant.ldapFilter))
            {
                _logger.LogError($"ERROR: No LDAP filter provided.");
                return null;
            }
            else
            {
                ldapFilter = tenant.ldapFilter;
                _logger.LogWarning($"LDAP Filter: {tenant.ldapFilter}");
                // Escaping keeps characters such as * or ( in the typed name from changing the
                // structure of the filter.
                string escapedUserName = EscapeLdapFilterValue(userName);
                // Example: filter "(&(objectClass=user))", attribute sAMAccountName and user
                // "user1" give "(&(&(objectClass=user))(sAMAccountName=user1))". A filter not
                // starting with "(&" is replaced by an objectClass=person clause instead of being
                // combined.
                if (ldapFilter.StartsWith("(&"))
                {
                    ldapFilter = $@"(&{ldapFilter}({username}={escapedUserName}))";
                }
                else
                {
                    ldapFilter = $@"(&(objectClass=person)({username}={escapedUserName}))";
                }
            }

            // ########## perform search and communicate errors back ########## ///

            try
            {
                using var ldapConnection = GetConnection(tenant);
                var search = ldapConnection.Search(
                    tenant.ldapSearchBase,
                    LdapConnection.SearchScopeSub,
                    ldapFilter,
                    _attributes,
                    false);
                _logger.LogWarning("Connecting to LDAP");

                // If several entries match, each one overwrites the previous, so the last entry's
                // DN and username are the ones used.
                while (search.getResponse() is { } message)
                {
                    if (message is LdapSearchResult searchResult)
                    {
                        _logger.LogWarning("Got a message back");
                        LdapAttributeSet attributeSet = searchResult.Entry.getAttributeSet();
                        distinguishedName = searchResult.Entry.DN;
                        user = SetUserFromAttributes(attributeSet, tenant);
                    }
                }
            }
            catch (Exception ldapException)
            {
                throw new Exception(ldapException.Message);
            }

            if (user != null)
            {
                // The password is checked by binding as the found DN. A wrong password gives
                // Authenticated false rather than an exception. Connection failures in
                // Authenticate are outside Login's try and reach the caller unchanged.
                bool authenticated = Authenticate(distinguishedName, password, tenant);
                if (authenticated)
                {
                    user.Authenticated = true;
                }
                else
                {
                    user.Authenticated = false;
                }

            }
            return user;
        }
        #endregion Login

        #region Escape LDAP Filter Value
        /// <summary>
        /// Replaces backslash, asterisk, parentheses and NUL with a backslash and two hex digits.
        /// For example, "a*b" becomes "a\2ab". Characters are processed one at a time and the
        /// output is never rescanned, so escaped backslashes are not escaped again. Null or empty
        /// input returns an empty string.
        /// </summary>
        private static string EscapeLdapFilterValue(string? value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (var c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    case '*': sb.Append(@"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    case '\0': sb.Append(@"\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
        #endregion Escape LDAP Filter Value

        #region Authenticate with Bind
        /// <summary>
        /// Uses a fresh connection without the service account, so the bind identity is the user
        /// being checked. Connect sits outside the try, so connection errors propagate; only bind
        /// failures become false.
        /// </summary>
        private bool Authenticate(string distinguishedName, string password, tenants t)
        {
            using var connection = new LdapConnection { SecureSocketLayer = t.ldapSSL };
            connection.Connect(t.ldapServer, t.ldapPort);

            try
            {
                // An empty password is refused before binding, because an LDAP simple bind with an
                // empty password can succeed as an unauthenticated bind without checking any
                // credentials.
                if (string.IsNullOrEmpty(password)) return false;
                connection.Bind(distinguishedName, password);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Authenticate with Bind
        
        #region Set User from Attributes
        /// <summary>
        /// Fills only UserName, read from the tenant's search property with the same sAMAccountName
        /// fallback used elsewhere.
        /// </summary>
        private ldapUser SetUserFromAttributes(LdapAttributeSet attributeSet, tenants tenant)
        {
            var user = new ldapUser()
            {
                UserName = attributeSet.getAttribute(tenant.ldapSearchProperty ?? "sAMAccountName")?.StringValue,
            };
            return user;
        }
        #endregion Set user from Attributes
        
        #region Get Tenant Details 
        public async Task<tenants?> GetTenantDetailsById(int tenantId, CancellationToken cancellationToken = default)
        {
            // The tenant is loaded without change tracking, so edits to it are saved only through
            // an explicit Update.
            tenants? tenant = await _atlasDbContext.Tenants.AsNoTracking().Where(t => t.Id == tenantId).FirstOrDefaultAsync(cancellationToken);
            return tenant;
        }
        #endregion Get Tenant Details

        #region Deactivate AD User
        /// <summary>
        /// Marks the account inactive and saves at once. The flag is set before the try, so it
        /// stays false on the in-memory entity even when saving fails and the method returns false.
        /// </summary>
        private bool DeactivateUser(atlasUser user)
        {
            user.Activated = false;
            try
            {
                _atlasDbContext.AtlasUser.Update(user);
                _atlasDbContext.SaveChanges();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion Deactivate AD User

        #region Update AD User
        private async Task<bool> UpdateLdapUser(ldapUser ldapUser)
        {
            // Matches on username only. SingleOrDefaultAsync throws if more than one row matches,
            // and because that happens outside the try below, the exception reaches AdSync's
            // catch.
            var aUser = await _atlasDbContext.AtlasUser.Where(user => user.UserName == ldapUser.UserName).SingleOrDefaultAsync();
            if (aUser == null) return false;
            // The normalized username and email are upper-cased copies, keeping them in step with
            // the values just copied from the directory.
            aUser.NormalizedUserName = ldapUser.UserName!.ToUpper();
            aUser.FirstName = ldapUser.FirstName;
            aUser.LastName = ldapUser.LastName;
            aUser.Email = ldapUser.Email;
            aUser.NormalizedEmail = ldapUser.Email!.ToUpper();
            // Updating also reactivates the account and marks it directory-sourced, which is how a
            // returning directory user regains access.
            aUser.Activated = true;
            aUser.ldapUser = true;
            // Optional fields are overwritten only when the tenant mapped the attribute. This
            // relies on the fields AdSync set earlier in the same call, so unmapped fields keep
            // their local values.
            if (_jobTitleAttribute != "")
            {
                aUser.JobTitle = ldapUser.JobTitle;
            }
            if (_workPhoneAttribute != "")
            {
                aUser.WorkPhone = ldapUser.WorkPhone;
            }
            if (_mobilePhoneAttribute != "")
            {
                aUser.MobilePhone = ldapUser.MobilePhone;
            }
            try
            {
                _atlasDbContext.AtlasUser.Update(aUser);
                _atlasDbContext.SaveChanges();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion Update AD User

        #region Save New AD User
        /// <summary>
        /// Creates an activated, directory-sourced account from the entry's values, with no
        /// password set. It returns false when the insert fails.
        /// </summary>
        private bool SaveLdapUser(ldapUser ldapUser)
        {
            var adUser = new atlasUser
            {
                UserName = ldapUser.UserName!,
                NormalizedUserName = ldapUser.UserName!.ToUpper(),
                FirstName = ldapUser.FirstName,
                LastName = ldapUser.LastName,
                Email = ldapUser.Email,
                NormalizedEmail = ldapUser.Email!.ToUpper(),
                TenantId = ldapUser.TenantId,
                JobTitle = ldapUser.JobTitle,
                WorkPhone = ldapUser.WorkPhone,
                MobilePhone = ldapUser.MobilePhone,
                Activated = true,
                ldapUser = true
            };
            try
            {
                _atlasDbContext.AtlasUser.Add(adUser);
                _atlasDbContext.SaveChanges();
            }
            catch (Exception)
            {
                // Detaching the failed entity keeps it from being sent again by the next
                // SaveChanges on this shared context, which would otherwise make every following
                // insert fail too.
                _atlasDbContext.Entry(adUser).State = EntityState.Detached;
                return false;
            }
            return true;
        }
        #endregion Save New AD User
    }
}
