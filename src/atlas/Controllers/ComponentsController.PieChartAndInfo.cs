/*
 * Serves two dashboard GET endpoints for components, both scoped to what the rights service lets
 * the signed-in user see. getPieChartInfo loads that user's issues and control implementations and
 * keeps only rows for the user's tenant. It returns counts of this month's open and closed issues,
 * a twelve-month pass/fail/partial series for the requested year, and tallies by assessment result
 * and by status. getComponentInfo projects one component and its source results into a nested
 * object, then lifts fields of the first match to the top level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;


namespace atlas.Controllers
{

    public partial class ComponentsController : Controller
    {
        [HttpGet("getPieChartInfo/{intYear}")]
        public async Task<object> getPieChartInfo(int intYear, [FromServices] IRbacService rbacService)
        {
            var components = _rbacService.FindByUser<Components>(User.Identity.Name);
            // Issues come through the service injected into this action, while components and
            // controls come through the controller's _rbacService field.
            var issueList = rbacService.FindByUser<issues>(User.Identity.Name);
            var ctrls = _rbacService.FindByUser<controlImplementation>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Keeps only issues due in the current UTC month and year, in the user's tenant and
            // linked to a component. The list is loaded once, and both issue counts in the
            // response are taken from it in memory.
            var col1 = issueList.AsNoTracking().Where(x => x.DueDate.Month == DateTime.UtcNow.Month && x.DueDate.Year == DateTime.UtcNow.Year && x.TenantsId == tenantId && x.ComponentId != null).Select(x => new { Status = x.Status }).ToList();
            
            
            // ToList loads the tenant's component controls once, so the grouping and the date
            // formatting below run in memory over this list.
            var ctrlsWithSDLC = ctrls.AsNoTracking().Where(ctrl => ctrl.TenantsId == tenantId && ctrl.ParentModule == "components")
                .Select(ctrl => new { 
                    researchResult = ctrl.LastAssessmentResult,
                    status = ctrl.Status,
                    dateAssessed = ctrl.DateLastAssessed
                }).ToList();
            // Controls that were never assessed are left out of the monthly series but are still
            // counted in result1 and result2.
            var controlFilter = ctrlsWithSDLC.Where(x => x.dateAssessed != null);

            // Groups by month, year and result. For example, three "Pass" controls assessed in
            // March 2024 become {monthYear "Mar 2024", status "Pass", count 3}. The label uses the
            // same MMM yyyy format as the loop below, so the strings compare equal.
            var q = (from t in controlFilter
                    group t by new { t.dateAssessed.Value.Month, t.dateAssessed.Value.Year, t.researchResult } into d
                    select new { monthYear = $"{new DateTime(d.Key.Year, d.Key.Month, 1):MMM yyyy}", status = d.Key.researchResult, count = d.Count() }).ToList();
            var q1 = from x in ctrlsWithSDLC select x.researchResult;
            // Null results form their own group, with a null status key.
            var result1 = q1.GroupBy(s => s).Select(x => new {
                status = x.Key,
                count = x.Count()
            });
            var q2 = from x in ctrlsWithSDLC select x.status;
            var result2 = q2.GroupBy(s => s).Select(x => new {
                status = x.Key,
                count = x.Count()
            });
            List<object> QAVulData = new();
            // The bound is exclusive, so only the 12 months of intYear are emitted, e.g. intYear
            // 2024 yields "Jan 2024" through "Dec 2024".
            for (DateTime dt = new DateTime(intYear,1,1); dt < new DateTime(intYear + 1, 1, 1); dt = dt.AddMonths(1))
            {
                string varDateTime = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1));
                // The counts start at zero, so a month with no assessments still gets a row of
                // zeros.
                int countFail = 0, countPass = 0, countPPass=0;
                // Month and result together form the group key, so at most one group matches and
                // FirstOrDefault takes it. Results other than "Fail", "Pass" and "Partial Pass"
                // never reach the series.
                var resF = q.Where(x => (x.monthYear == varDateTime && x.status == "Fail")).OrderBy(x => x.monthYear).FirstOrDefault();
                if (resF != null)
                    countFail = resF.count;
                var resP = q.Where(x => (x.monthYear == varDateTime && x.status == "Pass")).OrderBy(x => x.monthYear).FirstOrDefault();
                if (resP != null)
                    countPass = resP.count;
                var resPP = q.Where(x => (x.monthYear == varDateTime && x.status == "Partial Pass")).OrderBy(x => x.monthYear).FirstOrDefault();
                if (resPP != null)
                    countPPass = resPP.count;
                QAVulData.Add(
                        new
                        {
                            DateTime = varDateTime,
                            pass = countPass,
                            fail = countFail,
                            partial = countPPass
                        }
                    );
            }
            // Any status other than "Closed" or "Cancelled" counts as open, so cancelled issues
            // appear in neither count. The comparisons are exact and case-sensitive.
            return new
            {
                OpenIssues = col1.Count(x => x.Status != "Closed" && x.Status != "Cancelled"),
                ClosedIssues = col1.Count(x => x.Status == "Closed"),
                Vul = QAVulData,
                AssessmentResult = result1,
                ComponentStatus = result2
            };
        }

        [HttpGet("getComponentInfo/{intID}")]
        public async Task<object> getComponentInfo(int intID)
        {
            // A component the user cannot see is filtered out here, which makes the list below
            // empty.
            var components = _rbacService.FindByUser<Components>(User.Identity.Name);
            
            // Each source result becomes a vulnerability entry whose risk is always an empty
            // string.
            var Component = components.Where(x => x.Id == intID )
                .Select(x => new {
                    name = x.Name,
                    version = x.Version,
                    indirectId = x.IndirectID,
                    entityStatus = x.EntityStatus,
                    generalized_name = x.Generalized_NAME,
                    latest_version = x.Latest_Version,
                    latest_release_date = x.Latest_Release_Date,
                    lastUpdated = x.LastUpdated,
                    status = x.Status,
                    comments = x.Comments,
                    general = new {
                        version = x.Version,
                        updated = x.LastUpdated,
                        entityId = x.Generalized_NAME,
                        
                    },
                    vulnerabilities = x.ComponentSourceResults
                        .Select(y => new {
                            details = y.Comments,
                            id = y.IndirectID,
                            severity = y.Severity,
                            risk = "",
                            patchStatus = y.Status,
                            detected = y.DateCreated
                        }).ToList()
                })
                .ToList();
            // With no match, General is an empty list, each FirstOrDefault field is null or its
            // type's default, and pID still echoes intID. productline and generalName both come
            // from name; productdescription and supportStatus both come from status.
            return new
            {
                General = Component,
                productline = Component.Select(x => x.name).FirstOrDefault(),
                pID = intID,
                modVersion = Component.Select(x => x.version).FirstOrDefault(),
                productdescription = Component.Select(x => x.status).FirstOrDefault(),
                category = "",
                indirectIDandDateCreated = Component.Select(x => new
                {
                    IndirectID = x.indirectId,
                    DateCreated = x.lastUpdated
                }).FirstOrDefault(),
                generalName = Component.Select(x => x.name).FirstOrDefault(),
                lastUpdated = Component.Select(x => x.lastUpdated).FirstOrDefault(),
                supportStatus = Component.Select(x => x.status).FirstOrDefault(),
                cpe = "",
                latestVersion = Component.Select(x => x.latest_version).FirstOrDefault(),
                latestReleaseDate =Component.Select(x => x.latest_release_date).FirstOrDefault(),
                vulnerability = Component.Select(x => x.vulnerabilities).FirstOrDefault()
                
            };
        }
    }
}
