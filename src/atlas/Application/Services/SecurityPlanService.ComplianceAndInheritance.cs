/*
 * Builds compliance and inheritance views of system security plans from control implementations,
 * security controls, plans and components read through the shared data repository. The compliance
 * score joins implementations to security controls, keeps those owned by the "securityplans"
 * module and hands them to GetScoreCounts. Status summaries group the implementations of one
 * status by plan and system name, and the two list methods only choose that status. The
 * inheritance queries count inheritable implementations per plan, and the components query returns
 * the components attached to one plan.
 */
using Atlas.Application.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using Atlas.Models;
using atlas.Models;
using Atlas.Application.Enums;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// The inner join drops implementations whose ControlID matches no security control, and
        /// the projection keeps only the implementation. WaitAsync ends the wait with a
        /// TimeoutException if the list is not ready within ten minutes, or stops it early when the
        /// token is cancelled.
        /// </summary>
        public async Task<decimal> GetSSPComplianceScoreAsync(CancellationToken cancellationToken)
        {
            var query = _atlasDataRepository.Read<controlImplementation>(cancellationToken: cancellationToken);

            var controlStatusWithSecurityControl = await query
                .Join(_atlasDataRepository.Read<security_controls>(cancellationToken: cancellationToken),
                    ctrl => ctrl.ControlID,
                    sc => sc.Id,
                    (ctrl, sc) => new { ctrl, sc })
                .Where(h => h.ctrl.ParentModule == "securityplans")
                .Select(h => new { Control = h.ctrl })
                .ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromMinutes(10), cancellationToken);

            // GetScoreCounts computes the score from the matched implementations, and only its
            // FinalScore is returned.
            var score = GetScoreCounts(controlStatusWithSecurityControl.Select(x => x.Control).ToList(), null, null);
            return score.FinalScore;
        }

        /// <summary>
        /// Status is matched by exact string equality, so a plan appears only if it has at least
        /// one implementation with that status. Each row carries a plan Id, its system name and the
        /// number of matching implementations. For example, plan 4 with three Planned
        /// implementations gives statusCount 3 for the Planned status. Rows are ordered by system
        /// name through a Dynamic LINQ property string.
        /// </summary>
        private async Task<dynamic> GetControlStatusSummaryAsync(string status, CancellationToken cancellationToken)
        {
            var joinQuery = _atlasDataRepository.Read<controlImplementation>(cancellationToken: cancellationToken);
            var controlStatusWithSecurityPlans = 
                joinQuery
                    .Join(
                        _atlasDataRepository.Read<security_plans>(cancellationToken: cancellationToken),
                        ctrl => ctrl.ParentId,
                        sc => sc.Id,
                        (ctrl, sc) => new { ctrl, sc }
                    )
                    .Where(h => h.ctrl.Status == status && h.ctrl.ParentModule == "securityplans")
                    .Select(h => new
                    {
                        h.sc.SystemName,
                        SecurityPlanID = h.ctrl.ParentId,
                        h.ctrl.Status
                    });

            //group by SecurityPlanID and SystemName
            var controlStatusGroupedQuery = controlStatusWithSecurityPlans.GroupBy(x => new { x.SecurityPlanID, x.SystemName });
            
            return await controlStatusGroupedQuery
                .Select(x => new
                {
                    systemName = x.Key.SystemName,
                    securityPlanId = x.Key.SecurityPlanID,
                    statusCount = x.Count()
                }).OrderBy("SystemName").ToDynamicListAsync(cancellationToken);
        }

        public Task<object> GetPartiallyImplementedListAsync(CancellationToken cancellationToken)
        {
            // The enum member name becomes the status text, so it must match the stored Status
            // values exactly.
            return GetControlStatusSummaryAsync(ControlImplementationStatus.PartiallyImplemented.ToString(), cancellationToken);
        }

        public Task<object> GetPlannedListAsync(CancellationToken cancellationToken)
        {
            return GetControlStatusSummaryAsync(ControlImplementationStatus.Planned.ToString(), cancellationToken);
        }

        /// <summary>
        /// Returns one row per plan that has at least one inheritable "securityplans"
        /// implementation, ordered by system name. Count is the number of those implementations.
        /// For example, a plan with Id 5 and three inheritable implementations yields Id 5 and
        /// Count 3. Plans with none are left out by the inner join and the filter.
        /// </summary>
        public async Task<IEnumerable<dynamic>> GetInheritableSecurityPlansAsync(CancellationToken cancellationToken)
        {
            var inheritablePlans = await (from sp in _atlasDataRepository.Read<security_plans>(cancellationToken: cancellationToken)
                                          join ctrl in _atlasDataRepository.Read<controlImplementation>(cancellationToken: cancellationToken)
                                              on sp.Id equals ctrl.ParentId
                                          where ctrl.ParentModule == "securityplans" && ctrl.Inheritable
                                          group sp by sp.Id into grouped
                                          orderby grouped.FirstOrDefault().SystemName
                                          select new
                                          {
                                              Id = grouped.FirstOrDefault().Id,
                                              Title = grouped.FirstOrDefault().SystemName,
                                              Count = grouped.Count()
                                          }).ToListAsync(cancellationToken);

            return inheritablePlans;
        }

        public async Task<IEnumerable<dynamic>> GetInheritableComponentsByParentIdAsync(int intParentId, CancellationToken cancellationToken)
        {
            var parentName = await (from sp in _atlasDataRepository.Read<security_plans>()
                               where sp.Id == intParentId
                               select sp.SystemName).FirstOrDefaultAsync(cancellationToken);

            // Count is the number of the requested plan's inheritable implementations. Grouping
            // by the single requested Id gives at most one row. The result is empty when the Id is
            // unknown or the plan has no inheritable implementations.
            var parentSSP = await (from sp in _atlasDataRepository.Read<security_plans>()
                               from imp in _atlasDataRepository.Read<controlImplementation>()
                               where sp.Id == intParentId && imp.ParentId == sp.Id && imp.ParentModule == "securityplans" && imp.Inheritable == true
                               group new { sp, imp } by sp.Id into grouped
                               select new
                               {
                                   // Every row in a group shares the same sp, so taking the first
                                   // row of the group gives the plan's Id and name.
                                   Id = grouped.FirstOrDefault().sp.Id,
                                   Title = grouped.FirstOrDefault().sp.SystemName,
                                   Count = grouped.Count()
                               }).ToListAsync(cancellationToken);

            return parentSSP;
        }

        /// <summary>
        /// Returns the components whose ParentId equals intParentId, each with its Id, parent plan
        /// Id and Title.
        /// </summary>
        public async Task<IEnumerable<dynamic>> GetComponentsMapWithSecurityPlansAsync(int intParentId, string intUserId, CancellationToken cancellationToken)
        {

            var uniqueImplementedComponents = await GetInheritableComponentsByParentIdAsync(intParentId, cancellationToken);

            // Pairing every plan with every component and filtering both sides on intParentId
            // yields rows only when a plan with that Id exists. For example, plan 7 with
            // components 10 and 11 gives two rows, and an unknown plan Id gives an empty list even
            // if components carry that ParentId.
            var implementedComponents = await (from sp in _atlasDataRepository.Read<security_plans>()
                                                from comp in _atlasDataRepository.Read<Components>()
                                               where sp.Id == intParentId && comp.ParentId == intParentId
                                               select new
                                               {
                                                   Id = comp.Id,
                                                   SecurityPlanID = comp.ParentId,
                                                   Title = comp.Title,
                                               }).ToListAsync(cancellationToken);

            return implementedComponents;
        }
    }
}
