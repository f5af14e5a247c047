/*
 * Computes issue counts and runs a custom-field search for the current user and tenant. Each
 * method starts from the queryable that _rbacService.FindByUser returns for User.Identity.Name and
 * narrows it to _requestContext.TenantId. GetIssuesForHomePage loads status and due date rows and
 * counts them in memory. GetIssuesCount groups issues by status in the database and adds up the
 * group counts. SearchIssueOnCustomField joins custom field data and maps the matching issues to
 * response models. All queries use AsNoTracking, so the loaded entities are not tracked by the
 * context.
 */
using Atlas.ResponseModels;
using Asp.Versioning;
using atlas.Helpers;
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Atlas.Utilities;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.FeatureManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// Only Status and DueDate are fetched for issues due in intYear, so the counts below run
        /// over a small in-memory list. The month figures always use the current UTC month,
        /// whatever year is passed in.
        /// </summary>
        async Task<object> GetIssuesForHomePage(int intYear)
        {

            var query = _rbacService.FindByUser<issues>(User.Identity.Name);
            var tenantId = _requestContext.TenantId;

            var yearIssues = await query.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DueDate.Year == intYear).Select(x => new { x.Status, x.DueDate }).ToListAsync();

            // Starts as an empty list of the same anonymous shape as yearIssues, so the query results can
            // be assigned to it below.
            var monthIssues = new List<Tuple<string, DateTime>>().Select(t => new { Status = t.Item1, DueDate = t.Item2 }).ToList();

            if (intYear == DateTime.UtcNow.Year)
            {
                // For the current year, yearIssues already holds the rows, so the current month is
                // filtered in memory instead of querying again.
                monthIssues = yearIssues.Where(x => x.DueDate.Month == DateTime.UtcNow.Month).ToList();
            }
            else
            {
                // For any other year, the current month's rows are not in yearIssues, so they are
                // fetched with a second query of the same shape.
                monthIssues = await query.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DueDate.Year == DateTime.UtcNow.Year && x.DueDate.Month == DateTime.UtcNow.Month).Select(x => new { x.Status, x.DueDate }).ToListAsync();
            }

            var intNumOfAllCreatedIssues = yearIssues.Count;
            // Open means any status other than Closed or Cancelled. A Cancelled issue is counted
            // in intNumOfAllCreatedIssues but in neither the open nor the closed figures.
            var intNumIssues_Opened = yearIssues.Count(x => x.Status != "Closed" && x.Status != "Cancelled");

            var intNumIssues_Confirmed = yearIssues.Count(x => x.Status != "Closed" && x.Status != "Cancelled" && x.DueDate >= DateTime.Today);
            // Non-closed, non-cancelled issues whose due date is before today. Together with the
            // line above, these split all open issues in yearIssues with no overlap.
            var intNumIssues_OnHold = yearIssues.Count(x => (x.DueDate < DateTime.Today && x.Status != "Closed" && x.Status != "Cancelled"));

            // These count the current month only. For example, 3 Closed, 2 Cancelled and 5 other
            // issues give 3 closed and 5 opened.
            var intNumOfAllClosedIssues = monthIssues.Count(x => x.Status == "Closed");
            var intNumOfAllOpenedIssues = monthIssues.Count(x => x.Status != "Closed" && x.Status != "Cancelled");

            var result = new
            {
                intNumIssues_Opened,
                intNumIssues_Confirmed,
                intNumIssues_OnHold,
                intNumOfAllCreatedIssues,
                intNumOfAllClosedIssues,
                intNumOfAllOpenedIssues,
            };

            return result;
        }


        async Task<object> GetIssuesCount(int year)
        {
            var tenantId = _requestContext.TenantId;

            // Grouping by Status inside the query returns one row per distinct status with its
            // count, rather than every issue.
            var issueQuery = await _rbacService.FindByUser<issues>(User.Identity.Name)
              .AsNoTracking()
              .Where(x => x.DueDate.Year == year && x.TenantsId == tenantId)
              .GroupBy(g => new
              {
                  g.Status
              })
              .Select(g => new
              {
                  g.Key.Status,
                  Count = g.Count()
              })
              .ToListAsync();

            var issueOpenedCount_ = issueQuery.Where(x => x.Status != "Closed" && x.Status != "Cancelled").Select(x => x.Count);
            var IssueClosedCount = issueQuery.Where(x => x.Status == "Closed").Select(x => x.Count);


            // The sum of an empty sequence is 0. Because each status forms only one group,
            // FirstOrDefault gives the Closed count, or 0 when no issue is Closed. For example,
            // groups Open 4, Review 2, Closed 3 and Cancelled 1 give 6 opened and 3 closed.
            var issueOpenedCount = issueOpenedCount_.Sum();
            var issueClosedCount = IssueClosedCount.FirstOrDefault();
            
            var intMyIssueCount = new
            {
                issueOpenedCount,
                issueClosedCount
            };


            return intMyIssueCount;
        }


        async Task<IEnumerable<IssueResponseModel>> SearchIssueOnCustomField(string strFieldName, string strValue)
        {
            var tenantId = _requestContext.TenantId;

            // This is an inner join of issues to custom field rows whose parentId equals the issue
            // Id. Both sides are limited to the tenant, and moduleId must equal 10. An issue with
            // several matching custom field rows appears once per row, and the results are ordered
            // by title.
            var issues = await _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Join(_context.CustomFieldsData.AsNoTracking(), iss => iss.Id, cfd => cfd.parentId, (iss, cfd) => new { iss, cfd })
                .Where(x => x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 10 && x.cfd.TenantsId == tenantId && x.iss.TenantsId == tenantId)
                .OrderBy(x => x.iss.Title)
                .Select(x => x.iss)
                .ToListAsync();

            // When nothing matches, the method returns null rather than an empty list, so callers
            // must check for null.
            if (issues.Count > 0)
            {
                var issueList = _mapper.Map<List<IssueResponseModel>>(issues);


                return issueList;
            }

            return null;
        }
    }
}
