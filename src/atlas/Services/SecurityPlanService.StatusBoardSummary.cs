/*
 * Computes security-plan dashboard figures for the current user: an overall score, and a count per
 * plan of the controls that have a given status. Both methods first narrow control implementations
 * through the RBAC helper and the caller's tenant, and give each awaited step a 600-second
 * timeout. They then keep only rows whose parent module is "securityplans" before running the
 * query.
 */
#region

using System.Linq.Dynamic.Core;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

#endregion

namespace atlas.Services;

public sealed partial class SecurityPlanService
{
    /// <summary>
    ///     Generates a status board summary from a list of ControlImplementation records.
    /// </summary>
    public async Task<decimal> GetStatusBoardSummaryAsync(CancellationToken cancellationToken)
    {
        // The principal and user name come from the current HTTP context, so both are null when
        // there is no context.
        var controls = await RbacHelper
            .FilterControlsForUser(_httpContextAccessor.HttpContext?.User, _context, _httpContextAccessor.HttpContext?.User.Identity.Name,
                _userSvc).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
        var userTenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken)
            .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

        // The inner join with SecurityControls drops any implementation whose ControlID has no
        // matching security control, so that implementation never affects the score.
        var query = controls.AsNoTracking()
            .Join(_context.SecurityControls,
                ctrl => ctrl.ControlID,
                sc => sc.Id,
                (ctrl, sc) => new { ctrl, sc })
            .Where(ctrl => ctrl.ctrl.ParentModule == "securityplans" &&
                           ctrl.ctrl.TenantsId == userTenantId)
            .Select(ctrl => new { Control = ctrl.ctrl });
        var control = await query.ToListAsync(cancellationToken)
            .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
        // The two remaining arguments are passed as null, and only FinalScore is returned from the
        // computed counts.
        var summary = GetScoreCounts(control.Select(x => x.Control).ToList(), null, null);
        return summary.FinalScore;
    }

    public async Task<object> GetControlsByStatusAsync(string status, CancellationToken cancellationToken)
    {
        var logicalControls = await RbacHelper
            .FilterControlsForUser(_httpContextAccessor.HttpContext?.User, _context, _httpContextAccessor.HttpContext?.User.Identity.Name,
                _userSvc).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
        var userTenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken)
            .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

        // Joining ParentId to SecurityPlans supplies the system name, and implementations whose
        // plan row is missing are dropped.
        var rawControl = logicalControls.AsNoTracking()
            .Join(_context.SecurityPlans, ctrl => ctrl.ParentId, sc => sc.Id, (ctrl, sc) => new { ctrl, sc })
            .Where(x => x.ctrl.Status == status && x.ctrl.TenantsId == userTenantId &&
                        x.ctrl.ParentModule == "securityplans")
            .Select(x => new { x.sc.SystemName, SecurityPlanID = x.ctrl.ParentId, x.ctrl.Status });

        // Grouping on both plan ID and system name keeps two plans with the same name as separate
        // rows, and the ordering is a System.Linq.Dynamic.Core string expression.
        var grouped = rawControl.GroupBy(x => new { x.SecurityPlanID, x.SystemName })
            .Select(g => new { systemName = g.Key.SystemName, securityPlanId = g.Key.SecurityPlanID, statusCount = g.Count() })
            .OrderBy("SystemName");

        // For example, two matching controls in plan A and one in plan B give [{A, 2}, {B, 1}].
        return await grouped.ToDynamicListAsync(cancellationToken);
    }
}
