/*
 * Serves read-only issue summaries that count issues per owner and security plan, or per owner and
 * component, and split each count by status. Every endpoint starts from the issues the role-based
 * service lets the signed-in user see. It loads them with their related owner, plan or component
 * records, then groups them in memory. The dated variants first narrow the query through
 * DateFilterHelpers, using a date field name and a start and end date; the "Forever" variants skip
 * that step. The drilldown endpoint returns the individual issues behind one owner-and-component
 * bucket, mapped to response models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using Atlas.Application.Entities;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Asp.Versioning;
using Atlas.RepositoryContracts;


namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// Lists every owner-and-plan bucket across all dates. Issues without a security plan are
        /// left out. A caught failure is logged to the console and returned as a message object in
        /// place of the list.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/groupByOwnerAndPlanThenStatusForever")]
        public async Task<Object> GroupByOwnerAndPlanThenStatusForever()
        {
            try
            {
                // Keeping only issues that have a SecurityPlan means each group can read
                // SystemName from its first issue.
                var issuesQuery = _rbacService.FindByUser<issues>(User.Identity.Name).AsNoTracking().Include(x => x.Facility).Include(x => x.Org).Include(x => x.IssueOwner).Include(x => x.QualityAssurer).Include(x => x.SecurityPlan).Where(x => x.SecurityPlan != null).AsQueryable();
                var issuesList = await issuesQuery.ToListAsync();
                // An empty result returns an empty array, so callers get the same shape as when
                // there are groups.
                if (issuesList.Count == 0)
                {
                    return new List<Object>();
                }
                // Sorting by DueDate first puts the groups in order of each group's earliest due
                // date, because GroupBy keeps the order in which keys first appear. The owner name
                // is blank when IssueOwnerId is null; otherwise it comes from the first issue,
                // since every issue in the group has that owner. For example, three issues for one
                // owner and plan with statuses Open, Open and Closed give ownerTotal 3, with
                // statuses of subTotal 2 for Open and 1 for Closed.
                var returnObj = issuesList.OrderBy(x => x.DueDate)
                                .GroupBy(x => new { x.IssueOwnerId, x.SecurityPlanId })
                                .Select(x => new
                                {
                                    issueOwner = x.Key.IssueOwnerId == null ? "" : x.Select(p => p.IssueOwner.FullName).First(),
                                    ownerId = x.Key.IssueOwnerId,
                                    ownerTotal = x.Count(),
                                    securityPlanName = x.Select(p => p.SecurityPlan.SystemName).First(),
                                    securityPlanId = x.Key.SecurityPlanId,
                                    statuses = x.GroupBy(p => p.Status).Select(p => new { subTotal = p.Count(), statusType = p.Key }).ToList()
                                }).ToList();
                return returnObj;
            }
            catch (Exception e)
            {
                // The full exception goes only to the console. The caller receives the generic
                // message as an ordinary result rather than an error status.
                Console.WriteLine($"An error occurred: {e}");
                return new { message = "An error occurred while processing your request." };
            }
        }

        /// <summary>
        /// Builds the same buckets as the undated plan endpoint, limited to issues that match the
        /// date range. The groups are not sorted, so they follow the order in which the query
        /// returned the issues.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/groupByOwnerAndPlanThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<Object> GroupByOwnerAndPlanThenStatus(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                var issuesQuery = _rbacService.FindByUser<issues>(User.Identity.Name).AsNoTracking().Include(x => x.Facility).Include(x => x.Org).Include(x => x.IssueOwner).Include(x => x.QualityAssurer).Include(x => x.SecurityPlan).Where(x => x.SecurityPlan != null).AsQueryable();
                // The date filter is applied to the query before the list is loaded, so only
                // issues in the range reach the grouping.
                issuesQuery = DateFilterHelpers.IssueDateFilter(issuesQuery, dateField, dtStart, dtEnd);
                var issuesList = await issuesQuery.ToListAsync();
                if (issuesList.Count == 0)
                {
                    return new List<Object>();
                }
                var returnObj = issuesList.GroupBy(x => new { x.IssueOwnerId, x.SecurityPlanId })
                .Select(x => new
                {
                    issueOwner = x.Key.IssueOwnerId == null ? "" : x.Select(p => p.IssueOwner.FullName).First(),
                    ownerId = x.Key.IssueOwnerId,
                    ownerTotal = x.Count(),
                    securityPlanName = x.Select(p => p.SecurityPlan.SystemName).First(),
                    securityPlanId = x.Key.SecurityPlanId,
                    statuses = x.GroupBy(p => p.Status).Select(p => new { subTotal = p.Count(), statusType = p.Key })
                                .ToList()
                }).ToList();
                return returnObj;
            }
            catch (Exception e)
            {
                Console.WriteLine($"An error occurred: {e}");
                return new { message = "An error occurred while processing your request." };
            }
        }

        /// <summary>
        /// Buckets issues by owner and component over the date range. Issues without a component
        /// are excluded, so each group can read the component Title.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/groupByOwnerAndComponentThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<Object> GroupByOwnerAndComponentThenStatus(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                var issuesQuery = _rbacService.FindByUser<issues>(User.Identity.Name).AsNoTracking().Include(x => x.Facility).Include(x => x.Org).Include(x => x.IssueOwner).Include(x => x.QualityAssurer).Include(x => x.Component).Where(x => x.Component != null).AsQueryable();
                issuesQuery = DateFilterHelpers.IssueDateFilter(issuesQuery, dateField, dtStart, dtEnd);
                var issuesList = await issuesQuery.ToListAsync();
                if (issuesList.Count == 0)
                {
                    return new List<Object>();
                }
                // The component name comes from the first issue of each group, which shares its
                // ComponentId with the rest. The owner name and status sub-counts work as in the
                // plan grouping.
                var returnObj = issuesList.GroupBy(x => new { x.IssueOwnerId, x.ComponentId })
                .Select(x => new
                {
                    issueOwner = x.Key.IssueOwnerId == null ? "" : x.Select(p => p.IssueOwner.FullName).First(),
                    ownerId = x.Key.IssueOwnerId,
                    ownerTotal = x.Count(),
                    componentName = x.Select(p => p.Component.Title).First(),
                    componentId = x.Key.ComponentId,
                    statuses = x.GroupBy(p => p.Status).Select(p => new { subTotal = p.Count(), statusType = p.Key })
                                .ToList()
                });
                return returnObj;
            }
            catch (Exception e)
            {
                Console.WriteLine($"An error occurred: {e}");
                return new { message = "An error occurred while processing your request." };
            }
        }

        /// <summary>
        /// Builds component buckets across all dates, with the same exclusion of issues that have
        /// no component and the same error handling as the dated version.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/groupByOwnerAndComponentThenStatusForever")]
        public async Task<Object> GroupByOwnerAndComponentThenStatusForever()
        {
            try
            {
                var issuesQuery = _rbacService.FindByUser<issues>(User.Identity.Name).AsNoTracking().Include(x => x.Facility).Include(x => x.Org).Include(x => x.IssueOwner).Include(x => x.QualityAssurer).Include(x => x.Component).Where(x => x.Component != null).AsQueryable();
                var issuesList = await issuesQuery.ToListAsync();
                if (issuesList.Count == 0)
                {
                    return new List<Object>();
                }
                var returnObj = issuesList.GroupBy(x => new { x.IssueOwnerId, x.ComponentId })
                .Select(x => new
                {
                    issueOwner = x.Key.IssueOwnerId == null ? "" : x.Select(p => p.IssueOwner.FullName).First(),
                    ownerId = x.Key.IssueOwnerId,
                    ownerTotal = x.Count(),
                    componentName = x.Select(p => p.Component.Title).First(),
                    componentId = x.Key.ComponentId,
                    statuses = x.GroupBy(p => p.Status).Select(p => new { subTotal = p.Count(), statusType = p.Key })
                                .ToList()
                });
                return returnObj;
            }
            catch (Exception e)
            {
                Console.WriteLine($"An error occurred: {e}");
                return new { message = "An error occurred while processing your request." };
            }
        }

        /// <summary>
        /// Returns the issues behind one bucket of the component grouping: intId is the component
        /// id and ownerId is the owner id. It applies the same date filter as the summary. There is
        /// no catch here, so an exception propagates to the framework.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/groupByOwnerAndComponentThenStatusDrilldown/{intId}/{ownerId}/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<IssueResponseModel>> GroupByOwnerAndComponentThenStatusDrilldown(int intId, string ownerId, string dateField, DateTime dtStart, DateTime dtEnd)
        {
            var rbacIssues = _rbacService.FindByUser<issues>(User.Identity.Name);
            var tenantId = _requestContext.TenantId;
            // Besides the role-based filter, this limits results to the tenant of the current
            // request, then to the given owner and component.
            var issuesQuery = rbacIssues.AsNoTracking().Include(x => x.Facility).Include(x => x.Org).Include(x => x.IssueOwner).Include(x => x.QualityAssurer).Include(x => x.Component)
            .Where(x => x.TenantsId == tenantId).Where(x => x.IssueOwnerId == ownerId).Where(x => x.ComponentId == intId).AsQueryable();
            issuesQuery = DateFilterHelpers.IssueDateFilter(issuesQuery, dateField, dtStart, dtEnd);
            var issuesList = await issuesQuery.ToListAsync();
            // AutoMapper converts the loaded entities into IssueResponseModel objects, which
            // become the response body.
            var responseObj = _mapper.Map<List<IssueResponseModel>>(issuesList);
            return responseObj;
        }

    }
}
