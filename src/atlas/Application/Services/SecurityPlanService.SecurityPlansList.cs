/*
 * Builds one page of security plans, each bundled with its risks, open issues, controls, component
 * count, compliance history and computed scores. The plans query is filtered, counted and paged by
 * system name first. Related rows are then loaded with one query per kind, limited to the page's
 * plan ids, so the per-plan lookups in the loop run in memory. Each plan's slices go to
 * GetScoreCounts and MapControlsToComplianceSettings, and the results are packed into anonymous
 * objects in a ListView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Models = atlas.Models;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// Returns a ListView whose TotalItems counts every plan matching the filters, while Items
        /// holds only the requested page. A pageNumber of zero or less is treated as 1. The
        /// pageSize value is used as given.
        /// </summary>
        public async Task<Models.ListView<object>> SecurityPlans(int recordId = 0, string searchString = "", int pageNumber = 1, int pageSize = 25,
            CancellationToken cancellationToken = default)
        {
            // The search text may arrive URL-encoded, so it is decoded before matching; for
            // example "web%20portal" becomes "web portal".
            searchString = WebUtility.UrlDecode(searchString);
            var securityPlans = _atlasDataRepository.Read<Models.security_plans>(null, cancellationToken);

            // A recordId of 0 means no id filter, so all plans stay in the query.
            if (recordId != 0)
            {
                securityPlans = securityPlans.Where(t => t.Id == recordId);
            }

            // The literal text "undefined" is treated the same as an empty search.
            if (!string.IsNullOrEmpty(searchString) && searchString != "undefined")
            {
                var lowerSearchString = searchString.ToLower();
                // Name and other identifier are matched case-insensitively by lower-casing both
                // sides. The Id is matched as text against the decoded, unlowered string, so a
                // search of "12" matches ids 12, 112 and 1203.
                securityPlans = securityPlans.Where(t =>
                    (t.SystemName != null && t.SystemName.ToLower().Contains(lowerSearchString)) ||
                    t.Id.ToString().Contains(searchString!) ||
                    (t.OtherIdentifier != null && t.OtherIdentifier.ToLower().Contains(lowerSearchString))
                );
            }

            // Calculate total items before pagination
            var totalItems = await securityPlans.CountAsync(cancellationToken);
            var returnModel = new Models.ListView<object>
            {
                TotalItems = totalItems
            };

            // Implement pagination
            if (pageNumber <= 0)
                pageNumber = 1;

            // Ordering by SystemName before Skip and Take keeps the pages stable. For example,
            // pageNumber 3 with pageSize 25 skips 50 rows and takes the next 25.
            var securityPlansResult = await securityPlans
                .OrderBy(x => x.SystemName)
                .Skip((pageNumber - 1) * pageSize)
                .Take(pageSize)
                .ToListAsync(cancellationToken);


            // Create a list of SecurityPlanIds
            var spIdList = securityPlansResult.Select(x => x.Id).ToList();

            // These Read calls only build queries. Nothing runs until a query is awaited further
            // down.
            var risks = _atlasDataRepository.Read<Models.risks>(null, cancellationToken);
            var mcis = _atlasDataRepository.Read<Models.controlImplementation>(null, cancellationToken);
            var issues = _atlasDataRepository.Read<Models.issues>(null, cancellationToken);
            var components = _atlasDataRepository.Read<Models.Components>(null, cancellationToken);
            var complianceHistories = _atlasDataRepository.Read<Models.complianceHistory>(null, cancellationToken);
            var complianceSettings = _atlasDataRepository.Read<Models.ComplianceSettings>();
            var rollups = _atlasDataRepository.Read<Models.ComplianceRollup>().Include(x => x.ComplianceSettingsList);
            var cslIncludeRollUpList = _atlasDataRepository.Read<Models.ComplianceSettingsList>().Include(x => x.ComplianceRollup);
            var complianceSettingFieldGroups = _atlasDataRepository.Read<Models.ComplianceSettingsFieldGroups>();
            var tenantThemeQuery = _atlasDataRepository.Read<Models.TenantColorTheme>();
            // Only the first tenant theme row is used. When none exists, the default empty
            // response model built on the next line is passed on instead.
            var tenantThemeFromRepo = await tenantThemeQuery.FirstOrDefaultAsync(cancellationToken);
            TenantColorThemeResponseModel tenantTheme = new TenantColorThemeResponseModel();

            if (tenantThemeFromRepo != null)
            {
                tenantTheme = _mapper.Map<TenantColorThemeResponseModel>(tenantThemeFromRepo);
            }


            // Only the status and plan id of risks belonging to the page's plans are fetched.
            // SecurityPlanId is cast to int for the id list comparison.
            var allRisks = await risks.AsNoTracking()
            .Where(x => spIdList.Contains((int)x.SecurityPlanId))
            .Select(x => new { x.Status, x.SecurityPlanId})
            .ToListAsync();

            // Control fields are flattened into a projection and sorted by SortId, so each plan's
            // slice in the loop keeps that order.
            var allControls = await mcis
                .Where(x => spIdList.Contains(x.ParentId) && x.ParentModule == "securityplans")
                .Include(x => x.Objectives)
                .Select(x => new { x.Status, x.ParentId, x.ParentModule, x.LastAssessmentResult, x.Weight, x.Id, x.DateLastAssessed, x.Control.Family, x.Control.Title, x.Control.SortId, x.Control.ControlId})
                .OrderBy(x => x.SortId)
                .ToListAsync(cancellationToken);

            var controls = await mcis
                .Where(x => spIdList.Contains(x.ParentId) && x.ParentModule == "securityplans")
                .ToListAsync(cancellationToken);

            // Issues in closed, draft, cancelled or backlog status are left out, so only active
            // issues reach the statistics and the result.
            var allIssues = await issues
            .Where(x => spIdList.Contains((int)x.SecurityPlanId) && 
                x.Status != ClosedStatus &&
                x.Status != "Draft" &&
                x.Status != CancelledStatus &&
                x.Status != "Backlog")
            .Select(x => new { x.Id, x.Title, x.DueDate, x.Status, x.SeverityLevel, x.SecurityPlanId})
            .ToListAsync(cancellationToken);

            // Only the plan id of each component is loaded. The loop counts how many times each id
            // occurs.
            var allComponents = await components
                .Where(x => spIdList.Contains((int)x.SecurityPlansId))
                .Select(x => x.SecurityPlansId)
                .ToListAsync(cancellationToken);

            // Compliance history rows for the page's plans carry the score and event date, and
            // they are returned to the caller unchanged.
            var allCompliance = await complianceHistories
                .Where(x => spIdList.Contains((int)x.ParentId) && x.ParentModule == "securityplans")
                .Select(x => new { x.ParentId, x.ComplianceScore, x.EventDate})
                .ToListAsync(cancellationToken);

            var dataList = new List<object>();
            // Results are added in the same order as the paged, name-sorted plans.
            foreach (var y in securityPlansResult)
            {
                // Select all controls for the current securityplan
                var currentControls = allControls
                    .Where(x => x.ParentId == y.Id)
                    .ToList();
                IEnumerable<object>? controlStatData = null;

                // Status data is built only when at least one control has the status "Closed".
                // Otherwise null is passed to GetScoreCounts.
                if (currentControls.Any(x => x.Status == "Closed"))
                {
                    controlStatData = currentControls.Select(x => new
                    {
                        x.Status,
                        x.LastAssessmentResult,
                        x.Weight,
                    }).ToList();
                }

                var currentRisks = allRisks
                    .Where(x => x.SecurityPlanId == y.Id)
                    .ToList();


                // fetch raw data for poam and compliance
                var currentIssues = allIssues
                    .Where(x => x.SecurityPlanId == y.Id)
                    .ToList();

                // Counts the component rows whose plan id equals this plan's id. The count is 0 if
                // the plan has no components.
                var currentComponentCount = allComponents
                    .Count(x => x == y.Id);

                var currentComplianceHistory = allCompliance
                    .Where(x => x.ParentId == y.Id)
                    .ToList();

                // minimize processing overlap with subroutine
                var pStatData = GetScoreCounts(controlStatData, currentRisks, currentIssues);

                // call subroutines
                var complianceAndControlStats = await MapControlsToComplianceSettings(
                    y,
                    mcis.Where(x => x.ParentId == y.Id && x.ParentModule == "securityplans"),
                    complianceSettings,
                    rollups,
                    cslIncludeRollUpList,
                    complianceSettingFieldGroups,
                    tenantTheme
                );

                // The calculations value comes from MapControlsToComplianceSettings. That call is
                // awaited once per plan and receives a fresh, unexecuted controls query filtered
                // to this plan.
                dataList.Add(new
                {
                    securityPlan = y,
                    risks = currentRisks,
                    controls = currentControls,
                    issues = currentIssues,
                    statData = pStatData,
                    componentCount = currentComponentCount,
                    complianceHistory = currentComplianceHistory,
                    calculations = complianceAndControlStats
                });
            }
            // Items holds only the current page, while TotalItems was counted before paging.
            returnModel.Items = dataList;
            return returnModel;
        }
    }
}
