/*
 * Reads control implementation rows visible to a user through the RBAC service and filters them by
 * the record they belong to: a security plan, a component or any given parent module. The plan and
 * component queries also limit rows to the request's tenant. They flatten each row and its
 * control, owner and objectives into a ControlType. GetNormalizedCombinedControls runs the
 * component query and the plan query in turn. It then merges both lists into one entry per
 * ControlId and recomputes each entry's status from its objectives.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Services
{
    public sealed class ControlImplementationService : IControlImplementationService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IRbacService _rbacService;
        private readonly IUserService _userService;
        /// <summary>
        /// Captured once in the constructor, so every query made by this instance uses the same
        /// tenant id.
        /// </summary>
        private readonly RequestContext _requestContext;
        public ControlImplementationService(
                        IRbacService rbacService,
                        IUserService userService,
                        IHttpContextAccessor httpContextAccessor,
                        RequestContextAccessor requestContextAccessor
                    )
        {
            _rbacService = rbacService;
            _userService = userService;
            _httpContextAccessor = httpContextAccessor;
            _requestContext = requestContextAccessor.RequestContext;
        }
        /// <summary>
        /// An empty username throws. A null query from the RBAC service gives a null result, not an
        /// empty list. Unlike the two list queries below, this one filters by parent id and module
        /// only, not by tenant.
        /// </summary>
        public async Task<List<controlImplementation>> GetAllByParent(string username, int parentId, string parentModule)
        {
            if (username.Length > 0)
            {                
                IQueryable<controlImplementation> db = _rbacService.FindByUser<controlImplementation>(username);
                if (db != null)
                {
                    var rslt = await db
                        .Where(x => (x.ParentId == parentId && x.ParentModule.Equals(parentModule))).ToListAsync();
                    return rslt;
                }
                else
                {
                    return null;
                }

            }
            else
            {
                throw new ArgumentNullException(nameof(username));
            }
        }

        /// <summary>
        /// A flattened row: Id is the implementation row, SCId is its control. The queries always
        /// set TotalObjectives to 0, and only GetNormalizedCombinedControls fills it in.
        /// </summary>
        public class ControlType
        {
            public int Id { get; set; }

            public int SCId { get; set; }

            public decimal SCWeight { get; set; }

            public string? ControlId { get; set; }

            public string? Family { get; set; }

            public string? Title { get; set; }

            public string? Owner { get; set; }

            public string? OwnerId { get; set; }

            public string? Status { get; set; }

            public List<ImplementationObjectives>? Objectives { get; set; }
            public int TotalObjectives { get; set; }
        }

        /// <summary>
        /// Returns the implementations whose parent module is "securityplans", ordered by control
        /// title, with Owner written as "Last, First".
        /// </summary>
        public async Task<List<ControlType>> GetScListByPlan(int securityPlanId)
        {
            // The user and tenant come from the current request (a queued job's request context),
            // not from a parameter. Results are limited both by the RBAC scope and by that tenant.
            IQueryable<controlImplementation> db = _rbacService.FindByUser<controlImplementation>(_httpContextAccessor.HttpContext?.User.Identity?.Name);

            int tenantId = _requestContext.TenantId;
            var rslt = await db
                .AsNoTracking()
                .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans" && x.TenantsId == tenantId)
                .OrderBy(x => x.Control.Title)
                .Include(x => x.Objectives)
                .Select(x => new ControlType
                {
                    Id = x.Id,
                    SCId = x.Control.Id,
                    SCWeight = x.Control.Weight,
                    ControlId = x.Control.ControlId,
                    Family = x.Control.Family,
                    Title = x.Control.Title,
                    Owner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                    OwnerId = x.ControlOwnerId,
                    Status = x.Status,
                    Objectives = x.Objectives,
                    TotalObjectives = 0
                }).ToListAsync();
            return rslt;
        }
                
        /// <summary>
        /// Same projection as GetScListByPlan, but for rows whose parent module is "components".
        /// </summary>
        public async Task<List<ControlType>> GetScListByComponent(int componentId)
        {
            IQueryable<controlImplementation> db = _rbacService.FindByUser<controlImplementation>(_httpContextAccessor.HttpContext?.User.Identity?.Name);

            int tenantId = _requestContext.TenantId;
            var rslt = await db
                .AsNoTracking()
                .Where(x => x.ParentId == componentId && x.ParentModule == "components" && x.TenantsId == tenantId)
                .OrderBy(x => x.Control.Title)
                .Include(x => x.Objectives)
                .Select(x => new ControlType
                {
                    Id = x.Id,
                    SCId = x.Control.Id,
                    SCWeight = x.Control.Weight,
                    ControlId = x.Control.ControlId,
                    Family = x.Control.Family,
                    Title = x.Control.Title,
                    Owner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                    OwnerId = x.ControlOwnerId,
                    Status = x.Status,
                    Objectives = x.Objectives,
                    TotalObjectives = 0
                }).ToListAsync();
            
            return rslt;
        }

        /// <summary>
        /// The plan rows are fetched first, but the component rows come first in the merge order
        /// below.
        /// </summary>
        public async Task<List<object>> GetNormalizedCombinedControls(int componentId, int sspId)
        {
            List<ControlType> sspControlObj = await GetScListByPlan(sspId);

            List<ControlType> componentControlObj = await GetScListByComponent(componentId);

            // Component rows come first, so when a ControlId appears in both lists, the
            // component's object is the one kept and changed. Plan rows can only add objectives to
            // it or raise its status. The dynamic typing resolves property access at run time.
            IEnumerable<dynamic> combined = componentControlObj.Concat(sspControlObj);

            var scSSPCombinedList = new List<dynamic>();

            foreach (var ctrl in combined)
            {
                // A linear search for each incoming row; the first row seen for a ControlId
                // becomes the kept entry.
                var foundCtrlObj = scSSPCombinedList.Find(x => x.ControlId == ctrl.ControlId);
                if (foundCtrlObj == null)
                {
                    scSSPCombinedList.Add(ctrl);
                }
                else
                {
                    // Objectives are matched by ObjectiveId. Only unseen ones are appended to the
                    // kept entry's own list, so duplicates from the plan side are dropped.
                    foreach(var obj in ctrl.Objectives)
                    {
                        bool doesObjExists = false;
                        foreach (var objective in foundCtrlObj.Objectives)
                        {
                            if (objective.ObjectiveId == obj.ObjectiveId)
                            {
                                doesObjExists = true;
                                break;
                            }
                        }
                        if(!doesObjExists)
                        {
                            foundCtrlObj.Objectives.Add(obj);
                        }
                    }

                    // Status precedence is Fully over Partially over Not. For example, a kept
                    // "Partially Implemented" becomes "Fully Implemented" if the plan row is fully
                    // implemented. A kept "Fully Implemented" is never lowered. "Not Implemented"
                    // only fills a null status.
                    if (ctrl.Status == "Fully Implemented"
                        || (ctrl.Status == "Partially Implemented" && foundCtrlObj.Status != "Fully Implemented")
                        || (ctrl.Status == "Not Implemented" && foundCtrlObj.Status == null))
                    {
                        foundCtrlObj.Status = ctrl.Status;
                    }
                }
            }

            // A second pass sets TotalObjectives to the merged objective count. For any control
            // that has objectives, it replaces the merged status with one derived from those
            // objectives. Controls without objectives keep the status chosen above.
            foreach (var ctrl in scSSPCombinedList)
            {
                var totalObjectives = ctrl.Objectives;
                ctrl.TotalObjectives = totalObjectives.Count;
                
                if (totalObjectives.Count > 0)
                {
                    bool isFullyImplemented = true;
                    Console.WriteLine("ctrl.Objectives.Count: " + ctrl.Objectives.Count + " totalObjectives.Count: " + totalObjectives.Count);
                    foreach (var objective in ctrl.Objectives)
                    {
                        // A single objective that is not "Fully Implemented" is enough to mark the
                        // whole control as not fully implemented.
                        if (objective.Status != "Fully Implemented")
                        {
                            isFullyImplemented = false;
                        }
                    }

                    // There is no partial outcome here. Objectives with statuses Fully and
                    // Partially give "Not Implemented", while all-Fully gives "Fully Implemented".
                    if (isFullyImplemented && ctrl.Objectives.Count == totalObjectives.Count)
                    {
                        ctrl.Status = "Fully Implemented";
                    }
                    else
                    {
                        ctrl.Status = "Not Implemented";
                    }
                }
            }

            // Wraps the already-built list in a completed task. The items are still the
            // ControlType instances from the two queries, typed as object.
            List<object> rslt = await Task.FromResult(scSSPCombinedList);
            return rslt;
        }
    }

}
