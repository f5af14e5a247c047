/*
 * Removes one supply-chain RBAC entry and returns the group permissions still visible for that
 * parent record. Both queries join supply-chain records to their RBAC rows, the RBAC rows to
 * active groups of the tenant, and left-join group memberships. The first query finds the row to
 * delete, and the second runs only after the save, so the deleted row cannot reappear in the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Any user may delete when isAdmin is true; otherwise only the creator of the supply-chain
        /// record may, and group membership does not grant deletion.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacGroup(this ATLASDbContext context, int intParentId, int intRbacId, int intTenantId, string strSessionUserId, bool isAdmin)
        {
            // The membership left join adds one row per member but no filter here uses it, so
            // FirstOrDefaultAsync just takes one copy of the matching RBAC row.
            var rbac = await context.SupplyChain.Join(context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
.Join(context.Groups,
    joined => joined.rbac.GroupsId,
    groups => groups.Id,
    (joined, groups) => new { joined.model, joined.rbac, groups })
.GroupJoin(context.UserGroups,
    joined => joined.groups.Id,
    userGroups => userGroups.GroupsId,
    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
.SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
.Where(joined =>
    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain) && // Specific Module
    joined.rbac.ParentId == intParentId && // Parent HTML
    joined.rbac.Id == intRbacId && // RBAC HTML
    joined.groups.Activated == true && // Active Groups
    joined.groups.TenantsId == intTenantId && // Specific Tenant
    joined.rbac.TenantsId == intTenantId &&
    (isAdmin || // If SuperAdmin / User
    joined.model.CreatedById == strSessionUserId)) // If created by user directly
 .Select(joined => joined.rbac).FirstOrDefaultAsync();

            // No match leaves the set unchanged; the save still runs and then has nothing to
            // write.
            if (rbac != null) context.Rbac.Remove(rbac);
            await context.SaveChangesAsync();

            // Membership now widens visibility, and a group with three members yields three
            // identical projections, which Distinct collapses to one.
            return await context.SupplyChain.Join(context.Rbac,
                model => model.Id,
                rbac => rbac.ParentId,
                (model, rbac) => new { model, rbac })
.Join(context.Groups,
    joined => joined.rbac.GroupsId,
    groups => groups.Id,
    (joined, groups) => new { joined.model, joined.rbac, groups })
.GroupJoin(context.UserGroups,
    joined => joined.groups.Id,
    userGroups => userGroups.GroupsId,
    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
.SelectMany(joined => joined.userGroups.DefaultIfEmpty(), (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })
.Where(joined =>
    joined.rbac.ModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain) && // Specific Module
    joined.rbac.ParentId == intParentId && // Parent HTML
    joined.groups.Activated == true && // Active Groups
    joined.groups.TenantsId == intTenantId && // Specific Tenant
    joined.rbac.TenantsId == intTenantId &&
    (isAdmin || // If SuperAdmin / User
    joined.model.CreatedById == strSessionUserId || // If created by user directly
    joined.userGroups.UserId == strSessionUserId)) // If created by group in which the user is added
.Select(joined => new RbacGroups()
{
    RbacId = joined.rbac.Id,
    GroupsId = joined.groups.Id,
    ModuleId = joined.rbac.ModuleId,
    ParentId = joined.rbac.ParentId,
    GroupName = joined.groups.Name,
    PermissionsType = joined.rbac.PermissionsType
}).Distinct().ToListAsync();
        }
    }
}
