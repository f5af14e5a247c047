/*
 * Returns the group permission entries attached to one policy in a given module and tenant,
 * limited to what the session user may see. One LINQ query joins policies, RBAC rows, activated
 * groups and optional group memberships, then returns distinct projected rows.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<List<RbacGroups>> GroupRbacsAsync(
            int intModuleId,
            int intParentId,
            int intTenantId,
            bool isAdmin,
            string strSessionUserId,
            ATLASDbContext context)
        {
            // The left join on group memberships keeps groups that have no members. A row passes
            // when the caller is an admin, created the policy, or is a member of that group, and
            // both the group and the RBAC row must belong to the tenant.
            var query = from model in context.Policies
                        join rbac in context.Rbac on model.Id equals rbac.ParentId
                        join groups in context.Groups on rbac.GroupsId equals groups.Id
                        join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into groupJoin
                        from userGroups in groupJoin.DefaultIfEmpty()
                        where
                            rbac.ModuleId == intModuleId &&
                            rbac.ParentId == intParentId &&
                            groups.Activated == true &&
                            groups.TenantsId == intTenantId &&
                            rbac.TenantsId == intTenantId &&
                            (isAdmin || model.CreatedById == strSessionUserId || userGroups.UserId == strSessionUserId)
                        select new RbacGroups
                        {
                            RbacId = rbac.Id,
                            GroupsId = groups.Id,
                            ModuleId = rbac.ModuleId,
                            ParentId = rbac.ParentId,
                            GroupName = groups.Name,
                            PermissionsType = rbac.PermissionsType
                        };

            // The projection drops the membership columns, so a group with three members gives
            // three identical rows for an admin caller; Distinct reduces them to one per RBAC
            // entry.
            return await query.Distinct().ToListAsync();
        }

    }
}
