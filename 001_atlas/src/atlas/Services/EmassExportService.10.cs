/*
 * Builds an eMASS POAM spreadsheet for one security plan. ExportPoam clones a macro-enabled
 * template, saves the copy to a file under temp, fills the header cells, then writes one block of
 * rows per group of POAM issues and returns the file as a download. In each group, the first
 * consolidated milestone gets a full row whose cells MapPoam returns as an ordered list of column
 * and value pairs. Later milestones and their additional rows only fill milestone columns I, J and
 * K. Rows are written strictly downward from row 8, so the order of groups and milestones sets the
 * sheet layout.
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
    /// The exporter must have a TenantId, because .Value throws when it is null. The returned
    /// stream stays open for the FileStreamResult to read, while both Excel engines are disposed in
    /// finally whether the export succeeds or throws.
    /// </summary>
    public async Task<FileStreamResult> ExportPoam(SecurityPlanAggregateResult data, CancellationToken cancellationToken,
            [ParameterDescription("Identifies the User receiving the export")] string strUserName)
    {
        var stopwatch = new Stopwatch();
        stopwatch.Start();

        ExcelEngine excelEngine = new ExcelEngine();
        ExcelEngine secondExcelengine = new ExcelEngine();
        try
        {
            // Use the template file as our main workbook
            var directory = _fileStorageService.RemoveIllegalCharacters(data.SecurityPlan.SystemName, cancellationToken);

            // The name combines the categorization, the sanitized system name and today's UTC date
            // as yyyyMMdd, for example eMASS_High_-_Alpha_POAM_Export_<yyyyMMdd>.xlsm. Two exports
            // of the same plan on the same UTC day therefore get the same name.
            var eMassExportFileName = $"eMASS_{data.SecurityPlan.OverallCategorization}_-_{directory}_POAM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm";
            var fileLocation = "temp/" + eMassExportFileName;
            // The path is relative to the process working directory. The folder is created on
            // first use so that the FileStream below doesn't fail on a missing directory.
            if (!Directory.Exists("temp"))
            {
                Directory.CreateDirectory("temp");
            }

            //Read Template file
            IApplication application = excelEngine.Excel;
            application.DefaultVersion = ExcelVersion.Xlsx;

            IWorkbook templateWorkbook;
            await using (var inputStream = new FileStream("Resources/eMASS/ExcelTemplates/EMASS_POAM_Template.xlsm",
                FileMode.Open, FileAccess.Read))
            {
                templateWorkbook = application.Workbooks.Open(inputStream);
            }

            application = secondExcelengine.Excel;
            application.DefaultVersion = ExcelVersion.Xlsx;
            // The clone is what gets filled and saved, so the template file on disk is only read
            // and templateWorkbook can be closed right after.
            var newWorkbook = templateWorkbook.Clone();
            var worksheet = newWorkbook.Worksheets[0];

            // FileMode.Create truncates any earlier export with the same name. The stream is not
            // disposed here because it becomes the body of the returned FileStreamResult.
            var outputStream = new FileStream(fileLocation, FileMode.Create, FileAccess.ReadWrite);
            // This first save writes the still-unfilled copy. The filled workbook is saved into
            // the same stream again once all rows are written.
            newWorkbook.SaveAs(outputStream);


            templateWorkbook.Close();

            // The user found by name supplies the TenantId for the organization and owner lookups
            // and is recorded as the Exporter.
            var strUser = await _userService.GetUserByUserName(strUserName, cancellationToken);

            // Get Risks and Issues.
            var poamErin = await _issueService.GetAllIssuesQuery(data.SecurityPlan.Id, "securityplans").Where(x => x.IsPoam).ToListAsync(cancellationToken);
            // Item1 maps organization ids to organizations and Item2 maps user keys to users,
            // matching MapPoam's issueOrgsDict and issueOwnersDict. Both are built once for all
            // POAM issues rather than per row.
            var orgErinSet = await GetIssueOrgsAndOwners(poamErin, strUser.TenantId.Value, cancellationToken);
            // The grouped risks, risk mappings and milestones go into the view model that MapPoam
            // and ConsolidateAllMilestones read.
            var childResults = await GroupChildDataAsync(poamErin, cancellationToken);


            // Create ExportViewModel
            var exportViewModel = new EmassPoamsExportViewModel
            {
                Assets = data.Assets,
                Comments = data.Comments,
                Issues = poamErin,
                SecurityPlan = data.SecurityPlan,
                Owner = data.SecurityPlan.SystemOwner,
                Exporter = strUser,
                Risks = childResults.GroupedRisks,
                RiskMappings = childResults.GroupedRiskMappings,
                Milestones = childResults.GroupedMilestones
            };

            // Initialize row tracking
            var rowNumber = 8;
            var consolidatedRowId = 0;
            var extraRowsAdded = 0;

            // Header cells are filled before any POAM row, and data rows start at row 8 below
            // them.
            PopulatePoamHeaderData(worksheet, exportViewModel, "securityplans");

            //Populate POAM Rows
            var issueGroups = GroupIssuesByUniqueIdentifier(poamErin);

            // rowNumber carries across groups, so each group starts directly below the last row
            // written for the previous one.
            foreach (var group in issueGroups)
            {
                // Get the first issue from the group for common data
                var issue = group.First();
                // This collects device names from every issue in the group, not just the first.
                // For example, " srv1", "srv1 " and "" reduce to a single "srv1". Distinct
                // compares case-sensitively, so "SRV1" and "srv1" would both be kept.
                var allDevices = group
                    .Where(i => !string.IsNullOrWhiteSpace(i.AssetIdentifier))
                    .Select(i => i.AssetIdentifier.Trim())
                    .Where(device => !string.IsNullOrWhiteSpace(device))
                    .Distinct()
                    .ToList();

                // An empty list writes no rows for the group at all, not even the MapPoam row.
                var consolidatedMilestones = ConsolidateAllMilestones(group, exportViewModel);

                for (var i = 0; i < consolidatedMilestones.Count; i++)
                {
                    var consolidatedData = consolidatedMilestones[i];

                    // Only the first consolidated milestone gets the full issue row, so
                    // issue-level data appears once per group.
                    if (i == 0)
                    {
                        var formattedValues = await MapPoam(exportViewModel, issue, worksheet, rowNumber, issueOwnersDict: orgErinSet.Item2, issueOrgsDict: orgErinSet.Item1, allDevices, consolidatedData);
                        foreach (var mappedPoamData in formattedValues)
                        {
                            // Cells are written in list order, so when MapPoam adds the same
                            // column twice, for example MitigationDescription, the later value is
                            // what stays in the cell.
                            newWorkbook.Worksheets[0].Range[$"{mappedPoamData.Column}{rowNumber}"].Text = mappedPoamData.Value;
                            if (mappedPoamData.AddComment)
                            {
                                // MapPoam sets AddComment only for the comments cell of a
                                // cancelled issue with a non-blank status change reason.
                                AddCommentAndHighlightToCell(newWorkbook.Worksheets[0], $"{mappedPoamData.Column}{rowNumber}", mappedPoamData.Comment);
                            }
                            extraRowsAdded++;
                        }
                    }
                    else
                    {
                        // A follow-on milestone row sets only the milestone id, which is blank
                        // when absent, and puts the primary milestone text in both J and K.
                        newWorkbook.Worksheets[0].Range[$"I{rowNumber}"].Text = consolidatedData.OriginalMilestoneId?.ToString() ?? "";
                        newWorkbook.Worksheets[0].Range[$"J{rowNumber}"].Text = consolidatedData.PrimaryMilestone;
                        newWorkbook.Worksheets[0].Range[$"K{rowNumber}"].Text = consolidatedData.PrimaryMilestone;
                        extraRowsAdded += 3; // Skip over rows that would be blank otherwise.
                    }
                    consolidatedRowId++;
                    rowNumber++;

                    // Handle additional milestone rows
                    if (consolidatedData != null && consolidatedData.AdditionalMilestoneRows.Any())
                    {
                        // Each additional row takes its own worksheet row with only column K set.
                        // For example, starting at row 8, a group whose first milestone has two
                        // additional rows and whose second milestone has none fills row 8 fully, K
                        // in rows 9 and 10, and I/J/K in row 11. The next group then starts at row
                        // 12.
                        foreach (var additionalRow in consolidatedData.AdditionalMilestoneRows)
                        {
                            newWorkbook.Worksheets[0].Range[$"K{rowNumber}"].Text = additionalRow.MilestoneChanges;
                            extraRowsAdded++;
                            rowNumber++;
                        }
                    }
                    consolidatedData = null;
                }
                _ = consolidatedRowId % 1000;
                // Clear the group memory after processing.
                issue = null;
                allDevices = null;
                consolidatedMilestones = null;
            }
            worksheet.Activate();
            // This second save writes the populated workbook. The position is then reset so that
            // the download is read from the start of the stream.
            newWorkbook.SaveAs(outputStream);
            outputStream.Position = 0;

            // Return the FileStreamResult
            var resultRvt = new FileStreamResult(outputStream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")
            {
                FileDownloadName = eMassExportFileName
            };
            return resultRvt;
        }
        finally
        {
            stopwatch.Stop();
            try
            {
                // Disposal errors are written to the console and swallowed, so they cannot replace
                // the method's own result or exception. By this point the workbook has already
                // been saved into outputStream.
                excelEngine.Dispose();
                secondExcelengine.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
   

    /// <summary>
    /// Builds the cell list for a group's first row from the view model, the issue, the two lookup
    /// dictionaries and the consolidated milestone. The helper calls are awaited one after another,
    /// so the list order is fixed and deterministic.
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
       
        // ap is the issue's resolved unique id. With ap "123" and OriginalMilestoneId 4 the POAM
        // ID is P-123_4, and without a milestone id it is P-123.
        var ap = await _issueService.ResolveUniqueIdString(issue);
        // Column C
        var poamIDValue = consolidatedMilestones.OriginalMilestoneId.HasValue 
            ? $"P-{ap}_{consolidatedMilestones.OriginalMilestoneId.Value}"
            : $"P-{ap}";

        // Column D
        var organization = emassData.SecurityPlan.SystemOwner;
        // organization starts as the plan's system owner. For issues that may select an external
        // org, it is replaced by the lookup result. A missing OrganizationId key sets it to null,
        // which leaves the organization cell empty instead of falling back to the owner.
        if (issuesExtensions.CanSelectExternalOrg(issue))
        {
            issueOrgsDict.TryGetValue(issue.OrganizationId, out organization);
        }
        // The responsible-entity value comes from global configuration and is the same for every
        // row.
        var cstOrg = await _globalConfigurationService.GetConfigurationByName(EmassConfigurations.cstOrg);

        // Column E
        issueOwnersDict.TryGetValue(consolidatedMilestones.MilestoneOwnerUpn, out var primaryMilestoneOwner);
        
        // Column F,G excecution date and secondary point of contact
        var executionDate = emassData.SecurityPlan.ExecutionDate;
        // This picks the first secondary contact whose UserId is a key in the owners dictionary.
        // With a null list or no match it stays null, and the lookup below then uses an empty key
        // and yields null.
        var secondaryPointOfContact = emassData.SecurityPlan.SecondaryPointsOfContact?.FirstOrDefault(pc => pc.UserId != null &&
            issueOwnersDict.TryGetValue(pc.UserId ?? "", out _));

        issueOwnersDict.TryGetValue(secondaryPointOfContact?.UserId ?? "", out var secondaryPointOfContactInfo);

        // Only primary issues get the POAM ID and control cells; other issues leave them blank.
        // The IHaveACAT, IPair and IHaveAdvEvent checks fall back to DataMapping.EmptyValue both
        // when the issue doesn't implement the interface and when the value is null. The contact
        // name falls back to the system owner's primary contact when the milestone owner isn't in
        // the dictionary.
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

        // The primary milestone's mitigation plan and resources take precedence, and the issue's
        // own values are used when there is no milestone or its value is null.
        cols.Add(new() { Column = DataMapping.ThirtyDayMoC, Value = primaryMilestone?.MitigationPlan ?? issue.MitigationPlan, IsRequired = true });
        cols.Add(new() { Column = DataMapping.ResourcesRequired, Value = primaryMilestone?.Resources ?? issue.Resources, IsRequired = true });

        // A null status is shown as "Ongoing" and is handled by the default branch below.
        cols.Add(new() { Column = DataMapping.StatusColumn, Value = issue.Status?.ToDescription() ?? "Ongoing"});
        // Cancelled, Delayed and Completed issues fill the resolution-date column from
        // ActualCompletionDate. Every other status, null included, fills the estimated-completion
        // column from ScheduledCompletionDate. A missing date gives EmptyValue, not today's date.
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

        
        var comment = issue.StatusChangeReason ?? "";
        // The status change reason always fills the comments column, but it is attached as a
        // highlighted cell comment only for cancelled issues whose reason is not blank.
        cols.Add(new() { Column = DataMapping.Comments, Value = comment , AddComment = issue.Status is IssueStatus.Cancelled && !string.IsNullOrWhiteSpace(comment),Comment = comment });
        if (emassData?.SecurityPlan?.systemType == SystemTypes.Authorization) {
            cols.Add(new() {
                Column = DataMapping.CAT1InPlaceMitigations,
                Value = DataMapping.CAT1InPlaceText,
                IsRequired = false});
        }
        else {
            // Non-authorization plans pass CAT1Mitigations the positive STIG target ids of the
            // plan's assets, the plan comments and the issue's expected completion date. A null
            // target id becomes 0 and is dropped.
            cols.Add(new() {
                Column = DataMapping.CAT1InPlaceMitigations,
                Value = CAT1Mitigations(emassData?.Assets?.Select(a => a.StigManagerTargetId ?? 0).Where(t => t > 0) ?? Enumerable.Empty<int>(), emassData.Comments ?? new List<string>(), issue.ExpectedCompletionDate),
                IsRequired = false});
        }

        // For issues with risk mappings, these values are built from the mapped risks. They are
        // appended after the earlier entries, so they overwrite MitigationDescription,
        // SecurityCheck, Recommendation, Justification, Navigation and AdvEvent when the caller
        // writes the list in order.
        if (issue.RiskIssueMappings!= null && issue.RiskIssueMappings.Any()) {
            var controlAcronyms = await getControlAcronyms(issue, emassData.SecurityPlan.Id);
            cols.Add(new() { Column = DataMapping.Assessment, Value = await BuildAssessments(issue), IsRequired = false}); 
            cols.Add(new() { Column = DataMapping.MitigationDescription, Value =  await BuildPOAMMitigations(issue), IsRequired = true}); 
            cols.Add(new() { Column = DataMapping.SecurityCheck, Value = await BuildTestMitigations(issue), IsRequired = true }); 
            cols.Add(new() { Column = DataMapping.Recommendation, Value = await BuildRecommendationMitigations(issue), IsRequired = true }); 
            cols.Add(new() { Column = DataMapping.Justification, Value =  await BuildJustificationMitigations(issue), IsRequired = true }); 
            cols.Add(new() { Column = DataMapping.Navigation, Value = await BuildNavigationMitigations(issue), IsRequired = true });
            cols.Add(new() { Column = DataMapping.AdvEvent, Value = await BuildAdvEventMitigations(issue), IsRequired = true});

            cols.Add(new() { Column = DataMapping.ACAT, Value = $"{await BuildACATRationale(issue)}", IsRequired = true}); 
            cols.Add(new() { Column = DataMapping.Severity, Value = $"{await BuildSeverityRationale(issue)}", IsRequired = true}); 
            cols.Add(new() { Column = DataMapping.Likelihood, Value = $"{await BuildLikelihoodRationale(issue)}", IsRequired = true}); 
        }
        else {

            // Without mappings, each rationale cell is a one-sentence statement of the issue's own
            // value. For example, a Likelihood of Low gives "The likelihood of Low was chosen."
            cols.Add(new() { Column = DataMapping.ACATRationaleColumn,  Value = $"The ACAT of {issue.ACAT} was chosen.", IsRequired = true });
            cols.Add(new() { Column = DataMapping.SeverityRationaleColumn,  Value = $"The severity of {issue.Severity} was chosen.", IsRequired = true });
            cols.Add(new() { Column = DataMapping.LikelihoodRationaleColumn,  Value = $"The likelihood of {issue.Likelihood} was chosen.", IsRequired = true });
        }

        return cols;
    }
    #endregion
}
