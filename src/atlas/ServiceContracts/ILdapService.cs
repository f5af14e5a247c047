/*
 * LDAP directory access: authenticates a user, synchronizes tenants, reads a tenant by id, and
 * lists or synchronizes a tenant's members. GetLdapMembers is synchronous and returns an untyped
 * object, yet still accepts a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;

namespace Atlas.ServiceContracts;

public interface ILdapService
{
    Task<ldapUser> Login(string userName, string password, CancellationToken cancellationToken = default);
    Task<List<tenants>> SyncLdapTenants(CancellationToken cancellationToken = default);
    Task<tenants> GetTenantDetailsById(int tenantId, CancellationToken cancellationToken = default);
    object GetLdapMembers(tenants tenant, CancellationToken cancellationToken = default);
    Task<object> AdSync(tenants tenant, CancellationToken cancellationToken = default);
}
