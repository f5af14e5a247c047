/*
 * Narrows a query of components to those the named user may see, returning it unexecuted so
 * callers can add to it. Administrators see everything; others see public components, ones they
 * created, or ones granted to this module through an activated group within their tenant.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<IQueryable<Components>> ApplyRbac(
        ATLASDbContext context,
        IUserService userSvc,
        System.Security.Principal.IIdentity? identity,
        string strUser
    )
    {
        IQueryable<Components> matchedComponents = context.Components.AsQueryable();

        // Administrators get the unfiltered query before any tenant or user lookup runs.
        if (userSvc.IsUserInRole(identity, "Administrator"))
            return matchedComponents;

        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Components);

        int tenantId;
        tenantId = await userSvc.GetUserTenantByUserName(strUser);

        var strSessionUserId = (await userSvc.GetUserByUserName(strUser)).Id;

        // These are left joins, so a component with no grant rows keeps null grant, group and
        // membership values and can pass only through the public or creator checks. A component
        // matched by several grants or memberships yields one row per match.
        matchedComponents =
            from model in matchedComponents
            join rbac in context.Rbac on model.Id equals rbac.ParentId into rbacGroup
            from rbac in rbacGroup.DefaultIfEmpty()
            join groups in context.Groups on rbac.GroupsId equals groups.Id into prevGroup
            from groups in prevGroup.DefaultIfEmpty()
            join userGroups in context.UserGroups on groups.Id equals userGroups.GroupsId into prevUG
            from userGroups in prevUG.DefaultIfEmpty()
            where
                // user has model public
                model.IsPublic ||
                // user created model
                model.CreatedById == strSessionUserId ||
                (
                    // user granted access to model
                    userGroups.UserId == strSessionUserId &&
                    rbac.ModuleId == moduleId &&
                    // in user's tenant
                    rbac.TenantsId == tenantId &&
                    // in user's groups
                    groups.TenantsId == tenantId &&
                    //in user's user groups
                    userGroups.TenantsId == tenantId &&
                    groups.Activated == true
                )
            select model;

        // Distinct collapses the repeated rows from multiple matches so each component appears
        // once.
        return matchedComponents.Distinct().AsQueryable();
    }
}
