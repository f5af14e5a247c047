/*
 * Builds per-user Entity Framework queries that limit which supply chains, LDAP users and tasks
 * the current identity may see. GetAllowedSuppliersAsync decides the visible supply chains, and
 * the other two methods reuse its query both for a count and as a subquery. The results are
 * returned as unexecuted queries, so the filtering runs in the database when the caller enumerates
 * them.
 */
using atlas.Models;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Net.Http.Headers;

using static System.Net.Mime.MediaTypeNames;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<SupplyChain>> GetAllowedSuppliersAsync(Atlas.ServiceContracts.IUserService userSvc, ATLASDbContext context, System.Security.Principal.IIdentity? identity)
        {
            var strUser = identity.Name;
            var atlasUser = await userSvc.GetUserByUsernameAsync(strUser);


            var roles = await userSvc.GetUserRolesAsync(atlasUser.UserId) as List<atlas_thresholds_roles_users>;
            var userRoles = roles.Select(r => r.RoleId).ToList();
            var isAdmin = userRoles.Any(r => r == 1); // atlas_thresholds_roles.id


            // Admins see only supply chains that appear as a child node in some relationship, so a
            // chain with no parent is left out even for them.
            if (isAdmin)
            { // display all child SCs
                var allScs = context.supply_chain_nodes_relationships
                    .Include(sc => sc.ChildNode);

                // allScs is left as a query, so this filter runs as a subquery in the database.
                return context.supply_chains
                    .Where(sc => allScs.Any(csc => csc.ChildNodeId == sc.Id));
            }

            // Non-admins see only chains whose Supplier exactly equals the identity name.
            return context.supply_chains
                .Where(sc => sc.Supplier == strUser);
        }

        public static async Task<IQueryable<Ldap>> GetAllowedUsersAsync(ATLASDbContext context, Atlas.ServiceContracts.IUserService userSvc, System.Security.Principal.IIdentity? identity)
        {
            var strUser = identity.Name;
            var intAllNodeCount = await context.networkanomaly_items_Nodes.CountAsync();

            // The user name is compared after dropping any prefix up to a backslash, so
            // "DOMAIN\name" matches "name"; with no backslash IndexOf gives -1 and Substring(0)
            // keeps the whole name.
            var atlRoleIsAdmin = await context.atlas_thresholds_roles_users
                .Where(ru => ru.UserId == context.atlasUsers.Where(u => u.UserName.Substring(u.UserName.IndexOf('\\') + 1) == strUser).Select(au => au.UserId).FirstOrDefault() && ru.RoleId == 1)
                .CountAsync();

            var intAllowedSCs = await GetAllowedSuppliersAsync(userSvc, context, identity);
            var intAllowedSCCount = await intAllowedSCs.CountAsync();
            // Full access is also granted when the allowed chain count is nonzero and equals the
            // total node count; for example, 40 allowed chains out of 40 nodes returns every row.
            if (atlRoleIsAdmin > 0 || (intAllowedSCCount > 0 && intAllowedSCCount == intAllNodeCount))
            { // display all child SCs
                return context.ldap;
            }

            // Otherwise only the LDAP users who are suppliers of the allowed chains are kept.
            var ldapIds = intAllowedSCs.Select(l => l.SupplierLdapId);
            return context.ldap
                .Where(l => ldapIds.Contains(l.UserId));
        }

        /// <summary>
        /// The admin check uses strUser, while the supplier query inside uses identity.Name.
        /// </summary>
        public static async Task<IQueryable<tasks>> GetAllowedTasksAsync(ATLASDbContext context, Atlas.ServiceContracts.IUserService userSvc, System.Security.Principal.IIdentity? identity, string strUser, CancellationToken cancellationToken)
        {
            var intAllNodeCount = await context.networkanomaly_items_Nodes.CountAsync(cancellationToken);

            var atlRoleIsAdmin = await context.atlas_thresholds_roles_users
                .Where(ru => ru.UserId == context.atlasUsers.Where(u => u.UserName.Substring(u.UserName.IndexOf('\\') + 1) == strUser).Select(au => au.UserId).FirstOrDefault() && ru.RoleId == 1)
                .CountAsync(cancellationToken);

            var intAllowedSCs = await GetAllowedSuppliersAsync(userSvc, context, identity);
            var intAllowedSCCount = await intAllowedSCs.CountAsync(cancellationToken);
            if (atlRoleIsAdmin > 0 || (intAllowedSCCount > 0 && intAllowedSCCount == intAllNodeCount))
            { // display all child SCs
                return context.tasks;
            }

            // Keeps tasks whose supply chain id is among the allowed chain ids, which is run as a
            // subquery.
            return context.tasks
                .Where(t => intAllowedSCs.Select(a => a.Id).Contains((int)t.SupplyChainId));
        }
    }
}
