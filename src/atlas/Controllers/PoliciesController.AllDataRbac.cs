/*
 * Builds one page of the current tenant's policies that the requesting user may see, optionally
 * filtered by a search term, and adds summary figures to each policy. The policy page is queried
 * first. Its ids then drive three more user-filtered queries: linked risks, requirements whose
 * parent module is "policies", and issues that are still open. Those rows are grouped in memory
 * per policy and passed to GetScoreCounts, and the result is returned in a ListView with the total
 * match count.
 */
using Asp.Versioning;
using atlas.Models;
using Atlas.Application.Entities;
using Azure.Core;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;
using static YamlDotNet.Core.Tokens.Scalar;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {
        private async Task<object> GetAllDataRBAC(int intPage, int intPageSize, string strSearch, CancellationToken cancellationToken)
        {
            var objQuery = this._rbacService.FindByUser<policies>(this._requestContext.UserId, cancellationToken).AsNoTracking()
               .Where(x => x.TenantsId == this._requestContext.TenantId);

            // The term is URL-decoded and lower-cased so that matching ignores case, and the
            // literal "undefined" is treated as no search.
            strSearch = @WebUtility.UrlDecode(strSearch).ToLower();
            if (strSearch != "undefined")
            {
                // Comparing against Id.ToString() lets a numeric term match ids that contain those
                // digits, so "42" also matches policy 142.
                objQuery = objQuery.Where(t => t.Title.ToLower().Contains(strSearch) == true ||
                                               t.Description.ToLower().Contains(strSearch) == true ||
                                               t.PolicyNumber.ToLower().Contains(strSearch) == true ||
                                               t.Id.ToString().Contains(strSearch) == true
                                           );
            }
            var objListViewReturn = new ListView<object>();

            // The count is taken before paging, so TotalItems covers every matching policy and not
            // just the returned page.
            objListViewReturn.TotalItems = await objQuery.CountAsync(cancellationToken);

            // Page numbers below 1 are clamped to 1 so the Skip offset is never negative; for
            // example, page 3 with a page size of 20 skips 40 rows.
            if (intPage <= 0)
            {
                intPage = 1;
            }

            var polList = await objQuery.Include(x => x.PolicyOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .Select(x => new { x.Id, x.Title, x.PolicyNumber, x.PolicyOwnerId, x.CreatedById, x.LastUpdatedById, x.Status })
                .OrderBy(x => x.Title)
                .Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync(cancellationToken);

            // Only this page's ids are collected, so the next three queries load related rows for
            // the visible policies alone.
            var polIdList = polList.Select(x => x.Id).ToList();

            var exceptionList = await this._rbacService.FindByUser<risks>(this._requestContext.UserId, cancellationToken).AsNoTracking()
                .Where(x => polIdList.Contains((int)x.PolicyId))
                .Select(x => new { x.Status, x.PolicyId }).ToListAsync(cancellationToken);

            var riskList = await this._rbacService.FindByUser<Requirement>(this._requestContext.UserId, cancellationToken).AsNoTracking()
                 .Where(x => polIdList.Contains(x.ParentId) && x.ParentModule == "policies")
                .Select(x => new { x.ParentId, x.LastAssessmentResult, x.Status }).ToListAsync(cancellationToken);

            // Issues whose status is Closed, Draft or Cancelled are left out of both the
            // per-policy issue list and issueCount.
            var issueList = await this._rbacService.FindByUser<issues>(this._requestContext.UserId, cancellationToken).AsNoTracking()
                .Where(x => polIdList.Contains((int)x.PolicyId) && x.Status != "Closed" && x.Status != "Draft" && x.Status != "Cancelled")
                .Select(x => new { x.Id, x.Title, x.DueDate, x.Status, x.SeverityLevel, x.PolicyId }).ToListAsync(cancellationToken);


            var returnList = new List<object>();
            foreach (var pol in polList)
            {
                // taskList stays null when the policy has no matching requirements, and
                // GetScoreCounts receives that null.
                IEnumerable<object> taskList = null;

                IEnumerable<dynamic> localAssessmentList = riskList.Where(x => x.ParentId == pol.Id).ToList();
                if (riskList.Any(x => x.ParentId == pol.Id))
                {
                    taskList = localAssessmentList.Select(x => new { x.LastAssessmentResult, x.Status }).ToList();
                }

                IEnumerable<object> exceptionlList = exceptionList.Where(x => x.PolicyId == pol.Id)
                   .ToList();

                IEnumerable<object> issueListFiltered = issueList.Where(x => x.PolicyId == pol.Id)
                    .ToList();

                StatusBoardCounts taskStatusCounts = this.GetScoreCounts(taskList, exceptionlList, issueListFiltered);

                // assessmentCount is the number of requirement rows for this policy, and
                // policyExceptionCount is the number of risk rows.
                returnList.Add(new
                {
                    pol,
                    assessmentCount = riskList.Count(x => x.ParentId == pol.Id),
                    policyExceptionCount = exceptionList.Count(x => x.PolicyId == pol.Id),
                    issueCount = issueList.Count(x => x.PolicyId == pol.Id),
                    taskStatusCounts
                });
            }
            objListViewReturn.Items = returnList;
            return objListViewReturn;
        }
    }
}
