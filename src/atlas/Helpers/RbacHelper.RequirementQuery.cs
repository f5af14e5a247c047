/*
 * Builds a query of the requirements a user may see. Administrators get every requirement; anyone
 * else sees those that are public, that they created, or that an access row shares with an
 * activated group they belong to, where the module and all tenant ids match theirs.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<IQueryable<Requirement>> GetAccessableRequirementsAsync(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string strUser)
    {
        var model = context.Requirements.AsQueryable();

        // Administrators skip every filter, including the tenant checks.
        if (userSvc.IsUserInRole(identity, "Administrator")) return model;

        var moduleId = ModuleIdentification.GetModuleId(AtlasModules.Requirements);
        var tenantId = await userSvc.GetUserTenantByUserName(strUser);
        var user = await userSvc.GetUserByUserName(strUser);
        var strSessionUserId = user.Id;

        // The left joins keep requirements with no access rows, so the public-or-creator test can
        // still pass, and Distinct removes the repeats produced when several rows or groups match.
        model = (from m in model
                 join rbac in context.Rbac on m.Id equals rbac.ParentId into gj
                 from j in gj.DefaultIfEmpty()
                 join groups in context.Groups on j.GroupsId equals groups.Id into jgroups
                 from g in jgroups.DefaultIfEmpty()
                 join userGroups in context.UserGroups on g.Id equals userGroups.GroupsId into jUserGroups
                 from ug in jUserGroups.DefaultIfEmpty()
                 where
                     (m.IsPublic || m.CreatedById == strSessionUserId)
                     || (ug.UserId == strSessionUserId && j.ModuleId == moduleId && j.TenantsId == tenantId && g.TenantsId == tenantId && ug.TenantsId == tenantId && g.Activated == true)
                 select m
        ).Distinct().AsQueryable();

        return model;
    }

}
