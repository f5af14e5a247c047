/*
 * Returns the controls of one security plan that the current user may see, together with the
 * comments on those controls. It resolves the caller's tenant, narrows the user-filtered control
 * query to that plan and tenant, and joins it with the security control catalogue. The ids from
 * that result then drive a second query for comments.
 */
using System.Runtime.CompilerServices;
using atlas.Models;
using Atlas.Models;
using atlas.ViewModels;
using atlas.Services;
using atlas.Helpers;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;

namespace atlas.Services
{

    public sealed partial class SecurityPlanService
    {

        public async Task<object> GetSecurityPlanControlImplementations(int intId, CancellationToken cancellationToken)
        {
            // Each await is capped at 600 seconds by WaitAsync, which throws TimeoutException if
            // the task runs longer.
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            var securityPlan = await RbacHelper.FilterControlsForUser(_httpContextAccessor.HttpContext?.User,
                _context, _httpContextAccessor.HttpContext?.User.Identity.Name,
                _userSvc)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            // The inner join drops plan controls whose ControlID has no catalogue row, and results
            // follow the catalogue's SortId.
            var security_plan_ctrls = await securityPlan.AsNoTracking()
                .Join(_context.SecurityControls,
                    ctrl => ctrl.ControlID,
                    sc => sc.Id,
                    (ctrl, sc) => new { ctrl, sc })
                .Where(x => x.ctrl.ParentId == intId && x.ctrl.ParentModule == "securityplans" && x.ctrl.TenantsId == tenantId)
                .OrderBy(x => x.sc.SortId)
                .Select(x => new
                {
                    x.ctrl.Id,
                    ControlOwner = x.ctrl.ControlOwner.LastName + ", " + x.ctrl.ControlOwner.FirstName,
                    x.ctrl.Status,
                    x.sc.ControlId,
                    ControlTitle = x.sc.Title
                }).ToListAsync(cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            // Collecting the ids lets the Contains filter below run as a single query; an empty
            // list yields no comments.
            var ciIdList = new List<int>();

            foreach (var ci in security_plan_ctrls)
            {
                ciIdList.Add(ci.Id);
            }
            var ciComments = await _context.Comments
                .Include(x => x.User)
                .Where(x => ciIdList.Contains(x.ParentId) && x.ParentModule == "controls")
                .Select(x => new
                {
                    x.Id,
                    x.ParentID,
                    x.ParentModule,
                    x.CommentDate,
                    x.Comment,
                    User = x.User.LastName + ", " + x.User.FirstName
                }).ToListAsync(cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
            // The anonymous properties take the variable names, so callers receive keys named
            // security_plan_ctrls and ciComments.
            return new { security_plan_ctrls, ciComments };
        }
    }
}
