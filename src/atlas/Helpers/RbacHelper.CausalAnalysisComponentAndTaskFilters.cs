/*
 * Builds per-user filtered queries over causal analyses, their components and the tasks under
 * those components. Each method starts from the full set and checks the causal-access permission.
 * If it is granted, the set is narrowed to the user's department unless the second permission is
 * also held. Without causal access, a row is kept when it belongs to the user's department, was
 * created by the user or lists the user as an analyst; for components and tasks, assignment to the
 * user also counts. The results are unexecuted queries, so the filters run only when the caller
 * enumerates them.
 */
using atlas.Models;
using Atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using System.Linq;
using System.Security.Claims;
using static atlas.Services.ConstantsService;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    /// <summary>
    /// The identity is cast to ClaimsIdentity for the permission checks, so any other IIdentity
    /// type throws InvalidCastException here.
    /// </summary>
    public static async Task<IQueryable<Models.CausalAnalysis>> FilteredCausal(ATLASDbContext context, Atlas.ServiceContracts.IUserService userSvc, System.Security.Principal.IIdentity identity, string strUser, bool onlyCurrentDept = false)
    {
        var results = context.CAllCausalAnalysis();
        bool haveAccess = await context.ContextHavePermission((ClaimsIdentity)identity, AtlasAction.actionCausalAccess);

        if (haveAccess)
        {
            bool isAtachaac = await context.ContextHavePermission((ClaimsIdentity)identity, AtlasAction.actionAtachaAccess);

            // When both permissions are held, no Where is added and every analysis is returned.
            // The same happens when the department lookup does not parse as an integer.
            if (!isAtachaac)
            {
                if (int.TryParse(await userSvc.CheckUserDepartment(strUser), out int iUserDeptId))
                {
                    results = results.Where(r => r.CausalDepartment == iUserDeptId);
                }
            }
        }
        else
        {
            // When the user cannot be found, the analyst id becomes "-1", so the analyst clause
            // matches only rows stored with that id.
            string analystId = userSvc.FindUserById(strUser) is atlasUser user ? user.Id : "-1";

            if (int.TryParse(await userSvc.CheckUserDepartment(strUser), out int iUserDeptId))
            {
                results = results.Where(r => r.CausalDepartment == iUserDeptId || r.CreatedBy == strUser || r.CausalAnalysts.Any(ra => ra.AnalystId == analystId));
            }
            else
            {
                // If the department does not parse, the department clause is dropped and only
                // creator or analyst matches remain.
                results = results.Where(r => r.CreatedBy == strUser || r.CausalAnalysts.Any(ra => ra.AnalystId == analystId));
            }
        }

        return results;
    }

    public static async Task<IQueryable<Models.Components>> FilteredTasks(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string strUser, bool onlyCurrentDept = false)
    {
        var results = context.CComponents();
        bool haveAccess = await context.ContextHavePermission((ClaimsIdentity)identity, AtlasAction.actionCausalAccess);
        // The identity name is used only to look up the assigned user inside the filters below.
        // This differs from FilteredTaskItems, which looks up by strUser.
        string email = identity.Name!;

        if (haveAccess)
        {
            bool isAtachaac = await context.ContextHavePermission((ClaimsIdentity)identity, AtlasAction.actionAtachaAccess);

            if (!isAtachaac)
            {
                if (int.TryParse(await userSvc.CheckUserDepartment(strUser), out int iUserDeptId))
                {
                    results = results.Where(r => r.CausalAnalysis.CausalDepartment == iUserDeptId);
                }
            }
        }
        else
        {
            string analystId = userSvc.FindUserById(strUser) is atlasUser user ? user.Id : "-1";

            if (int.TryParse(await userSvc.CheckUserDepartment(strUser), out int iUserDeptId))
            {
                // The creator match here uses the parent analysis's CreatedBy. The branch below
                // uses the component's own CreatedBy.
                results = results.Where(r => r.AssignedTo == context.GetAtlasUser(email).Id || r.CausalAnalysis.CreatedBy == strUser || r.CausalAnalysis.CausalDepartment == iUserDeptId || r.CausalAnalysis.CausalAnalysts.Any(ra => ra.AnalystId == analystId));
            }
            else
            {
                results = results.Where(r => r.AssignedTo == context.GetAtlasUser(email).Id || r.CreatedBy == strUser || r.CausalAnalysis.CausalAnalysts.Any(ra => ra.AnalystId == analystId));
            }
        }

        return results;
    }

    public static async Task<IQueryable<Models.Tasks>> FilteredTaskItems(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string strUser, bool onlyCurrentDept = false)
    {
        var results = context.CTasks();
        bool haveAccess = await context.ContextHavePermission((ClaimsIdentity)identity, AtlasAction.actionCausalAccess);

        if (haveAccess)
        {
            bool isAtachaac = await context.ContextHavePermission((ClaimsIdentity)identity, AtlasAction.actionAtachaAccess);

            if (!isAtachaac)
            {
                if (int.TryParse(await userSvc.CheckUserDepartment(strUser), out int iUserDeptId))
                {
                    // Tasks carry no department of their own, so every filter reaches through
                    // Component to the owning CausalAnalysis.
                    results = results.Where(r => r.Component.CausalAnalysis.CausalDepartment == iUserDeptId);
                }
            }
        }
        else
        {
            string analystId = userSvc.FindUserById(strUser) is atlasUser user ? user.Id : "-1";

            if (int.TryParse(await userSvc.CheckUserDepartment(strUser), out int iUserDeptId))
            {
                // Assignment and creator are taken from the parent component, not the task itself.
                results = results.Where(r => r.Component.AssignedTo == context.GetAtlasUser(strUser).Id || r.Component.CreatedBy == strUser || r.Component.CausalAnalysis.CausalDepartment == iUserDeptId || r.Component.CausalAnalysis.CausalAnalysts.Any(ra => ra.AnalystId == analystId));
            }
            else
            {
                results = results.Where(r => r.Component.AssignedTo == context.GetAtlasUser(strUser).Id || r.Component.CreatedBy == strUser || r.Component.CausalAnalysis.CausalAnalysts.Any(ra => ra.AnalystId == analystId));
            }
        }

        return results;
    }
}
