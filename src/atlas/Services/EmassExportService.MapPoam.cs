/*
 * Builds the list of column and value pairs for one POAM spreadsheet row from an issue, the
 * exported security plan data, two lookup dictionaries and the issue's consolidated milestone
 * data. It resolves the issue's identifier, organization and points of contact, then fills fixed
 * columns from issue fields. Columns for status, dates, comments and in-place mitigations are
 * chosen by the issue's status and the plan's system type. When the issue has risk mappings, the
 * mitigation, rationale and assessment texts are rebuilt from those mappings, and the finished
 * list is returned in the order the entries were added.
 */
using atlas.Models;
using Atlas.Controllers;
using Atlas.ResponseModels;
using Atlas.Utilities;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;
using Quartz;
using StrawberryShake;
using Syncfusion.XlsIO;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Claims;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Serialization;
using Atlas.ServiceContracts;
using Atlas.Application.Enums;

namespace atlas.Services;

public partial class EmassExportService : IEmassExportService
{
    #region Exports POAM
   

    /// <summary>
    /// issueOwnersDict is keyed by the same strings as MilestoneOwnerUpn and the points' UserId,
    /// and issueOrgsDict by organization id. allDevices is written into a single cell, one device
    /// per line.
    /// </summary>
    private async Task<List<CellColumnAndValue>> MapPoam(
        EmassPoamsExportViewModel? emassData,
        issues issue,
        IWorksheet worksheet,
        int rowNumber,
        Dictionary<string, atlasUser> issueOwnersDict,
        Dictionary<int, Organization> issueOrgsDict,
        List<string> allDevices,
        ConsolidatedMilestoneData consolidatedMilestones) {
       
        // The POAM ID takes the resolved identifier and adds the original milestone id when there
        // is one. For example, "123" with milestone 7 gives "P-123_7", and "123" with no milestone
        // gives "P-123".
        var ap = await _issueService.ResolveUniqueIdString(issue);
        // Column C
        var poamIDValue = consolidatedMilestones.OriginalMilestoneId.HasValue 
            ? $"P-{ap}_{consolidatedMilestones.OriginalMilestoneId.Value}"
            : $"P-{ap}";

        // Column D
        var organization = emassData.SecurityPlan.SystemOwner;
        // The organization defaults to the plan's system owner. When the issue may name an
        // external org, the dictionary result replaces it. A missed lookup sets organization to
        // null through the out parameter, which leaves the organization column empty.
        if (issuesExtensions.CanSelectExternalOrg(issue))
        {
            issueOrgsDict.TryGetValue(issue.OrganizationId, out organization);
        }
        // The configured CST organization is read on every call and fills the responsible entity
        // column.
        var cstOrg = await _globalConfigurationService.GetConfigurationByName(EmassConfigurations.cstOrg);

        // Column E
        issueOwnersDict.TryGetValue(consolidatedMilestones.MilestoneOwnerUpn, out var primaryMilestoneOwner);
        
        // Column F,G excecution date and secondary point of contact
        var executionDate = emassData.SecurityPlan.ExecutionDate;
        // This picks the first secondary point of contact whose non-null UserId is also a key in
        // issueOwnersDict. It is null when the list is null or nothing matches.
        var secondaryPointOfContact = emassData.SecurityPlan.SecondaryPointsOfContact?.FirstOrDefault(pc => pc.UserId != null &&
            issueOwnersDict.TryGetValue(pc.UserId ?? "", out _));

        // The empty-string key covers the case where no secondary contact was found.
        issueOwnersDict.TryGetValue(secondaryPointOfContact?.UserId ?? "", out var secondaryPointOfContactInfo);

        // The ID and control cells are filled only for primary issues and are left blank on other
        // rows. The primary point of contact falls back to the system owner's display name when
        // the milestone owner was not found. Fields that belong to IHaveACAT, IPair or
        // IHaveAdvEvent become EmptyValue when the issue does not implement that interface.
        List<CellColumnAndValue> cols = new List<CellColumnAndValue>() {
            new() { Column = DataMapping.IDColumn, Value = issue.IsPrimary ? poamIDValue : "", IsRequired = true },
            new() { Column = DataMapping.ControlColumn, Value = issue.IsPrimary ? await getControlAcronyms(issue, emassData.SecurityPlan.Id, false) : "", IsRequired = true },
            new() { Column = DataMapping.OriginalColumn, Value = issue.OriginalPoamId ?? "", IsRequired = true },
            new() { Column = DataMapping.OrganizationType, Value = organization?.ShortName, IsRequired = true },
            new() { Column = DataMapping.SourceIdentifying, Value = issue.Identification ?? "Unknown", IsRequired = true },
            new() { Column = DataMapping.PrimaryPointOfContactColumn, Value = primaryMilestoneOwner != null ? await _userService.GetUserName(primaryMilestoneOwner, emassData.SecurityPlan.Id) : emassData.SecurityPlan.SystemOwner?.PrimaryPointOfContact?.DisplayName, IsRequired = true },
            new() { Column = DataMapping.InitialPlannedExecutionDate, Value = issue.Created.ToString(DateTimeFormat.DashedMDY), IsRequired = true },
            new() { Column = DataMapping.MostRecentRevisionDate, Value = consolidatedMilestones.ModifiedDate?.ToString(DateTimeFormat.DashedMDY) ?? "", IsRequired = true },
            new() { Column = DataMapping.ResponsibleEntity, Value = cstOrg, IsRequired = true },
            new() { Column = DataMapping.PrimaryPointOfContactEmail, Value = primaryMilestoneOwner?.Email, IsRequired = true },
            new() { Column = DataMapping.MitigationDataColumn, Value = await FormatRelevantRisksAndMitigations(issue, emassData), IsRequired = true },
            new() { Column = DataMapping.AllTestResultDeviceColumn, Value = string.Join(DataMapping.NewLine, allDevices), IsRequired = true },
            new() { Column = DataMapping.RawSeverityColumn, Value = issue is IHaveACAT rs ? rs.RawSeverity ?? DataMapping.EmptyValue : DataMapping.EmptyValue, IsRequired = true },
            new() { Column = DataMapping.SeverityColumn, Value = issue.Severity ?? DataMapping.EmptyValue, IsRequired = true },
            new() { Column =DataMapping.RelevanceOfThreat, Value = issue is IHaveACAT ra ? ra.RelevanceOfThreat ?? DataMapping.EmptyValue : DataMapping.EmptyValue, IsRequired = true },
            new() { Column =DataMapping.LikelihoodColumn, Value = issue is IHaveACAT l ? l.Likelihood ?? DataMapping.EmptyValue : DataMapping.EmptyValue, IsRequired = true },
            new() { Column =DataMapping.ACATColumn, Value = issue is IHaveACAT ac ? ac.ACAT ?? DataMapping.EmptyValue : DataMapping.EmptyValue, IsRequired = true },
            new() { Column =DataMapping.ThreatDescription, Value = issue.Threat ?? DataMapping.EmptyValue, IsRequired = true },
            new() { Column = DataMapping.ResidualRiskLevel, Value = issue is IHaveACAT rr ? rr.ResidualRisk ?? DataMapping.EmptyValue: DataMapping.EmptyValue, IsRequired = true },
            new() { Column = DataMapping.MitigationDescription, Value =  issue.Description ?? DataMapping.EmptyValue, IsRequired = true}, 
            new() { Column = DataMapping.SecurityCheck, Value = issue.SecurityChecks ?? DataMapping.EmptyValue, IsRequired = true }, 
            new() { Column = DataMapping.Recommendation, Value = issue.Recommendations ?? DataMapping.EmptyValue, IsRequired = true }, 
            new() { Column = DataMapping.Justification, Value =  issue.Justification ?? DataMapping.EmptyValue, IsRequired = true }, 
            new() { Column = DataMapping.Navigation, Value = issue is IPair p ? p.NavigationGuide ?? DataMapping.EmptyValue : DataMapping.EmptyValue, IsRequired = true }, 
            new() { Column = DataMapping.AdvEvent, Value = issue is IHaveAdvEvent ae ? ae.AdvEventEvidence ?? DataMapping.EmptyValue : DataMapping.EmptyValue, IsRequired = true }
        };
        
        // Get primary milestone info
        var primaryMilestone = consolidatedMilestones.OriginalMilestone;

        // The original milestone's plan and resources take precedence. The issue's own values are
        // used when there is no milestone or the milestone value is null.
        cols.Add(new() { Column = DataMapping.ThirtyDayMoC, Value = primaryMilestone?.MitigationPlan ?? issue.MitigationPlan, IsRequired = true });
        cols.Add(new() { Column = DataMapping.ResourcesRequired, Value = primaryMilestone?.Resources ?? issue.Resources, IsRequired = true });

        // A null status is written as "Ongoing".
        cols.Add(new() { Column = DataMapping.StatusColumn, Value = issue.Status?.ToDescription() ?? "Ongoing"});
        // Cancelled, Delayed and Completed issues get a resolution date from ActualCompletionDate.
        // Every other status, null included, gets an estimated completion date from
        // ScheduledCompletionDate. In both cases the cell is EmptyValue when the date is missing.
        switch (issue.Status) {
            case atlas.Models.IssueStatus.Cancelled:
            case IssueStatus.Delayed:
            case IssueStatus.Completed:
                cols.Add(new() { Column = DataMapping.ResolutionDate, Value = issue.ActualCompletionDate.HasValue ? (issue.ActualCompletionDate ?? DateTime.Now).ToString(DateTimeFormat.DashedMDY) : DataMapping.EmptyValue, IsRequired = false});
                break;
            default:
                cols.Add(new() { Column = DataMapping.EstimatedCompletionDate, Value = issue.ScheduledCompletionDate.HasValue ? (issue.ScheduledCompletionDate ?? DateTime.Now).ToString(DateTimeFormat.DashedMDY) : DataMapping.EmptyValue, IsRequired = false});
                break;
        }

        
        // A null change reason becomes an empty string, so the cell value is never null.
        var comment = issue.StatusChangeReason ?? "";
        // A cell comment is attached only to cancelled issues with a non-blank reason. Other
        // statuses still write the reason as the value.
        cols.Add(new() { Column = DataMapping.Comments, Value = comment , AddComment = issue.Status is IssueStatus.Cancelled && !string.IsNullOrWhiteSpace(comment),Comment = comment });
        // Authorization plans get the fixed in-place text. Other plans compute it from their asset
        // target ids, the plan comments and the issue's expected completion date.
        if (emassData?.SecurityPlan?.systemType == SystemTypes.Authorization) {
            cols.Add(new() {
                Column = DataMapping.CAT1InPlaceMitigations,
                Value = DataMapping.CAT1InPlaceText,
                IsRequired = false});
        }
        else {
            // Null target ids become 0 and are then filtered out, so only positive ids are passed.
            // A missing asset list becomes an empty sequence.
            cols.Add(new() {
                Column = DataMapping.CAT1InPlaceMitigations,
                Value = CAT1Mitigations(emassData?.Assets?.Select(a => a.StigManagerTargetId ?? 0).Where(t => t > 0) ?? Enumerable.Empty<int>(), emassData.Comments ?? new List<string>(), issue.ExpectedCompletionDate),
                IsRequired = false});
        }

        // The mitigation, security check, recommendation, justification, navigation and
        // adversarial event columns are added a second time here. The list then holds two entries
        // for each of these columns: the earlier one from the issue fields and this later one
        // built from the mappings.
        if (issue.RiskIssueMappings!= null && issue.RiskIssueMappings.Any()) {
            var controlAcronyms = await getControlAcronyms(issue, emassData.SecurityPlan.Id);
            cols.Add(new() { Column = DataMapping.Assessment, Value = await BuildAssessments(issue), IsRequired = false}); 
            cols.Add(new() { Column = DataMapping.MitigationDescription, Value =  await BuildPOAMMitigations(issue), IsRequired = true}); 
            cols.Add(new() { Column = DataMapping.SecurityCheck, Value = await BuildTestMitigations(issue), IsRequired = true }); 
            cols.Add(new() { Column = DataMapping.Recommendation, Value = await BuildRecommendationMitigations(issue), IsRequired = true }); 
            cols.Add(new() { Column = DataMapping.Justification, Value =  await BuildJustificationMitigations(issue), IsRequired = true }); 
            cols.Add(new() { Column = DataMapping.Navigation, Value = await BuildNavigationMitigations(issue), IsRequired = true });
            cols.Add(new() { Column = DataMapping.AdvEvent, Value = await BuildAdvEventMitigations(issue), IsRequired = true});

            // The ACAT, severity and likelihood rationales are built from the risk mappings. They
            // use the DataMapping.ACAT, Severity and Likelihood columns rather than the rationale
            // columns used in the else branch.
            cols.Add(new() { Column = DataMapping.ACAT, Value = $"{await BuildACATRationale(issue)}", IsRequired = true}); 
            cols.Add(new() { Column = DataMapping.Severity, Value = $"{await BuildSeverityRationale(issue)}", IsRequired = true}); 
            cols.Add(new() { Column = DataMapping.Likelihood, Value = $"{await BuildLikelihoodRationale(issue)}", IsRequired = true}); 
        }
        else {

            // Without mappings, each rationale is one fixed sentence. For example, an ACAT of "II"
            // gives "The ACAT of II was chosen.", and a null value leaves a blank between "of" and
            // "was".
            cols.Add(new() { Column = DataMapping.ACATRationaleColumn,  Value = $"The ACAT of {issue.ACAT} was chosen.", IsRequired = true });
            cols.Add(new() { Column = DataMapping.SeverityRationaleColumn,  Value = $"The severity of {issue.Severity} was chosen.", IsRequired = true });
            cols.Add(new() { Column = DataMapping.LikelihoodRationaleColumn,  Value = $"The likelihood of {issue.Likelihood} was chosen.", IsRequired = true });
        }

        // Entries are returned in the order they were added, with no removal of duplicate columns.
        return cols;
    }
    #endregion
}
