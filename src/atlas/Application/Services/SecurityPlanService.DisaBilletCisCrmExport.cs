/*
 * Builds two pieces of security plan reporting. The first groups a plan's control implementations
 * by status into compliance rollups, each with a count and a theme colour. The second assembles a
 * CRM export from three parts: a continuous-monitoring JSON blob from the plan's compliance
 * settings, DISA billet CSV data for non-FedRamp overlays, and a UTC-timestamped file name. Each
 * method reads its data through the queryables or repositories it is given.
 */
using System.Linq.Expressions;
using System.Collections.Generic;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// Returns an empty list when the plan's settings record or its "status" field group is
        /// missing. Otherwise it returns one entry per rollup that at least one status maps to.
        /// </summary>
        private async Task<List<RollupToControlImplementationMapping>> MapControlsToComplianceSettings(
           security_plans ssp, IQueryable<controlImplementation> controls, IQueryable<ComplianceSettings> complianceSettings, IQueryable<ComplianceRollup> complianceRollups,
           IQueryable<ComplianceSettingsList> complianceSettingsLists, IQueryable<ComplianceSettingsFieldGroups> complianceSettingsFieldGroups, TenantColorThemeResponseModel tenantColorTheme)
        {
            // Find the ComplianceSettings record that matches the SSP.
            int? compSettingId = ssp.ComplianceSettingsId;

            var setting =
                await complianceSettings.FirstOrDefaultAsync(x => x.Id == compSettingId);

            // The field group whose FormFieldId is "status" owns the list of status names that
            // controls are matched against.
            var fieldGroup =
                await complianceSettingsFieldGroups.FirstOrDefaultAsync(x => x.ComplianceSettingsId == compSettingId && x.FormFieldId == "status");

            if (setting == null || fieldGroup == null)
            {
                return new List<RollupToControlImplementationMapping>();
            }

            var statuses =
                await complianceSettingsLists.Where(x => x.ComplianceSettingsFieldGroupsId == fieldGroup.Id).ToListAsync();

            // Controls are counted by exact status-name match, and each Count call on the
            // queryable runs its own query. Statuses with no rollup id become null and are
            // filtered out right after.
            var allMapping = statuses.Select(status =>
            {
                // Count how many control implementation statuses have the status
                var count = controls.Count(control => control.Status == status.StatusName);

                // Check to see if there's rollup for the given status
                if (!status.ComplianceRollupId.HasValue)
                {
                    return null;
                }

                return new MappingListItem()
                {
                    ComplianceSettingStatusName = status.StatusName,
                    ComplianceSettingListId = status.Id,
                    ComplianceRollupId = status.ComplianceRollupId.GetValueOrDefault(),
                    ControlCount = count
                };
            }).Where(mapping => mapping != null).ToList();

            if (allMapping.Count == 0)
            {
                return new List<RollupToControlImplementationMapping>()!;
            }

            // Several statuses can share one rollup, so grouping by rollup id merges their counts
            // and names into a single entry.
            var groupedMappings = allMapping.GroupBy((MappingListItem mapping) => mapping.ComplianceRollupId).Select(group =>
            new
            {
                ComplianceRollupId = group.Key,
                Items = group.ToList()
            }).Where(group => group.Items.Any()).ToList();

            // All rollups are loaded into memory keyed by Id. ToDictionary throws if two rollups
            // share an Id.
            Dictionary<int, ComplianceRollup> complianceRollupDictionary = complianceRollups.ToDictionary(rollup => rollup.Id);

            var mapping = groupedMappings.Select(group =>
            {
                // A status pointing at a rollup id that is not in the dictionary drops its whole
                // group from the result.
                if (!complianceRollupDictionary.TryGetValue(group.ComplianceRollupId, out var mappedRollup))
                {
                    return null;
                }

                // The rollup's Color is matched against the theme's renlaRenName values, with the
                // "Other" entry as the fallback.
                var colorInfo = tenantColorTheme.ColorTheme.performanceStatusTheme.Find(x => x.renlaRenName == mappedRollup.Color);

                if (colorInfo == null)
                {
                    colorInfo = tenantColorTheme.ColorTheme.performanceStatusTheme.Find(x => x.renlaRenName == "Other");
                }

                return new RollupToControlImplementationMapping
                {
                    RollupName = mappedRollup.Value,
                    RollupId = mappedRollup.Id,
                    RollupColor = colorInfo.value,
                    Count = group.Items.Sum(item => item.ControlCount),
                    RollupColorRenlaRenName = colorInfo.renlaRenName,
                    Statuses = group.Items.Select(item => item.ComplianceSettingStatusName).ToList()
                };
            }).Where(mapping => mapping != null).ToList();

            return mapping!;
        }

        public async Task<FedRampCisCrmExportViewModel> ExportFedrampCisCrmData(int intId, CancellationToken cancellationToken = default)
        {
            // This query is deferred and only runs later. It selects "Applicable" list entries
            // under current, non-deleted "Continuous Monitoring" settings of compliance type
            // "FED_CON_MON_D".
            var crmQuery =
                       _genericRepository.GetQueryableList<ComplianceSettingsList, ComplianceSettingsListResponseModel>()
                           .Where(originalQuery =>
                               originalQuery.StatusName == "Applicable" && originalQuery.ComplianceSettingsFieldGroups.ComplianceSettings.Name.Contains("Continuous Monitoring") == true &&
                               originalQuery.ComplianceSettingsFieldGroups.ComplianceSettings.DataIsCurrent == true && originalQuery.ComplianceSettingsFieldGroups.ComplianceSettings.DataIsDeleted == false &&
                               originalQuery.ComplianceSettingsFieldGroups.ComplianceSettings.ComplianceType.Abbreviation == "FED_CON_MON_D");

            var securityPlan =
              await _genericRepository.GetQueryable<security_plans>().FirstOrDefaultAsync(x => x.Id == intId, cancellationToken);

            // The settings filter depends on the plan loaded above. If the plan is not found,
            // the settings query is not run and no JSON is exported.
            crmQuery = crmQuery.Where(x => x.ComplianceSettingsFieldGroups.ComplianceSettingsId == securityPlan.ComplianceSettingsId);

            var jsonObject =
                securityPlan == null ? null : await crmQuery.FirstOrDefaultAsync(cancellationToken);

            // Starts as an empty string, so the export carries no JSON when no matching settings
            // entry exists.
            var controlData = string.Empty;

            if (jsonObject != null)
            {
                controlData = jsonObject.AdditionalInformation;
            }
            // The overlay abbreviation comes from the current, non-deleted plan row. It is null
            // when no such row exists.
            var controlOverlayAbbreviation =
                await _ssoGenericRepository
                    .GetQueryable<security_plans>()
                    .Where(x => x.Id == intId && x.DataIsDeleted == false && x.DataIsCurrent == true)
                    .Select(x => x.ControlOverlays!.Abbreviation)
                    .FirstOrDefaultAsync(cancellationToken);

            // string.Equals here is ordinal and case-sensitive. A null abbreviation is not equal
            // to FedRamp, so ProcessDisaData still runs with null.
            List<DisaBilletModel> disaBilletData =
                !string.Equals(controlOverlayAbbreviation, ControlLibraryConstants.FedRamp)
                    ? await ProcessDisaData(intId, controlOverlayAbbreviation, cancellationToken)
                    : new List<DisaBilletModel>();

            // For FedRamp overlays this receives an empty list.
            var disaExportData
                = PrepareDisaCrmCsvData(disaBilletData, controlOverlayAbbreviation);

            // One timestamp is captured so the file name uses a single UTC instant.
            var now = DateTime.UtcNow;
            // With intId 42, a CMMC overlay gives "CMMC_42_CRM_<yyyyMMddHHmmss>.csv". Any other
            // overlay, for example "X", gives "FedRAMP_Auth_42_X_CMEXP_<yyyyMMddHHmmss>.csv".
            return new FedRampCisCrmExportViewModel()
            {
                FileName =
                    string.Equals(controlOverlayAbbreviation, ControlLibraryConstants.CMMC)
                        ? $"{ControlLibraryConstants.CMMC}_{intId}_CRM_{now:yyyyMMddHHmmss}.csv"
                        : $"FedRAMP_Auth_{intId}_{controlOverlayAbbreviation}_CMEXP_{now:yyyyMMddHHmmss}.csv",
                JsonData = controlData ?? "",
                DisaBilletData = disaExportData
            };
        }
    }
}
