using System.Security.Principal;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Identity;

namespace Atlas.ServiceContracts;

/// <summary>
/// User lookup, tenant resolution, caching and account generation.
/// </summary>
public interface IUserService
{
    string GenerateSecretKey(int length);
    /// <summary>
    /// Returns the tenant identifier only; GetTenantDetailsByUserName returns the full tenant row.
    /// </summary>
    Task<int> GetUserTenantByUserName(string name, CancellationToken cancellationToken = default);

    bool IsUserInRole(IIdentity identity, string roleName);

    Task<tenants> GetTenantDetailsByUserName(string name, CancellationToken cancellationToken = default);

    Task<int> GetTenantDetailsByQuestionnaireInstanceId(int questionnaireInstanceId, CancellationToken cancellationToken = default);

    Task<UserTenantCache> GetUserInfoByUserName(string name, CancellationToken cancellationToken = default);

    Task<atlasUser> GetUserByUserName(string name, CancellationToken cancellationToken = default);

    Task<string> GetUserIdByUserName(string name, CancellationToken cancellationToken = default);

    Task<atlasUser> GetUserById(string id, CancellationToken cancellationToken = default);

    Task<atlasUser> GetUserByEmail(string email, CancellationToken cancellationToken = default);

    /// <summary>
    /// Synchronous: builds a user object from directory data.
    /// </summary>
    atlasUser CreateUserFromLdap(ldapUser ldapUser);

    /// <summary>
    /// Refreshes user cache data.
    /// </summary>
    /// <param name="strCacheKey">User identifier.</param>
    /// <param name="tenantId">Tenant identifier.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>True if the cache was updated, false otherwise.</returns>
    Task<bool> RefreshUserCache(string strCacheKey, int tenantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Refreshes user-tenant cache data.
    /// </summary>
    /// <param name="strCacheKey">User identifier.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>True if the cache was updated, false otherwise.</returns>
    Task<bool> RefreshUserTenantCache(string strCacheKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Both password and secret key generators take the wanted length as their argument.
    /// </summary>
    string GeneratePassword(int pwdLength);

    /// <summary>
    /// The user manager is passed in by the caller, so the account is created through the caller's
    /// identity store.
    /// </summary>
    Task CreateTenantServiceAccount(int tenantId, UserManager<atlasUser> userManager,
        CancellationToken cancellation = default);

    /// <summary>
    /// Gets the count of LDAP Users
    /// </summary>
    /// <returns>Count of all LDAP Users</returns>
    Task<int> GetUserCount();

    /// <summary>
    /// Creates a new random token to be used to maintain a session
    /// </summary>
    /// <returns>A session token as a string</returns>
    string GenerateAccessToken();

    Task<List<MonthlyTotalsResponseModel>> GetLoginCountByMonth();

    /// <summary>
    /// Retrieves a queryable of users excluding service accounts (users created by the system like tenant_service_account).
    /// Filters out users with IsServiceAccount = true and usernames starting with "tenant_service_account".
    /// </summary>
    /// <param name="tenantId">Optional tenant ID to filter users by. Defaults to -1 (no tenant filter).</param>
    /// <param name="userQuery">Optional existing user query to filter from; otherwise uses base DbContext.</param>
    /// <param name="activeOnly">If true, restricts results to non-deleted, non-system, non-test, and non-service accounts. If false, returns all users including those that are deleted/system/test/service accounts.</param>
    /// <returns>Queryable of regular users.</returns>
    IQueryable<atlasUser> GetNonServiceAccountUsers(
        int tenantId = -1,
        IQueryable<atlasUser> userQuery = null,
        bool activeOnly = true);

    /// <summary>
    /// Returns a filtered list of users that are not service accounts or system users or test users.
    /// </summary>
    /// <param name="tenantId">Optional tenant ID to filter users by. Defaults to -1 (no tenant filter).</param>
    /// <param name="userQuery">Optional source query; if omitted the base DbContext users are used.</param>
    /// <param name="activeOnly">When true, restricts results to non-deleted, non-system, non-test, and non-service accounts. When false, returns all users including those that are deleted/system/test/service accounts.</param>
    /// <returns>IQueryable of atlas users limited to non-service-account accounts.</returns>
    IQueryable<atlasUser> GetNonSpecificUsers(
        int tenantId = -1,
        IQueryable<atlasUser> userQuery = null,
        bool activeOnly = true);

    /// <summary>
    /// In-memory counterpart for cached entries, so cache results can be filtered like the database
    /// query.
    /// </summary>
    IEnumerable<UserTenantCache> GetNonSpecificUsersForUserTenantCache(
        IEnumerable<UserTenantCache> userCache);

    /// <summary>
    /// Loads many users by identifier in one call.
    /// </summary>
    Task<List<atlasUser>> GetMultipleUsersById(List<string> userIds, CancellationToken cancellationToken = default);
}
