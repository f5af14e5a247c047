/*
 * Answers user and tenant lookups using an Entity Framework context over the user, role, tenant
 * and questionnaire tables, together with an in-memory cache. Several lookups by user name first
 * read a shared list of UserTenantCache rows stored under the "User-Tenants" key. On a miss they
 * call RefreshUserTenantCache to rebuild that list from the database, then look again.
 * RefreshUserCache builds a separate list of view models for one tenant under a caller-chosen key,
 * and listing and counting go through GetUsers, whose query GetNonSpecificUsers and
 * GetNonServiceAccountUsers narrow by user name. Small helpers produce random keys, passwords and
 * access tokens.
 */
using Atlas.ResponseModels;
using atlas.Models;
using atlas.ViewModels;
using Atlas.ServiceContracts;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using AutoMapper;

namespace atlas.Services;

public class UserService : IUserService
{
    /// <summary>
    /// Holds the "User-Tenants" list written by RefreshUserTenantCache and the lists written by
    /// RefreshUserCache; entries set in this class expire one hour after being written.
    /// </summary>
    private readonly IMemoryCache _memoryCache;
    private readonly IMapper _mapper;
    private readonly ILogger<UserService> _logger;
    private readonly ATLASDbContext _atlasDbContext;

    public UserService(
        IMemoryCache memoryCache,
        IMapper mapper,
        ILogger<UserService> logger,
        ATLASDbContext atlasDbContext)
    {
        _memoryCache = memoryCache;
        _mapper = mapper;
        _logger = logger;
        _atlasDbContext = atlasDbContext;
    }

    /// <summary>
    /// Generates a random secret key of the specified length.
    /// </summary>
    /// <param name="length">Length of key (characters)</param>
    public string GenerateSecretKey(int length)
    {
        // Base64 turns n bytes into 4*ceil(n/3) characters, which is never fewer than n, so the
        // Substring can cut back to exactly length characters; for length 16, 16 random bytes give
        // 24 characters and the first 16 are returned.
        using var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
        var tokenData = new byte[length];
        rng.GetBytes(tokenData);

        string key = Convert.ToBase64String(tokenData).Substring(0, length);
        return key;
    }

    /// <summary>
    /// Gets the number of login-eligible users for admin dashboard
    /// </summary>
    public async Task<int> GetUserCount()
    {
        string cacheKey = "User-Tenants";

        // Refreshes the shared user-tenant cache as a side effect. The count itself comes straight
        // from the database through GetNonSpecificUsers with its defaults: every tenant, activated
        // users only, and no "admin" or names containing "service-account".
        await RefreshUserTenantCache(cacheKey, CancellationToken.None);

        var result = await GetNonSpecificUsers().CountAsync();

        return result;
    }

    public async Task<UserTenantCache?> GetUserInfoByUserName(string name, CancellationToken cancellationToken = default)
    {
        try
        {
            if (!string.IsNullOrEmpty(name))
            {
                // Lower-casing here and on each cached UserName makes the match case-insensitive,
                // so "JSmith" finds a cached "jsmith".
                name = name.ToLower();

                // First, check if cached data already exists
                if (_memoryCache.TryGetValue("User-Tenants", out List<UserTenantCache>? cachedUserTenants)
                    && cachedUserTenants != null)
                {

                    // Check cache for the user
                    var cachedUser = cachedUserTenants.SingleOrDefault(t => t.UserName != null && t.UserName.ToLower() == name);
                    // The SingleOrDefault above throws if two cached users share the name once
                    // lower-cased; that lands in the catch below, which logs and returns null.
                    if (cachedUser != null)
                    {
                        return cachedUser; // Return cached user if found
                    }
                }

                // If not in cache, refresh the cache
                await RefreshUserTenantCache("User-Tenants", cancellationToken);

                // Re-check the cache after refreshing
                _memoryCache.TryGetValue("User-Tenants", out List<UserTenantCache>? refreshedUserTenants);
                // If the refresh failed or found no users, any earlier list stays in place, or
                // there is none, so this second lookup can still miss and the method then returns
                // null.
                if (refreshedUserTenants != null)
                {
                    var refreshedUser = refreshedUserTenants.SingleOrDefault(t => t.UserName != null && t.UserName.ToLower() == name);
                    if (refreshedUser != null)
                    {
                        return refreshedUser; // Return newly cached user if found
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in UserSerivce.GetUserInfoByUserName");
        }

        return null;
    }


    /// <summary>
    /// Returns the tenant id for a user name, or 0 for an empty name or an unknown user. There is
    /// no catch here, so a duplicate name in the cache surfaces as an exception. A cached row whose
    /// TenantId is null counts as a miss and triggers a refresh.
    /// </summary>
    public async Task<int> GetUserTenantByUserName(string name, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(name))
        {
            return 0;
        }

        name = name.ToLower();

        // First, check if cached data already exists
        if (_memoryCache.TryGetValue("User-Tenants", out List<UserTenantCache>? cachedUserTenants)
            && cachedUserTenants != null)
        {

            // Check cache for the user
            var cachedUser = cachedUserTenants.SingleOrDefault(t => t.UserName != null && t.UserName.ToLower() == name);
            if (cachedUser != null && cachedUser.TenantId != null)
            {
                return (int)cachedUser.TenantId; // Return cached user if found
            }
        }

        // If not in cache, refresh the cache
        await RefreshUserTenantCache("User-Tenants", cancellationToken);

        // Re-check the cache after refreshing
        _memoryCache.TryGetValue("User-Tenants", out List<UserTenantCache>? refreshedUserTenants);
        if (refreshedUserTenants != null)
        {
            var refreshedUser = refreshedUserTenants.SingleOrDefault(t => t.UserName != null && t.UserName.ToLower() == name);
            if (refreshedUser != null && refreshedUser.TenantId != null)
            {
                return (int)refreshedUser.TenantId; // Return newly cached user if found
            }
        }

        // Used only after both cache checks miss: queries the user table directly with the
        // lower-cased name, so whether it matches mixed-case stored names depends on the
        // database's comparison rules.
        atlasUser? user = _atlasDbContext.AtlasUser
            .SingleOrDefault(x => x.UserName == name);

        if (user == null)
        {
            return 0;
        }

        return (int)user.TenantId!;
    }

    /// <summary>
    /// Only a ClaimsIdentity is inspected; any other identity type, or null, yields false. The role
    /// name must equal a role claim value exactly, because List.Contains uses ordinal string
    /// comparison.
    /// </summary>
    public bool IsUserInRole(System.Security.Principal.IIdentity identity, string roleName)
    {
        var claimsIdentity = identity as System.Security.Claims.ClaimsIdentity;
        var roles = claimsIdentity?.Claims.Where(c => c.Type == System.Security.Claims.ClaimTypes.Role).Select(c => c.Value).ToList();
        return roles?.Contains(roleName) ?? false;
    }

    /// <summary>
    /// Returns the user's Id from the cached list. An empty name gives an empty string, and so does
    /// a name still unknown after a refresh; there is no direct database fallback here.
    /// </summary>
    public async Task<string> GetUserIdByUserName(string name, CancellationToken cancellationToken)
    {
        string cacheKey = "User-Tenants";

        if (string.IsNullOrEmpty(name))
        {
            return string.Empty;
        }

        name = name.ToLower();

        // First, check if cached data already exists
        if (_memoryCache.TryGetValue(cacheKey, out List<UserTenantCache>? cachedUserTenants))
        {

            // Check cache for the user
            var cachedUser = cachedUserTenants.SingleOrDefault(t => t.UserName != null && t.UserName.ToLower() == name);
            if (cachedUser != null)
            {
                return cachedUser.Id; // Return cached user if found
            }
        }

        // If not in cache, refresh the cache and pull again
        await RefreshUserTenantCache(cacheKey, cancellationToken);
        _memoryCache.TryGetValue(cacheKey, out List<UserTenantCache>? refreshedCachedUserTenants);

        // Check cache for the user
        var refreshedCachedUser = refreshedCachedUserTenants?.SingleOrDefault(t => t.UserName != null && t.UserName.ToLower() == name);
        if (refreshedCachedUser != null)
        {
            return refreshedCachedUser.Id; // Return cached user if found
        }

        return string.Empty;
    }

    /// <summary>
    /// Creates at most one service account per tenant, named "service-account-" plus the tenant id.
    /// Calling it again for tenant 7 finds "service-account-7" and does nothing.
    /// </summary>
    public async Task CreateTenantServiceAccount(int tenantId, UserManager<atlasUser> userManager, CancellationToken cancellation = default)
    {

        try
        {
            var checkServiceAccountExists = _atlasDbContext
                .AtlasUser
                .SingleOrDefault(x => x.UserName == "service-account-" + tenantId);

            if (checkServiceAccountExists == null)
            {
                var user = new atlasUser
                {
                    UserName = "service-account-" + tenantId,
                    Email = "admin@admin.com",
                    FirstName = "sa",
                    LastName = "sa",
                    JobTitle = "Atlas Service Account Account",
                    Activated = true,
                    TenantId = tenantId,
                    DateCreated = DateTime.UtcNow
                };

                // Generate a secure random password (adjust the length as needed)
                byte[] randomBytes = new byte[20];
                System.Security.Cryptography.RandomNumberGenerator.Fill(randomBytes);
                // 20 random bytes encode to a 28-character Base64 string.
                var password = Convert.ToBase64String(randomBytes);  // Base64 encoded random password

                var result = await userManager.CreateAsync(user, password);
                if (result.Succeeded)
                {
                    // The Administrator role is added only when creation succeeded. A failed
                    // IdentityResult, for example from password rules, ends the method with
                    // neither an account nor a role and without an exception.
                    await userManager.AddToRoleAsync(user, "Administrator");
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "UserService.CreateTenantServiceAccount");
            // Errors are logged and then rethrown, so callers still see the failure.
            throw;
        }
    }

    /// <summary>
    /// Rebuilds the user-tenant list used by the lookups above. One query collects users holding
    /// the Administrator role; a second projects every user, activated or not, into UserTenantCache
    /// rows; IsAdmin is then set by matching Ids between the two. strCacheKey chooses where the
    /// list is stored, while the lookups in this class always pass and read "User-Tenants".
    /// </summary>
    public async Task<bool> RefreshUserTenantCache(string strCacheKey, CancellationToken cancellationToken)
    {
        try
        {
            var adminUsers = await _atlasDbContext
                .AtlasUser
                .AsNoTracking()
                .Join(
                    _atlasDbContext.UserRoles,
                    atlasUser => atlasUser.Id,
                    userRoles => userRoles.UserId,
                    (atlasUser, userRoles) => new { atlasUser, userRoles })
                .Join(
                    _atlasDbContext.Roles,
                    joined => joined.userRoles.RoleId,
                    roles => roles.Id,
                    (joined, roles) => new { joined.atlasUser, joined.userRoles, roles })
                .Where(joined => joined.roles.Name == "Administrator")
                .Select(joined => joined.atlasUser)
                .ToListAsync(cancellationToken);


            var resultTable = await _atlasDbContext
                .AtlasUser
                .AsNoTracking()
                .Select(u => new UserTenantCache
                {
                    Id = u.Id,
                    UserName = u.UserName,
                    Email = u.Email,
                    TenantId = u.TenantId
                })
                .ToListAsync(cancellationToken);

            // Map through and set if user is admin
            foreach (var user in resultTable)
            {
                // Linear search per user, so this step grows with the number of users times the
                // number of administrators.
                var adminUser = adminUsers.FirstOrDefault(x => x.Id == user.Id);
                user.IsAdmin = adminUser != null;
            }
            // Store the list in the cache with a single key
            if (resultTable != null && resultTable.Count > 0)
            {
                // An empty result is not cached, which leaves any previous list in place; the
                // method still returns true in that case.
                _memoryCache.Set(strCacheKey, resultTable, TimeSpan.FromHours(1));
            }

            return true;
        }
        catch (Exception ex)
        {
            // Any failure, including cancellation, is reported only as false; nothing is logged
            // and the cache keeps its old contents.
            return false;
        }
    }

    /// <summary>
    /// Caches under the given key the tenant's activated users, without "admin" or service
    /// accounts, sorted by last then first name and mapped to UserViewModel. It drops users whose
    /// only role is QuestionnaireUser. The database query runs before the try, so its failures
    /// reach the caller, while later failures are logged and return false.
    /// </summary>
    public async Task<bool> RefreshUserCache(string strCacheKey, int tenantId, CancellationToken cancellationToken)
    {
        List<atlasUser> resultTable =
            await GetNonSpecificUsers(tenantId)
            .Select(e => e)
            .OrderBy(x => x.LastName).ThenBy(x =>x.FirstName)
            .ToListAsync(cancellationToken);

        try
        {
            // Use AutoMapper to map to User View Models
            var mappedResult = _mapper.Map<List<UserViewModel>>(resultTable);

            // Filter out just the compass user
            var usersToReturn = new List<UserViewModel>();
            // If no QuestionnaireUser role exists, this id is null and every role differs from it,
            // so no user is dropped.
            var questionnaireUserId = _atlasDbContext.AtlasRole.AsNoTracking().SingleOrDefault(x => x.Name == "QuestionnaireUser")?.Id;
            foreach (var user in mappedResult)
            {
                // Runs one synchronous role query per user.
                var userRoles = _atlasDbContext.UserRoles.AsNoTracking().Where(x => x.UserId == user.Id).ToList();
                // A user with no roles is kept. A user with roles is kept when at least one is not
                // QuestionnaireUser: roles {QuestionnaireUser, Administrator} keep the user, and
                // {QuestionnaireUser} alone drops it.
                if (!userRoles.Any())
                {
                    // user without a role - add to cache
                    usersToReturn.Add(user);
                }
                else
                {
                    // we dont want compass users - check to see user isnt just a compass user
                    if (userRoles.Any(role => role.RoleId != questionnaireUserId))
                    {
                        if (!usersToReturn.Contains(user))
                        {
                            usersToReturn.Add(user);
                        }
                    }
                }
            }

            // Store the list in the cache with a single key
            _memoryCache.Set(strCacheKey, usersToReturn, TimeSpan.FromHours(1));

            // The list is cached even when empty, unlike in RefreshUserTenantCache.
            return true;
        }
        catch (Exception e)
        {
            _logger.LogError(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// Picks each character uniformly from a 64-character pool using
    /// RandomNumberGenerator.GetInt32. The pool holds all lowercase letters, the ten digits, twelve
    /// symbols and only the uppercase letters A to P. A length of zero or less returns an empty
    /// string.
    /// </summary>
    public string GeneratePassword(int pwdLength)
    {
        var pwd = new System.Text.StringBuilder();
        string characterPool = "abcdefghijklmnopqrstuvwxyz!@#$%^&*()-+ABCDEFGHIJKLMNOP1234567890";
        while (pwdLength-- > 0)
        {
            pwd.Append(characterPool[System.Security.Cryptography.RandomNumberGenerator.GetInt32(characterPool.Length)]);
        }
        return pwd.ToString();
    }

    /// <summary>
    /// Joins tenants to users and returns the first tenant of a user with exactly this name, or
    /// null when no user matches.
    /// </summary>
    public async Task<tenants> GetTenantDetailsByUserName(string name, CancellationToken cancellationToken)
    {
        return await _atlasDbContext.Tenants
            .AsNoTracking()
            .Join(
                _atlasDbContext.AtlasUser,
                x => x.Id,
                u => u.TenantId,
                (x, u) => new { x, u })
            .Where(h => h.u.UserName == name)
            .Select(h => h.x)
            .FirstOrDefaultAsync(cancellationToken);
    }

    /// <summary>
    /// Each invalid case throws ArgumentException: an id of 0, an id with no matching instance, or
    /// an instance without a tenant.
    /// </summary>
    public async Task<int> GetTenantDetailsByQuestionnaireInstanceId(int questionnaireInstanceId, CancellationToken cancellationToken = default)
    {

        if (questionnaireInstanceId == 0)
        {
            throw new ArgumentException("Questionnaire Instance Id cannot be 0");
        }


        var questionnaireInstance = await _atlasDbContext.QuestionnaireInstances
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == questionnaireInstanceId, cancellationToken);

        if (questionnaireInstance == null)
        {
            throw new ArgumentException("Questionnaire Instance not found");
        }

        if (questionnaireInstance.TenantsId == null)
        {
            throw new ArgumentException("Questionnaire Instance does not have a tenant");
        }
        return questionnaireInstance.TenantsId;
    }

    /// <summary>
    /// Exact-match lookups return the first row or null. The rows are untracked, so later changes
    /// to them are not saved by the context unless attached.
    /// </summary>
    public async Task<atlasUser?> GetUserByUserName(string name, CancellationToken cancellationToken)
    {
        return await _atlasDbContext
                    .AtlasUser
                    .AsNoTracking()
                    .Where(x => x.UserName == name)
                    .FirstOrDefaultAsync(cancellationToken);
    }
    public async Task<atlasUser?> GetUserById(string id, CancellationToken cancellationToken)
    {
        return await _atlasDbContext
                    .AtlasUser
                    .AsNoTracking()
                    .Where(x => x.Id == id)
                    .FirstOrDefaultAsync(cancellationToken);
    }

    public async Task<atlasUser?> GetUserByEmail(string email, CancellationToken cancellationToken)
    {
        return await _atlasDbContext
                    .AtlasUser
                    .AsNoTracking()
                    .Where(x => x.Email == email)
                    .FirstOrDefaultAsync( cancellationToken);
    }

    /// <summary>
    /// Only builds an activated, LDAP-flagged user in memory from the LDAP fields. Nothing is saved
    /// here, and the result is never null.
    /// </summary>
    public atlasUser? CreateUserFromLdap(ldapUser ldapUser)
    {

        var user = new atlasUser
        {
            UserName = ldapUser.UserName,
            FirstName = ldapUser.FirstName,
            LastName = ldapUser.LastName,
            Email = ldapUser.Email,
            TenantId = ldapUser.TenantId,
            JobTitle = ldapUser.JobTitle,
            Activated = true,
            ldapUser = true
        };
        return user;
    }

    public string GenerateAccessToken()
    {
        // new string[5] only sets the count. Five random numbers from 1000 to 9999, always four
        // digits, are joined with hyphens, for example "4821-1093-7750-2306-9912".
        string token = string.Join("-", new string[5].Select(x => System.Security.Cryptography.RandomNumberGenerator.GetInt32(1000, 10000).ToString("D4")));
        return token;
    }

    /// <summary>
    /// In-memory counterpart of GetNonSpecificUsers for cached rows. A null input gives null, rows
    /// with a null UserName are kept, and the filter runs lazily when the result is enumerated.
    /// </summary>
    public IEnumerable<UserTenantCache>? GetNonSpecificUsersForUserTenantCache(IEnumerable<UserTenantCache> userCache)
    {
        if (userCache == null)
        {
            return null;
        }

        return userCache.Where(e => (e.UserName == null || (e.UserName != "admin" && !e.UserName.Contains("service-account"))));
    }

    /// <summary>
    /// Same as GetNonSpecificUsers, but keeps the "admin" user; only names containing
    /// "service-account" are removed.
    /// </summary>
    public IQueryable<atlasUser> GetNonServiceAccountUsers(int tenantId = -1, IQueryable<atlasUser>? userQuery = null, bool activeOnly = true)
    {
        return GetUsers(tenantId, userQuery, activeOnly)
            .Where(u => u.UserName == null
                || !u.UserName.Contains("service-account"));
    }

    public IQueryable<atlasUser> GetNonSpecificUsers(int tenantId = -1, IQueryable<atlasUser>? userQuery = null, bool activeOnly = true)
    {
        return GetUsers(tenantId, userQuery, activeOnly)
            .Where(u => u.UserName == null
                || ((u.UserName != "admin" && !u.UserName.Contains("service-account"))));
    }

    /// <summary>
    /// Starts from the caller's query, or the whole user table, and adds filters. A tenantId above
    /// 0 restricts results to that tenant, while the default -1, or 0, means all tenants.
    /// activeOnly keeps only users whose Activated is true. The result is an unexecuted query for
    /// callers to extend.
    /// </summary>
    protected IQueryable<atlasUser> GetUsers(int tenantId = -1, IQueryable<atlasUser>? userQuery = null, bool activeOnly = true)
    {
        IQueryable<atlasUser>? users = userQuery;

        if (users == null)
        {
            users = _atlasDbContext.AtlasUser.AsQueryable();
        }

        if (tenantId > 0)
        {
            users = users.Where(u => u.TenantId == tenantId);
        }

        if (activeOnly)
        {
            users = users.Where(u => u.Activated == true);
        }

        return users;
    }

    public async Task<List<MonthlyTotalsResponseModel>?> GetLoginCountByMonth()
    {
        // Counts UserLogins rows from the past year by calendar month. Grouping by year as well
        // keeps the current month apart from the same month a year earlier; both rows then carry
        // the same Month number, since the year is not selected, and the older row comes first.
        var sql = @"
                        SELECT 
                            MONTH(LoginDate) AS Month,
                            COUNT(*) AS Total
                        FROM 
                            UserLogins
                        WHERE 
                            LoginDate >= DATEADD(YEAR, -1, GETDATE()) 
                        GROUP BY 
                            MONTH(LoginDate),
                            YEAR(LoginDate)
                        ORDER BY 
                            YEAR(LoginDate),
                            MONTH(LoginDate)
              ";

        var result = await _atlasDbContext.Database
            .SqlQueryRaw<MonthlyTotalsResponseModel>(sql)
            .ToListAsync();

        return result;
    }

    /// <summary>
    /// A null or empty list returns an empty list without querying. Otherwise Contains becomes an
    /// IN filter on Id, and ids with no matching user are simply absent from the result.
    /// </summary>
    public async Task<List<atlasUser>> GetMultipleUsersById(List<string> userIds, CancellationToken cancellationToken)
    {
        if (userIds == null || userIds.Count == 0)
        {
            return [];
        }

        try
        {
            var users = await _atlasDbContext
                                .AtlasUser
                                .AsNoTracking()
                                .Where(u => userIds.Contains(u.Id))
                                .ToListAsync(cancellationToken);

            return users;

        }
        catch (Exception ex)
        {
            // Failures are rethrown as a plain Exception whose message appends the original
            // message.
            throw new Exception("Failed to retrieve list of users. " + ex.Message);
        }
    }

}
