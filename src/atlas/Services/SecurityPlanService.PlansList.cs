/*
 * Builds one page of security plans for the current user's tenant and attaches each plan's related
 * data. Plans are narrowed by optional id and search term, counted, then ordered by system name
 * and paged. Risks, security-plan control implementations, open issues, components and compliance
 * history are then loaded only for the plans on that page. They are grouped in memory per plan,
 * with status counts from GetScoreCounts. The user comes from _httpContextAccessor, the tenant
 * from _userSvc, and every source query starts from _rbacService.FindByUser for that user name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Net;
using atlas.Models;
using System.Linq.Expressions;
using Atlas.Services;
using atlas.ViewModels;

namespace atlas.Services {
    public sealed partial class SecurityPlanService {
        /// <summary>
        /// Returns a ListView whose TotalItems is the full filtered count and whose Items holds
        /// only the requested page.
        /// </summary>
        public async Task<ListView<object>> GetPlansList(string strSearch, int intPage, int pageSize, int intId, CancellationToken cancellationToken) {
            // Starts from the plan set FindByUser returns for the signed-in user name; the tenant
            // filter below narrows it further.
            var rawCfs = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            strSearch = WebUtility.UrlDecode(strSearch).ToLower();
            IQueryable<security_plans> instanceContext = rawCfs.AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();
            // An intId of 0 means no single-plan filter.
            if (intId != 0) {
                instanceContext = instanceContext.Where(t => t.Id == intId);
            }
            // The literal "undefined" means no search was given. The term is lower-cased, like the
            // names and identifiers it is matched against.
            if (strSearch != "undefined") {
                // The id is matched as text, so a search of "12" also matches plans 112 and 120.
                instanceContext = instanceContext.Where(t => t.SystemName.ToLower().Contains(strSearch) == true || t.Id.ToString().Contains(strSearch) == true || t.OtherIdentifier.ToLower().Contains(strSearch) == true);
            }
            // Counting happens before Skip and Take, so the total covers every matching plan, not
            // just this page.
            ListView<object> x_view = new ListView<object> {
                TotalItems = await instanceContext.CountAsync(cancellationToken)
            };

            // Pages are 1-based; zero or negative values fall back to the first page, e.g. page 3
            // with size 10 skips 20 plans and takes 10.
            if (intPage <= 0) { intPage = 1; }
            var plans = await instanceContext.OrderBy(x => x.SystemName).Skip((intPage - 1) * pageSize).Take(pageSize).ToListAsync(cancellationToken);

            // Related data below is loaded only for these page ids, not for every matching plan.
            var spIdList = plans.Select(x => x.Id).ToList();
            var risksCurrent = _rbacService.FindByUser<risks>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var cis = _rbacService.FindByUser<controlImplementation>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var iss = _rbacService.FindByUser<issues>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var comps = _rbacService.FindByUser<Components>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var cHist = _rbacService.FindByUser<complianceHistory>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var risksData = risksCurrent.AsNoTracking().Where(x => spIdList.Contains((int)x.SecurityPlanId)).Select(x => new { x.Status, x.SecurityPlanId }).ToList();
            // Only implementations whose parent module is "securityplans" are kept, ordered by
            // control SortId, and each plan's share keeps that order.
            var implementationsCurrent = cis.AsNoTracking().Where(x => spIdList.Contains((int)x.ParentId) && x.ParentModule == "securityplans").Include(x => x.Objectives)
                .Select(x => new { x.Status, x.ParentId, x.ParentModule, x.LastAssessmentResult, x.Weight, x.Id, x.DateLastAssessed, Family = x.Control.Family, Title = x.Control.Title, SortId = x.Control.SortId, ControlId = x.Control.ControlId }).OrderBy(x => x.SortId).ToList();
            // Only issues whose status is not Closed, Draft, Cancelled or Backlog are loaded.
            var issuesData = iss.AsNoTracking().Where(x => spIdList.Contains((int)x.SecurityPlanId) && x.Status != "Closed" && x.Status != "Draft" && x.Status != "Cancelled" && x.Status != "Backlog").Select(x => new { x.Id, x.Title, x.DueDate, x.Status, x.SeverityLevel, x.SecurityPlanId }).ToList();
            // Only the plan id is kept, since components are merely counted per plan.
            var components = comps.AsNoTracking().Where(x => spIdList.Contains((int)x.SecurityPlansId)).Select(x => new { x.SecurityPlansId }).ToList();
            var complianceHistoryData = cHist.AsNoTracking().Where(x => spIdList.Contains((int)x.ParentId) && x.ParentModule == "securityplans").Select(x => new { x.ParentId, x.ComplianceScore, x.EventDate }).ToList(); var outcome = new List<object>();
            foreach (var plan in plans) {
                StatusBoardCounts x_statuses = new StatusBoardCounts();
                IEnumerable<dynamic> x_ImplementationScore = null;
                IEnumerable<object> x_isshuesList = null;
                x_ImplementationScore = implementationsCurrent.Where(x => x.ParentId == plan.Id).ToList();
                // For a plan with no implementations, x_isshuesList stays null and is passed as
                // null to GetScoreCounts.
                if (implementationsCurrent.Any(x => x.ParentId == plan.Id)) {
                    x_isshuesList = x_ImplementationScore.Select(x => new { x.Status, x.LastAssessmentResult, x.Weight }).ToList();
                }
                IEnumerable<object> x_risksList = risksData.Where(x => x.SecurityPlanId == plan.Id).ToList();
                IEnumerable<object> x_issuesList = issuesData.Where(x => x.SecurityPlanId == plan.Id).ToList();
                int countcomponents = components.Count(x => x.SecurityPlansId == plan.Id);
                IEnumerable<object> x_complianceHistory = complianceHistoryData.Where(x => x.ParentId == plan.Id).ToList();
                // Counts come from the implementations' status, result and weight, the plan's
                // risks and its open issues.
                x_statuses = GetScoreCounts(x_isshuesList, x_risksList, x_issuesList);
                var item = new {
                    CurrentItem = plan,
                    RisksList = x_risksList,
                    ImplementationScore = x_ImplementationScore,
                    IssuesList = x_issuesList,
                    StatusObject = x_statuses,
                    Components = countcomponents,
                    ComplianceHistory = x_complianceHistory
                };
                outcome.Add(item);
            }
            // Items keeps the plan order of the paged query.
            x_view.Items = outcome;
            return x_view;
        }
    }
}
