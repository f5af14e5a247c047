/*
 * Builds a plan-of-action spreadsheet for one security plan from a macro-enabled Excel template
 * and returns it as a file download. ExportPoam opens the template with one Syncfusion engine and
 * clones it. It saves the clone to a uniquely named file under temp, fills header cells, and then
 * writes rows from row 8 for each group of the plan's POA&M issues. For each group, the first
 * consolidated milestone entry gets a full row from ExecuteExcelMapping. Later entries and any
 * additional milestone lines write only the milestone columns. ExecuteExcelMapping derives control
 * numbers, point-of-contact text, status, severity, mitigation and milestone cells, and flags
 * cells whose source data is missing so they get a comment and highlight.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Syncfusion.XlsIO;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class EmassExportService : IEmassExportService
    {
        /// <summary>
        /// The security plan POA&amp;M export as IEmassExportService names it; the file name is the export's own.
        /// </summary>
        public Task<FileStreamResult> ExportEmassSspPoams(SecurityPlanAggregateResult data, string strUserName, FileMetaData fileMetaData, CancellationToken cancellationToken = default) =>
            ExportPoam(data, cancellationToken, strUserName);

        /// <summary>
        /// The output FileStream is opened here and handed to the returned FileStreamResult without
        /// being closed, so reading and releasing it happens after this method returns.
        /// </summary>
        public async Task<FileStreamResult> ExportPoam(SecurityPlanAggregateResult data, CancellationToken cancellationToken,
                [ParameterDescription("Identifies the User receiving the export")] string strUserName)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            // Two engines are used: the first opens the template, and the second's application is
            // switched to before the clone is made. The finally block disposes both whether the
            // export succeeds or throws.
            ExcelEngine excelEngine = new ExcelEngine();
            ExcelEngine secondExcelengine = new ExcelEngine();
            try
            {
                // Use the template file as our main workbook
                var directory = _fileStorageService.RemoveIllegalCharacters(data.SecurityPlan.SystemName, cancellationToken);

                // With overall categorization "High" and a cleaned system name "SysA", the name is
                // eMASS_High_-_SysA_POAM_Export_<yyyyMMdd>.xlsm, using the UTC date, so repeated
                // exports on the same day share a download name.
                var eMassExportFileName = $"eMASS_{data.SecurityPlan.OverallCategorization}_-_{directory}_POAM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm";
                // The 32-hex-digit GUID prefix keeps concurrent exports with the same download
                // name from writing to the same file under temp. The prefix never reaches the
                // download name.
                var fileLocation = "temp/" + Guid.NewGuid().ToString("N") + "_" + eMassExportFileName;
                // "temp" and the template path are relative, so they resolve against the process
                // working directory.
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
                // All writes go to the clone, so the template workbook is only read. Worksheet 0
                // of the clone is the sheet every later cell write targets.
                var newWorkbook = templateWorkbook.Clone();
                var worksheet = newWorkbook.Worksheets[0];

                var outputStream = new FileStream(fileLocation, FileMode.Create, FileAccess.ReadWrite);
                newWorkbook.SaveAs(outputStream);


                // Once cloned, the template is closed, and only newWorkbook is used from here on.
                templateWorkbook.Close();

                // The returned user's TenantId is read with .Value on the next call, so a user
                // whose TenantId is null causes an InvalidOperationException there.
                var strUser = await _userService.GetUserByUserName(strUserName, cancellationToken);

                // Get Risks and Issues.
                var poamErin = await _issueService.GetAllIssuesQuery(data.SecurityPlan.Id, "securityplans").Where(x => x.IsPoam).ToListAsync(cancellationToken);
                // Only issues on this plan with IsPoam set reach here. The tuple holds
                // organizations keyed by int id in Item1 and issue owners keyed by string in
                // Item2, and both are passed into ExecuteExcelMapping for column E.
                var orgErinSet = await GetIssueOrgsAndOwners(poamErin, strUser.TenantId.Value, cancellationToken);
                // Groups risks, risk mappings and milestones into dictionaries that
                // ExecuteExcelMapping looks up by issue id (mappings, milestones) and by mapping
                // id (risks).
                var childResults = await GroupChildDataAsync(poamErin, cancellationToken);


                // Create ExportViewModel
                var exportViewModel = new EmassPoamsExportViewModel
                {
                    Assets = data.Assets?.Select(asset => asset.AssetViewable),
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
                // Data rows begin at row 8. rowNumber is the only counter that decides where cells
                // land.
                var consolidatedRowId = 0;
                var extraRowsAdded = 0;

                // Header cells are filled once, before any issue rows are written.
                PopulatePoamHeaderData(worksheet, exportViewModel, "securityplans");

                //Populate POAM Rows
                var issueGroups = GroupIssuesByUniqueIdentifier(poamErin);

                // Each group writes one row per consolidated milestone entry plus one row per
                // additional milestone line. A group whose consolidated list is empty writes no
                // rows at all.
                foreach (var group in issueGroups)
                {
                    // Get the first issue from the group for common data
                    var issue = group.First();
                    // Devices are gathered across the whole group, trimmed, with blanks dropped
                    // and exact duplicates removed; for example " srv1", "srv1 " and "" become the
                    // single entry "srv1".
                    var allDevices = group
                        .Where(i => !string.IsNullOrWhiteSpace(i.AssetIdentifier))
                        .Select(i => i.AssetIdentifier.Trim())
                        .Where(device => !string.IsNullOrWhiteSpace(device))
                        .Distinct()
                        .ToList();

                    var consolidatedMilestones = ConsolidateAllMilestones(group, exportViewModel);

                    for (var i = 0; i < consolidatedMilestones.Count; i++)
                    {
                        var consolidatedData = consolidatedMilestones[i];

                        // Only the first entry gets the full mapping, built from the group's first
                        // issue. Later entries repeat just the milestone columns I, J and K.
                        if (i == 0)
                        {
                            var formattedValues = await ExecuteExcelMapping(issue, worksheet, exportViewModel, allDevices, rowNumber, issueOwnersDict: orgErinSet.Item2, issueOrgsDict: orgErinSet.Item1, consolidatedData);
                            foreach (var mappedPoamData in formattedValues)
                            {
                                // Each mapping supplies a column letter that is joined with the
                                // current row, for example "D" and 8 give "D8", and the value is
                                // written as cell text.
                                newWorkbook.Worksheets[0].Range[$"{mappedPoamData.Column}{rowNumber}"].Text = mappedPoamData.Value;
                                if (mappedPoamData.AddComment)
                                {
                                    AddCommentAndHighlightToCell(newWorkbook.Worksheets[0], $"{mappedPoamData.Column}{rowNumber}", mappedPoamData.Comment);
                                }
                                extraRowsAdded++;
                            }
                        }
                        else
                        {
                            newWorkbook.Worksheets[0].Range[$"I{rowNumber}"].Text = consolidatedData.OriginalMilestoneId?.ToString() ?? "";
                            newWorkbook.Worksheets[0].Range[$"J{rowNumber}"].Text = consolidatedData.PrimaryMilestone;
                            newWorkbook.Worksheets[0].Range[$"K{rowNumber}"].Text = consolidatedData.PrimaryMilestone;
                            extraRowsAdded += 3; // Skip over rows that would be blank otherwise.
                        }
                        consolidatedRowId++;
                        // The row advances once per consolidated entry before any additional lines
                        // are written beneath it.
                        rowNumber++;

                        // Handle additional milestone rows
                        if (consolidatedData != null && consolidatedData.AdditionalMilestoneRows.Any())
                        {
                            // Each additional line takes its own row with only K filled. For
                            // example, if the first entry has two additional lines and a second
                            // entry follows, rows 8, 9 and 10 belong to the first entry and row 11
                            // to the second.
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
                // Activating the POA&M sheet makes it the selected sheet in the saved workbook.
                worksheet.Activate();
                outputStream.Position = 0;
                // Setting the length to zero discards the earlier save, so no bytes from the first
                // write remain past the end of the new content.
                outputStream.SetLength(0);
                newWorkbook.SaveAs(outputStream);
                // Rewinding lets the result stream the file from its first byte.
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
                    // The workbook has already been saved into the stream, so disposing the
                    // engines here leaves the returned file content intact.
                    excelEngine.Dispose();
                    secondExcelengine.Dispose();
                }
                catch (Exception ex)
                {
                    // A failure while disposing is written to the console and swallowed, so it
                    // cannot replace the returned result or an exception already in flight.
                    Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Returns column/value pairs for the first row of a group. It also clears cell E directly
        /// on the given worksheet, and the caller later writes the E mapping into that cell from
        /// the list.
        /// </summary>
        public async Task<List<CellColumnAndValue>> ExecuteExcelMapping(atlas.Models.issues issue, IWorksheet worksheet, EmassPoamsExportViewModel emassData, List<string> allDevices, int rowNumber, Dictionary<string, atlas.Models.atlasUser> issueOwnersDict, Dictionary<int, atlas.Models.Organization> issueOrgsDict, ConsolidatedMilestoneData consolidatedMilestones = null)
        {
            // Control numbers are chosen in order: from the asset security checks first, then from
            // control implementations linked to the issue, then from DetermineDefaultControl. A
            // missing SecurityPlan passes plan id 0.
            var controlsList = await GetControlsFromAssetSecurityChecks(issue, allDevices, emassData.SecurityPlan?.Id ?? 0);
            string cci;
            if (!string.IsNullOrWhiteSpace(controlsList))
            {
                cci = controlsList;
            }
            else
            {
                var existingControlImplementations = await _dataRepository.Read<controlImplementation>()
                    .Include(ci => ci.Control)
                    .Where(ci => ci.Issues.Any(i => i.Id == issue.Id))
                    .ToListAsync();
                if (existingControlImplementations.Count > 0)
                {
                    // A control "ac-2" becomes "AC-2.1", and an implementation with no Control and
                    // Id 17 becomes "CONTROL-17.1". Several results are joined with "; ".
                    var cciIds = existingControlImplementations.Select(ci => $"{ci.Control?.ControlId ?? $"Control-{ci.Id}"}.1".ToUpper());
                    cci = string.Join("; ", cciIds);
                }
                else
                {
                    cci = await DetermineDefaultControl(issue, emassData.SecurityPlan?.Id ?? 0);
                }
            }

            var rows = new List<CellColumnAndValue>
            {
                CreateExcelMapping("B", ""), // Security Control / Assessment Procedure 
                CreateExcelMapping("C", StripHtml(issue.Description)), 	//Weakness Description 
                CreateExcelMapping("D", cci, $"Control mapping: {cci} applied for issue #{issue.Id}."), 	//Security Control Number 
            };
            // Column E is cleared here so the cell is empty even before the caller writes the
            // point-of-contact value.
            worksheet.Range['E' + rowNumber.ToString()].Text = "";
            // Poc name, phone, email
            var hasMissingData = false;
            var missingDataReason = new StringBuilder();
            var pocData = new StringBuilder();

            // When the owner is not found, E is written empty and flagged with the reason. A null
            // OrgId is looked up as key 0.
            if (issueOwnersDict.TryGetValue(issue.IssueOwnerId, out var issueOwner))
            {
                // Find the organization for the issue
                var org = issueOrgsDict.TryGetValue(issue.OrgId ?? 0, out var orgObj) ? orgObj : null;
                if (org != null)
                {
                    // A complete contact reads "Org, First Last, phone, email". A missing
                    // organization drops the leading part but still writes the name.
                    pocData.Append(org.Name).Append(", ");
                }
                else
                {
                    hasMissingData = true;
                    missingDataReason.Append($"Missing Org for issue #{issue.Id} in RegScale.");
                }
                pocData.Append($"{issueOwner.FirstName} {issueOwner.LastName}");
                // Get phone number from issueOwner User Dictionary for phone number
                if (!string.IsNullOrEmpty(GetPhoneNumber(issueOwner)))
                {
                    // GetPhoneNumber runs twice, once for the test and once for the text.
                    pocData.Append($", {GetPhoneNumber(issueOwner)}");
                }
                else
                {
                    // Reasons are appended without separators, so an owner lacking both phone and
                    // email gets two sentences run together in one comment.
                    missingDataReason.Append($"{issueOwner.FirstName} {issueOwner.LastName} has no phone number on file.");
                    hasMissingData = true;
                }
                if (!string.IsNullOrEmpty(issueOwner.Email))
                {
                    pocData.Append($", {issueOwner.Email}");
                }
                else
                {
                    missingDataReason.Append($"{issueOwner.FirstName} {issueOwner.LastName} has no email on file.");
                    hasMissingData = true;
                }
            }
            else
            {
                missingDataReason.Append($" Missing issue owner from issue #{issue.Id}");
                hasMissingData = true;
            }

            // Determine if we have missing issue owner or organization to add message
            rows.Add(CreateExcelMapping("E", pocData.ToString(), missingDataReason.ToString(), hasMissingData));

            // F is flagged only when SecurityChecks is null or whitespace.
            rows.Add(CreateExcelMapping("F", StripHtml(issue.SecurityChecks), $"There is no information in the Security Checks field on issue #{issue.Id} in RegScale.", string.IsNullOrWhiteSpace(issue.SecurityChecks)));	// Security Checks

            // “System Engineers/ Developers”
            rows.Add(CreateExcelMapping("G", "System Engineers / Developers"));	// Resources Required

            // Dates use ToShortDateString, so their format follows the current culture of the
            // server.
            rows.Add(CreateExcelMapping("H", issue.DueDate.ToShortDateString())); // Scheduled Completion Date
            // L is flagged when Identification is null or empty.
            rows.Add(CreateExcelMapping("L", !string.IsNullOrEmpty(issue.Identification) ? issue.Identification : "",
                $"There is no data in the Issue Identification field on the Basic Info tab for issue #{issue.Id} in RegScale.",
                string.IsNullOrEmpty(issue.Identification)));	//Source Identifying Weakness

            // Status text is chosen in this order. Cancelled or Closed gives "Completed" with the
            // completion date, or the last-update date if there is none. Any other issue with a
            // completion date gives "Completed". Open or Pending Decommission gives "Ongoing". Any
            // other status gives "Risk Accepted".
            var cancelledStrings = new[] { Cancelled, "Closed" };
            var openStrings = new[] { "Open", "Pending Decommission" };
            // Formula =IF(G66<>"", "Completed " & TEXT(G66,"mm/dd/yyyy"),"")
            if (cancelledStrings.Any(s => s == issue.Status))
            {
                // If both dates are null, the cell reads "Completed " with no date after it.
                rows.Add(CreateExcelMapping("M", "Completed " + (issue.DateCompleted ?? issue.DateLastUpdated)?.ToShortDateString())); // Status Date
            }
            else if (issue.DateCompleted != null)
            {
                rows.Add(CreateExcelMapping("M", "Completed " + issue.DateCompleted?.ToShortDateString())); // Cancelled
            }
            else
            {
                // We need to see if the issue is longer relevent to the organization and put it into Cancelled or Closed yet there is no closed date
                // Making this Completed - Cancelled
                if (issue.Status == Cancelled && issue.DateCompleted == null)
                {
                    rows.Add(CreateExcelMapping("M", "Completed " + issue.DateLastUpdated?.ToShortDateString()));
                } else if (openStrings.Any(s => s == issue.Status))
                {
                    rows.Add(CreateExcelMapping("M", "Ongoing"));
                }
                else
                {
                    // Any status not matched above, including null, falls through to "Risk
                    // Accepted".
                    rows.Add(CreateExcelMapping("M", "Risk Accepted"));
                }
            }

            // All comments
            var commentsString = new StringBuilder();
            // The issue's POAM comments come first, then every plan comment, each ending with a
            // newline. The same plan comments appear in every group's row.
            commentsString.Append(StripHtml(issue.POAMComments) + "\n");
            if (emassData.Comments.Any())
            {
                foreach (var comment in emassData.Comments)
                {
                    commentsString.Append(StripHtml(comment.Comment) + "\n");
                }
            }
            rows.Add(CreateExcelMapping("N", commentsString.ToString()));	// Vendor Comments - Status of Progress
            // VeryLow is the severity used when nothing else sets it or when parsing a composite
            // value fails.
            var severityLevel = VeryLow;
            // Check if the severity is a composite of two severities
            if (issue.SeverityLevel?.Contains('-') == true)
            {
                try
                {
                    // A composite like "II - High" splits into "II" and "High" and yields "High".
                    // A first part of "IV" yields VeryLow whatever follows it.
                    var severityIds = issue.SeverityLevel.Split('-').Select(p => p.Trim()).ToList();
                    severityLevel = severityIds[0].TrimEnd() == "IV" ? VeryLow : severityIds[1].TrimEnd();
                }
                catch (Exception)
                {
                    Console.WriteLine($"Unable to parse severity level for issue: {issue.Id} Severity: {issue.SeverityLevel}");
                }
            }
            else
            {
                // A plain severity is used as given. When it is blank, the plan's overall
                // categorization is used, and VeryLow only if that is null.
                severityLevel = !string.IsNullOrWhiteSpace(issue.SeverityLevel) ? issue.SeverityLevel : emassData.SecurityPlan?.OverallCategorization ?? severityLevel;
            }
            rows.Add(CreateExcelMapping("O", severityLevel)); //Severity

            // Devices (all)
            var allDevicesString = "";
            // The group's trimmed device list is preferred. Otherwise the issue's own
            // AssetIdentifier is used as stored.
            if (allDevices != null && allDevices.Any())
            {
                allDevicesString = string.Join("\n", allDevices);
            } else if (!string.IsNullOrWhiteSpace(issue.AssetIdentifier))
            {
                allDevicesString = issue.AssetIdentifier;
            }
            rows.Add(CreateExcelMapping("P", StripHtml(allDevicesString))); // Affected Items/Devices

            // Mitigation
            var mitigationsString = new StringBuilder();
            // Only update if the severity is High or higher or Very High
            if (severityLevel is "High" or "Very High")
            {
                // Mitigations are gathered only for exactly "High" or "Very High". Each risk
                // mapping for the issue leads to the risks stored under that mapping's id, and
                // their Mitigation texts are joined with spaces.
                var mappings = emassData.RiskMappings.TryGetValue(issue.Id, out var map) ? map : new List<RiskIssueMappings>();
                if (mappings.Count > 0)
                {
                    foreach (var mapping in mappings)
                    {
                        var associatedRisks = emassData.Risks.TryGetValue(mapping.Id, out var risk) ? risk : new List<risks>();
                        if (associatedRisks.Count > 0)
                        {
                            foreach (var associatedRisk in associatedRisks)
                            {
                                mitigationsString.Append(associatedRisk.Mitigation).Append(' ');
                            }
                        }
                    }
                }

                // When nothing was gathered, Q reads "None".
                var mitigationText = mitigationsString.Length > 0 ? mitigationsString.ToString().TrimEnd() : "None";

                rows.Add(CreateExcelMapping("Q", mitigationText));	//Risk Mitigation
            }
            else
            {
                rows.Add(CreateExcelMapping("Q", "None"));	//Risk Mitigation
            }
            rows.Add(CreateExcelMapping("R", "None")); //Vulnerability Summary
            // S and V repeat the severity computed above, while T and W are fixed at "High".
            rows.Add(CreateExcelMapping("S", severityLevel)); //Likelihood Of Exploitation
            rows.Add(CreateExcelMapping("T", "High")); //Material Weakness
            rows.Add(CreateExcelMapping("U", "Adversarial High")); //Rule out or rigorously detect exploits of the material weakness
            rows.Add(CreateExcelMapping("V", severityLevel)); //Projected Risk from weakness
            rows.Add(CreateExcelMapping("W", "High")); //Justification for Risk and/or exclusion of controls.

            rows.Add(CreateExcelMapping("X", StripHtml(issue.SecurityImpact))); //Estimated effect of the material weakness
            rows.Add(CreateExcelMapping("Z", StripHtml(issue.RecommendedActions))); //Supplier-recommended solution for closing the weakness
            // Grab mitigation to adjust risk
            if (!string.IsNullOrEmpty(mitigationsString.ToString()))
            {
                // Adjust severity level down by one level
                severityLevel = severityLevel switch
                {
                    Moderate => "Low",
                    "Very High" => "High",
                    "High" => Moderate,
                    _ => VeryLow
                };
            }
            // Any gathered mitigation lowers the severity one step: "Very High" to "High" and
            // "High" to Moderate. O, S and V keep the level before mitigation, while Y and AA get
            // the lowered one. Only Y turns "IV" into VeryLow.
            rows.Add(CreateExcelMapping("Y", severityLevel == "IV" ? VeryLow : severityLevel)); //Risk from remediation and implementation 
            rows.Add(CreateExcelMapping("AA", severityLevel)); //Projected risk if no mitigations are put in place - should be the same
            // If we pass consolidated milestones and it has the base line, we should use that and any original milestones as the exclusion
            if (consolidatedMilestones != null && consolidatedMilestones.PrimaryMilestone != null)
            {
                // Add consolidated milestone. J is Planned Completion Date
                // K is Milestone Changes
                // I is original Milestone ID
                rows.Add(CreateExcelMapping("J", StripHtml(consolidatedMilestones.PrimaryMilestone)));
                // In the consolidated path, J and K both carry the primary milestone, matching how
                // continuation rows are written.
                rows.Add(CreateExcelMapping("K", StripHtml(consolidatedMilestones.PrimaryMilestone)));
            }
            else
            {
                // No consolidated milestones so we need to determine the milestone and changes from the issue
                var milestones = emassData.Milestones.TryGetValue(issue.Id, out var milestone) ? milestone : new List<Milestones>();
                // The issue's own milestones are listed in dictionary order as "Title date", one
                // per line.
                if (milestones.Count > 0)
                {
                    var milestoneString = new StringBuilder();
                    // Split off the first milestone in the list to populate the primary planned completion date
                    foreach (var mil in milestones)
                    {
                        // The line break goes before each milestone after the first, so with
                        // milestones A, B and C the text reads "A date\nB date\nC date".
                        if (milestones.IndexOf(mil) == 0)
                        {
                            milestoneString.Append(mil.Title + " " + mil.MilestoneDate.ToShortDateString());
                        }
                        else
                        {
                            milestoneString.AppendLine().Append(mil.Title + " " + mil.MilestoneDate.ToShortDateString());
                        }
                    }
                    rows.Add(CreateExcelMapping("J", StripHtml(milestoneString.ToString())));
                }
                else
                {
                    // With no milestones, J gets the recommended actions plus a deadline from the
                    // first-detected date, or the created date when that is missing. Any severity
                    // containing "High" adds 30 days, Moderate adds 90 and anything else adds 180.
                    // This uses the severity after the mitigation step, so a "High" issue that had
                    // a mitigation is Moderate here and gets 90 days.
                    var plannedComplete = "Please follow issue's recommended actions: " + (!string.IsNullOrEmpty(issue.RecommendedActions) ? issue.RecommendedActions : "NONE");
                    var dateFilter = issue.DateFirstDetected ?? issue.DateCreated;
                    if (severityLevel.Contains("High"))
                    {
                        dateFilter = dateFilter.Value.AddDays(30);
                    } else if (severityLevel == Moderate)
                    {
                        dateFilter = dateFilter.Value.AddDays(90);
                    }
                    else
                    {
                        dateFilter = dateFilter.Value.AddDays(180);
                    }
                    plannedComplete = plannedComplete + " " + dateFilter.Value.ToShortDateString();
                    rows.Add(CreateExcelMapping("J", StripHtml(plannedComplete))); //Planned completion date
                }

                // K is left blank whenever milestones come from the issue rather than from
                // consolidated data.
                rows.Add(CreateExcelMapping("K", "")); //Planned Completion Changes
            }

            var hasOriginalMilestone = consolidatedMilestones?.OriginalMilestoneId != null;
            if (hasOriginalMilestone)
            {
                rows.Add(CreateExcelMapping("I", consolidatedMilestones.OriginalMilestoneId.Value.ToString())); //Origin Indentifier
            }
            else
            {
                rows.Add(CreateExcelMapping("I", "")); //Origin Indentifier
            }
            return rows;
        }
    }
}
