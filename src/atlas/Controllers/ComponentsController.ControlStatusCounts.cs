/*
 * Builds a dashboard summary for one year from the caller's component control assessments and
 * components. It first filters both data sources by the caller's role-based access and then by the
 * caller's tenant. The control rows are loaded into memory once. They feed a twelve-month table of
 * Pass, Fail and Partial Pass counts, and a grouping by status. The components feed three top-ten
 * groupings: by type, by owner id and by status.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Dynamic.Core;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using ComponentStatus = Atlas.Exports.Models.OSCAL.ComponentStatus;

namespace atlas.Controllers
{
    public partial class ComponentsController : Controller
    {
        [HttpGet("GetControlStatusCounts")]
        public async Task<object> GetControlStatusCounts(int intYear)
        {
            var components = _rbacService.FindByUser<atlas.Models.Components>(User.Identity.Name);

            var controlImplementations = _rbacService.FindByUser<atlas.Models.controlImplementation>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Only controls of the caller's tenant whose parent module is "components" are kept.
            var result = controlImplementations.AsNoTracking().Where(ctrl => ctrl.TenantsId == tenantId && ctrl.ParentModule == "components");
            // ToList runs the query here, so all later grouping of controls happens in memory.
            var controlList = result.Select(r => new
            {
                r.LastAssessmentResult,
                r.Status,
                DateLastAssessed = r.DateLastAssessed
            }).ToList();
            // Rows without an assessment date, or assessed in another year, are dropped. For
            // example, three controls that passed in March 2024 become one entry with dt "Mar
            // 2024", status "Pass" and count 3.
            var controlStats = controlList
                .Where(x => x.DateLastAssessed != null)
                .Where(x => x.DateLastAssessed.Value.Year == intYear)
                .GroupBy(t => new { month = t.DateLastAssessed.Value.Month, year = t.DateLastAssessed.Value.Year, status = t.LastAssessmentResult })
                .Select(d => new {
                    dt = $"{new DateTime(d.Key.year, d.Key.month, 1):MMM yyyy}",
                    d.Key.status,
                    count = d.Count()
                }).ToList();

            // Holds one entry per month, in calendar order.
            var monthNames = new List<object>();

            // The bound is exclusive, so this yields the 12 months of intYear, for example Jan 2024
            // through Dec 2024.
            for (var date = new DateTime(intYear, 1, 1); date < new DateTime(intYear + 1, 1, 1); date = date.AddMonths(1))
            {
                // The label is formatted the same way as dt in controlStats, so the string
                // comparisons below match.
                var dt = $"{new DateTime(date.Year, date.Month, 1):MMM yyyy}";
                // A month with no matching group keeps a zero for that result.
                var controlFail = 0;
                var controlPass = 0;
                var controPartialPass = 0;

                // Grouping by month and result leaves at most one entry per label and status, so
                // FirstOrDefault finds it or returns null. Results other than the three named ones
                // are not shown in this table.
                var controlStatFail = controlStats.Where(x => x.dt == dt && x.status == "Fail").OrderBy(x => x.dt).FirstOrDefault();
                if (controlStatFail != null)
                {
                    controlFail = controlStatFail.count;
                }
                var controlStatPass = controlStats.Where(x => x.dt == dt && x.status == "Pass").OrderBy(x => x.dt).FirstOrDefault();
                if (controlStatPass != null)
                {
                    controlPass = controlStatPass.count;
                }
                var controlStatPartialPass = controlStats.Where(x => x.dt == dt && x.status == "Partial Pass").OrderBy(x => x.dt).FirstOrDefault();
                if (controlStatPartialPass != null)
                {
                    controPartialPass = controlStatPartialPass.count;
                }

                monthNames.Add(new
                {
                    dt,
                    controlPass,
                    controlFail,
                    controPartialPass
                });
            }

            // Only components in these four statuses are counted.
            var activeComponents = _rbacService.FindByUser<atlas.Models.Components>(User.Identity.Name).AsNoTracking()
                .Include(x => x.ComponentOwner).Include(x => x.SecurityPlans).Where(x => x.TenantsId == tenantId).Where(x => x.Status == ComponentStatus.Active || x.Status == ComponentStatus.Cancelled || x.Status == ComponentStatus.DraftOrPending || x.Status == ComponentStatus.InactiveOrRetired)
                .AsQueryable();

            // The grouping, projection and ordering are Dynamic LINQ strings, and each key is
            // renamed Name. Take(10) comes after sorting by name, so it keeps the first ten names
            // alphabetically, not the ten largest counts.
            var Data1 = controlList.AsQueryable()
                .GroupBy("Status")
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10);
            var asyncEnumerable1 = await Data1.ToDynamicListAsync();

            var Data2 = activeComponents
                .GroupBy("ComponentType")
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10);
            var asyncEnumerable2 = await Data2.ToDynamicListAsync();

            // Owners are grouped by their id value, not by a display name.
            var Data3 = activeComponents
                .GroupBy("ComponentOwnerId")
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10);
            var asyncEnumerable3 = await Data3.ToDynamicListAsync();

            var Data4 = activeComponents
                .GroupBy("Status")
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10);
            var asyncEnumerable4 = await Data4.ToDynamicListAsync();

            // The anonymous object is returned as the response body.
            var mpControlStatus = new
            {
                monthNames,
                asyncEnumerable1,
                asyncEnumerable2,
                asyncEnumerable3,
                asyncEnumerable4
            };

            return mpControlStatus;
        }
    }

}
