/*
 * Builds one page of security plan summaries: it filters and counts the plans, loads the requested
 * page, then gathers risk, control, audit, task and score data for the whole page at once before
 * building one anonymous summary object per plan. Issue statuses, published components and the
 * compliance rollup are instead fetched inside the loop, using deferred queries built up front and
 * narrowed to each plan's id. The page's plans and their ids feed the related queries, so related
 * data is fetched only for plans being returned. The result pairs the total match count from
 * before paging with this page's items.
 */
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.RequestModels;
using atlas.Models;
using HtmlAgilityPack;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// Returns plans matching the optional id and search filters, paged by pageNumber and
        /// pageSize, where a recordId of 0 means no id filter. For example, pageNumber 3 with
        /// pageSize 50 skips 100 ordered rows and returns rows 101 to 150.
        /// </summary>
        public async Task<ListView<object>> GetBatchSecurityPlans(int recordId, string? searchString,
            CancellationToken cancellationToken, int pageNumber = 1, int pageSize = 50)
        {
            // No-tracking because the rows are only read and projected; TagWith adds the method
            // name as a comment on the generated SQL so these statements can be picked out in
            // database logs.
            IQueryable<security_plans>? query =
                Context
                    .security_plans
                    .AsNoTracking()
                    .TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}");

            ListView<object>? result = new ListView<object>();

            // A nonzero recordId narrows the result to at most one plan, but counting and paging
            // still run as usual.
            if (recordId != 0)
            {
                query = query.Where(p => p.id == recordId);
            }

            /*
                Filter by search string if we have one
            */
            if (!string.IsNullOrEmpty(searchString))
            {
                // A plan matches when either its acronym or its name contains the search text;
                // both conditions sit in the same query.
                query = query.Where(s => s.Acronym!.Contains(searchString) || s.Name!.Contains(searchString));
            }

            // Counted after filtering but before paging, so the total covers every match and not
            // just this page.
            int totalRecordCount = await query
                    .Select(s => s.id)
                    .CountAsync(cancellationToken);

            // Only the requested page of matching plans, ordered by id, is loaded and reported
            // here.
            List<security_plans>? securityPlans = await query
                .OrderBy(p => p.id)
                .Skip((pageNumber - 1) * pageSize)
                .Take(pageSize)
                .ToListAsync(cancellationToken);

            // These ids scope the risk, control, issue, component and compliance queries below;
            // Contains on this local list is translated into a membership test in the SQL rather
            // than run in memory.
            List<int> securityPlanIds = securityPlans.Select(sp => sp.id).ToList();

            /*
               Query to first get all applicable control statuses
           */
            IQueryable<risks> risksQuery = Context.risks.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                .Where(risk => securityPlanIds.Contains(risk.securityPlansId ?? -1));

            // As in the neighbouring risk, issue and component queries, a null plan key is
            // coalesced to -1 so the comparison is made on a plain int and such rows do not match
            // a page id.
            IQueryable<controlImplementation>? controlQuery = Context
                .controlImplementation.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                .Where(control => securityPlanIds.Contains(control.securityPlanId ?? -1));

            IQueryable<issues> issuesQuery = Context.issues.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                .Where(issue => securityPlanIds.Contains(issue.securityPlansId ?? -1));

            // Only published components are kept for a plan.
            IQueryable<Components> componentsQuery = Context.Components.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                .Where(component => securityPlanIds.Contains(component.SecurityPlanId ?? -1) && component.IsPublished == true);

            IQueryable<complianceHistory>? complianceHistoryQuery = Context.complianceHistory.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                .Where(control => securityPlanIds.Contains(Convert.ToInt32(control.objectId ?? "-1")));

            IQueryable<ComplianceSettings>? complianceSettingQuery = Context.ComplianceSettings.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                .Where(setting => securityPlanIds.Contains(setting.SecurityPlanId ?? -1) && setting.IsPublished == true);

            // Both collections under each settings list are eagerly loaded because the loop below
            // reads the mappings and the field groups from the rollup it fetches;
            // ComplianceSettingsList is included twice so that each ThenInclude branch starts from
            // it.
            IQueryable<ComplianceRollup>? complianceRollupQuery =
                Context.ComplianceRollup.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                    .Where(rollup => securityPlanIds.Contains(rollup.SecurityPlanId ?? -1))
                    .Include(rollup => rollup.ComplianceSettingsList)
                    .ThenInclude(cl => cl.RollupToControlImplementationMappings)
                    .Include(rollup => rollup.ComplianceSettingsList)
                    .ThenInclude(cl => cl.ComplianceSettingsFieldGroups);

            IQueryable<ComplianceSettingsFieldGroups>? complianceSettingsFieldGroupQuery =
                Context.ComplianceSettingsFieldGroups.AsNoTracking().TagWith($"SecurityPlanService.{nameof(GetBatchSecurityPlans)}")
                    .Where(fieldGroup =>
                        securityPlanIds.Contains(fieldGroup.ComplianceSetting!.SecurityPlanId ?? -1) &&
                        fieldGroup.ComplianceSetting!.IsPublished == true)
                    .Include(fieldGroup => fieldGroup.ComplianceSetting);

            // Loaded once for the whole page; only the tenant abbreviation is copied into every
            // item.
            TenantColorThemeResponseModel? tenantColors = await new ConfigurationService(Context).GetTenantColors();

            // Risk, control, audit, task and score data are fetched once for the whole page and
            // then sliced per plan by id inside the loop, instead of being queried per plan.
            List<RecordStatusCount<string?, int?>>? risks = await GetListOfRisksStatuses(risksQuery, cancellationToken);

            List<AggregationQueryResult<string, int, string, string, decimal, int, DateTime?, string, string, string,
                string>>? controls = await GetListOfcontrolStatuses(controlQuery, cancellationToken);

            List<AggregationQueryResult<int, string, DateTime, string, string, int?>>
                allAudits = await _complianceAuditService.GetOverallComplianceOutcomesByAsbSubmissionIds(
                    securityPlans.Select(sp => sp.id), cancellationToken);

            List<int?> tasksCounts = await GetListOfTasksStatuses(securityPlans, cancellationToken);

            List<AggregationQueryResult<int?, double, DateTime>> scores =
                await GetSecurityPlanScoresAsync(securityPlanIds, cancellationToken);

            List<object>? securityPlanResult = new List<object>();

            // Issues, components and the compliance rollup are narrowed by plan id and awaited on
            // each iteration, unlike the batched data above.
            foreach (security_plans? securityPlan in securityPlans)
            {
                // Skipped entries mean Items can hold fewer objects than were loaded for the page.
                if (securityPlan is null)
                {
                    continue;
                }

                IEnumerable<object>? securityPlanIssuesStatuses = await GetSecurityPlanIssuesStatuses(
                    issuesQuery.Where(issue => issue.securityPlansId == securityPlan.id), cancellationToken);

                IEnumerable<object>? securityPlanComponents =
                    await GetSecurityPlansComponentsFromQuery(
                        componentsQuery.Where(component => component.SecurityPlanId == securityPlan.id),
                        cancellationToken);

                IEnumerable<object>? securityPlanRisksStatuses =
                    GetSecurityPlanRisksStatusesGivenCountsAndId(risks, securityPlan.id);

                IEnumerable<object>? securityPlanControlStatuses =
                    GetSecurityPlanControlsStatusesGivenCountsAndId(controls, securityPlan.id);

                IEnumerable<object>? securityPlanTasksCounts = GetSecurityPlanTasksCountGivenCountsAndId(tasksCounts, securityPlan.id);

                // The ordering puts the lowest SettingGroup first and, within it, the most
                // recently updated rollup, so that one is taken; it is null when the plan has no
                // rollup.
                ComplianceRollup? complianceRollup =
                    await complianceRollupQuery
                        .OrderBy(t => t.SettingGroup)
                        .ThenByDescending(q => q.UpdatedDate)
                        .Where(q => q.SecurityPlanId == securityPlan.id)
                        .FirstOrDefaultAsync(cancellationToken);

                // A missing rollup or settings list leaves both counts at zero, giving an
                // identifiedSettingsCount of "0/0".
                List<ComplianceSettingsList>? complianceSettingsList = complianceRollup?.ComplianceSettingsList?.ToList();
                List<string>? applicableSettings = new List<string>();
                int totalSettings = 0;
                int identifiedListCount = 0;
                if (complianceSettingsList is not null)
                {
                    foreach (ComplianceSettingsList settings in complianceSettingsList)
                    {
                        // Only settings that map to at least one control implementation count
                        // toward the total.
                        if (settings.RollupToControlImplementationMappings!.Any())
                        {
                            totalSettings += 1;
                            // Of those, a setting counts as identified when any field group has
                            // the type Identified and a non-null, non-empty value, and a value
                            // made only of spaces still counts. Example: three mapped settings,
                            // two with such a field, give "2/3" and two names in
                            // applicableSettings.
                            if (settings.ComplianceSettingsFieldGroups!.Any(f =>
                                f.ControlImplFieldType.Equals("Identified") && f.FieldValue != null &&
                                f.FieldValue != string.Empty))
                            {
                                identifiedListCount += 1;
                                applicableSettings.Add(settings.SettingName);
                            }
                        }
                    }
                }

                // Audit outcomes were fetched for the whole page; this keeps the ones whose id is
                // this plan and reshapes them, renaming updatedDate to updateDate.
                List<AggregationQueryResult<int, string, DateTime, string, string, int?>>? securityPlanAudits =
                        allAudits.Where(a => a.id == securityPlan.id).ToList();
                var allAuditsForSecurityPlanEnumerable = securityPlanAudits
                    .Select(x => new
                    {
                        id = x.id,
                        title = x.title,
                        updateDate = x.updatedDate,
                        observation = x.observation,
                        recommendation = x.recommendation,
                        groupId = x.groupId
                    });

                // Scores are sliced the same way; the projection sets securityScore from
                // createdDate and securityDate from updatedDate.
                List<AggregationQueryResult<int?, double, DateTime>> securityPlanScoresForSecurityPlan =
                    scores.Where(s => s.id == securityPlan.id).ToList();
                var allSecurityPlanScoresForSecurityPlanEnumerable = securityPlanScoresForSecurityPlan
                    .Select(x => new
                    {
                        id = x.id,
                        securityScore = x.createdDate,
                        securityDate = x.updatedDate
                    });

                // Unnamed members take their source property names, such as Acronym and
                // TenantAbbreviation, and TenantAbbreviation is null when no tenant colors were
                // returned. totalTaskCount uses Single, which throws unless the tasks-count helper
                // yields exactly one element for this plan.
                object? temp = new
                {
                    securityPlan.id,
                    securityPlan.Acronym,
                    securityPlan.SystemName,
                    tenantColors?.TenantAbbreviation,
                    securityPlan.LatestVersion,
                    securityPlan.isPublic,
                    securityPlan.ATOExpirationDate,
                    securityPlan.DateSubmitted,
                    securityPlan.AuthorizationDate,
                    securityPlan.InformationSystemOwnerAcknowledge,
                    securityPlan.AuthorizingOfficialAcknowledge,
                    risksStatuses = securityPlanRisksStatuses,
                    controlsStatuses = securityPlanControlStatuses,
                    issuesStatuses = securityPlanIssuesStatuses,
                    securityPlanComponents,
                    totalTaskCount = securityPlanTasksCounts.Single(),
                    allAudits = allAuditsForSecurityPlanEnumerable,
                    identifiedMandatorySettingsList = applicableSettings,
                    identifiedSettingsCount = $"{identifiedListCount}/{totalSettings}",
                    allSecurityScores = allSecurityPlanScoresForSecurityPlanEnumerable,
                };
                securityPlanResult.Add(temp);
            }

            // TotalRecordCount is the match count from before paging while Items holds only this
            // page, so a caller can work out the page count, for example 120 matches at 50 per
            // page gives 3 pages.
            return new ListView<object>()
            {
                TotalRecordCount = totalRecordCount,
                Items = securityPlanResult
            };
        }
    }
}
