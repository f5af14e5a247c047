/*
 * Serves the change-request dashboard figures and a lookup of changes by custom field value. The
 * two count endpoints share one pattern: start from the changes the RBAC service returns for the
 * signed-in user, keep those of the user's tenant in the requested year, group them by Status, and
 * derive open and closed totals in memory. They differ only in which date supplies the year. The
 * third endpoint joins changes to custom field rows and maps the matches to view models.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ChangesController : Controller
    {
        [HttpGet("getChangesByYear/{year}")]
        public async Task<object> GetChangesByYear(int year)
        {
            var changesData = _rbacService.FindByUser<Changes>(User.Identity.Name);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The year and tenant filters are composed onto the query, so they are applied
            // together when ToList runs.
            var changesValueData = changesData
                .AsNoTracking()
                .Where(x => x.DateRequested.Year == year &&
                            x.TenantsId == (int?)tenantId);

            // Only one row per distinct Status comes back from the database; the totals are then
            // summed from these small groups.
            var changesWithStatus = changesValueData.GroupBy(x => new { x.Status })
                                             .Select(x => new { x.Key.Status, Count = x.Count() })
                                             .ToList();

            // Cancelled counts as neither open nor closed. For groups New 3, In Progress 2,
            // Complete 5 and Cancelled 1, openChanges is 5 and closedChanges is 5.
            return new
            {
                openChanges = changesWithStatus.Where(x => x.Status != "Complete" && x.Status != "Cancelled")
                                                .Select(x => x.Count)
                                                .Sum(),
                closedChanges = changesWithStatus.Where(x => x.Status == "Complete")
                                                .Select(x => x.Count)
                                                .FirstOrDefault()
            };
        }

        [HttpGet("getChangesByCustomFieldDateAndYear/{year}/{strDateField}")]
        public async Task<object> getChangesByCustomFieldDateAndYear(int year, string strDateField)
        {
            var changesData = _rbacService.FindByUser<Changes>(User.Identity.Name);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The same tenant filter as GetChangesByYear; the year is that of the date named by
            // strDateField (the names GraphDateRangeByStatus takes; any other name is DateRequested).
            System.Linq.Expressions.Expression<Func<Changes, bool>> inYear = strDateField switch
            {
                "DateChangeApproved" => x => x.DateChangeApproved.Value.Year == year,
                "DateWorkStarted" => x => x.DateWorkStarted.Value.Year == year,
                "DateWorkCompleted" => x => x.DateWorkCompleted.Value.Year == year,
                "DateTested" => x => x.DateTested.Value.Year == year,
                "DateAssigned" => x => x.DateAssigned.Year == year,
                _ => x => x.DateRequested.Year == year
            };
            // The tenant filter is added after the date filter chosen above; both become part of
            // one query.
            var changesValueData = changesData
                .AsNoTracking()
                .Where(inYear)
                .Where(x => x.TenantsId == (int?)tenantId);

            // The same grouping and totals as GetChangesByYear, so both endpoints report open and
            // closed alike.
            var changesWithStatus = changesValueData.GroupBy(x => new { x.Status })
                                             .Select(x => new { x.Key.Status, Count = x.Count() })
                                             .ToList();

            return new
            {
                openChanges = changesWithStatus.Where(x => x.Status != "Complete" && x.Status != "Cancelled")
                                                .Select(x => x.Count)
                                                .Sum(),
                closedChanges = changesWithStatus.Where(x => x.Status == "Complete")
                                                .Select(x => x.Count)
                                                .FirstOrDefault()
            };
        }

        [HttpGet("getChangesByCustomFieldNameAndValue/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<ChangesViewModel>> getChangesByCustomFieldNameAndValue(string strFieldName, string strValue)
        {
            var changesData = _rbacService.FindByUser<Changes>(User.Identity.Name);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var changesValueData = changesData.AsNoTracking();

            var customFieldData = context.CustomFieldsData;
            // Each change is paired with every custom field row whose parentId equals its Id; a
            // change with several matching rows appears once per match.
            List<Changes> changesWithValue = await changesValueData.Join(customFieldData,
                                cs => cs.Id,
                                cfd => cfd.parentId,
                                (cs, cfd) => new { cs, cfd })
                                  .Where(x => x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == (int)ModulesEnum.changes)
                                  .OrderBy(x => x.cs.Title)
                                  .Select(x => x.cs)
                                  .ToListAsync();
            // An empty result returns null instead of an empty list.
            if (changesWithValue.Count > 0)
            {
                return mapper.Map<List<atlas.ViewModels.ChangesViewModel>>(changesWithValue);
            }
            return null;
        }
    }
}
