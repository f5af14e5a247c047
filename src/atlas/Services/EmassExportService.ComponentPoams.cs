using System.Diagnostics;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using atlas.ViewModels;
using AutoMapper;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Newtonsoft.Json;
using System.Security.Claims;
using HtmlAgilityPack;
using Microsoft.IO;
using System.Data;
using System.IO.Compression;
using Microsoft.Extensions.Configuration;
using System.Threading;
using Newtonsoft.Json.Linq;
using Syncfusion.XlsIO;



namespace atlas.Services
{
    public partial class EmassExportService : IEmassExportService
    {

        /// <summary>
        /// The component POA&amp;M export as IEmassExportService names it; the file name is the export's own.
        /// </summary>
        public Task<FileStreamResult> ExportEmassComponentPoams(ComponentAggregateResult data, string strUserName, FileMetaData fileMetaData, CancellationToken cancellationToken = default) =>
            EmassPoamExportHelper(data, cancellationToken, strUserName);

        /// <summary>
        /// The POA&amp;M items among the issues.
        /// </summary>
        public List<issues> ApplyFilter(List<issues> issues) => issues.Where(x => x.IsPoam).ToList();

        /// <summary>
        /// The tenant's component of this id (none if there is no such component), with its owner and its plan's owner.
        /// </summary>
        public async Task<List<Components>> GetComponents(int tenantId, int componentId, CancellationToken cancellationToken = default) =>
            await _dataRepository.Read<Components>()
                .Include(x => x.ComponentOwner)
                .Include(x => x.SecurityPlans).ThenInclude(x => x.SystemOwner)
                .Where(x => x.TenantsId == tenantId && x.Id == componentId)
                .ToListAsync(cancellationToken);

        /// <summary>
        /// Keeps the items under the components (their parent, or their component further down) and their comments,
        /// each item given its component; the first component and its plan head the workbook.
        /// </summary>
        public Task PopulateComponentNamesForIssues(EmassPoamsExportViewModel poam, List<Components> components, CancellationToken cancellationToken = default)
        {
            var items = new List<issues>();
            foreach (var issue in poam.Issues)
            {
                issue.Component = components.FirstOrDefault(c => (issue.ParentModule == "components" && issue.ParentId == c.Id) || issue.ComponentId == c.Id);
                if (issue.Component != null)
                {
                    items.Add(issue);
                }
            }

            var itemIds = items.Select(x => x.Id).ToHashSet();
            poam.Issues = items;
            poam.Comments = poam.Comments.Where(x => itemIds.Contains(x.ParentId)).ToList();
            poam.Component = components.FirstOrDefault();
            poam.SecurityPlan = poam.Component?.SecurityPlans;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The component's POA&amp;M workbook for the current user; the export opens the template on its own engines.
        /// No component: not found.
        /// </summary>
        public IActionResult CreateWorkbook(IApplication application, EmassPoamsExportViewModel poam)
        {
            if (poam.Component == null)
            {
                return new NotFoundResult();
            }

            var data = new ComponentAggregateResult
            {
                Issues = poam.Issues.ToList(),
                Comments = poam.Comments.ToList(),
                Component = poam.Component,
                SecurityPlan = poam.SecurityPlan
            };
            return EmassPoamExportHelper(data, CancellationToken.None, _requestContext.UserName).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Builds the export workbook from a system's findings and returns it as a download stream.
        /// Findings with identical content share one row; every milestone after the first gets its
        /// own row below. The caller owns the returned stream, which stays open on the temp file.
        /// </summary>
        public async Task<FileStreamResult> EmassPoamExportHelper(atlas.ViewModels.ComponentAggregateResult data, CancellationToken cancellationToken, string strUserName)
        {
            var stopwatch = Stopwatch.StartNew();

            var excelEngine = new ExcelEngine();
            // Second engine hosts the cloned workbook so the clone is worked on apart from the
            // engine that opened the template.
            var excelEngine1 = new ExcelEngine();

            try
            {
                var strippedSecurityPlanTitle = _fileStorageService.RemoveIllegalCharacters(data.Component.Title, cancellationToken);
                // Name carries the categorization, cleaned title and UTC date; the temp path adds a
                // unique prefix so each export writes to its own file.
                var fileName = $"eMASS_{data.SecurityPlan?.OverallCategorization}_-_{strippedSecurityPlanTitle}_POAM_Export_{DateTime.UtcNow:yyyyMMdd}.xlsm";

                var outputFilePath = $"temp/{Guid.NewGuid():N}_{fileName}";

                // The relative "temp" folder resolves against the process working directory and is
                // created on first use.
                if (!Directory.Exists("temp"))
                {
                    Directory.CreateDirectory("temp");
                }

                var application = excelEngine.Excel;

                application.DefaultVersion = ExcelVersion.Xlsx;

                IWorkbook workbook;
                // Template stream is only needed while opening; the workbook is held in memory
                // after this block.
                await using (var templateStream = new FileStream("Resources/eMASS/ExcelTemplates/EMASS_POAM_Template.xlsm", FileMode.Open, FileAccess.Read))
                {
                    workbook = application.Workbooks.Open(templateStream);//open the document
                }

                // Since the workbook import has problems with refs, we will work on a copy of what's opened as a temporary fix
                application = excelEngine1.Excel;
                application.DefaultVersion = ExcelVersion.Xlsx;

                // Cells are written to the clone; the template workbook is closed right after the
                // first save.
                var workbook1 = workbook.Clone();
                var worksheet1 = workbook1.Worksheets[0];

                // Stream stays open past this method because the returned result reads from it, so
                // it is not wrapped in a using block.
                FileStream writeStream = new(outputFilePath, FileMode.Create, FileAccess.ReadWrite);

                // First save writes the untouched clone; the final save at the end of the method
                // writes it again to the same stream.
                workbook1.SaveAs(writeStream);
                workbook.Close();



                var exporter = await _userService.GetUserByUserName(strUserName, cancellationToken);

                var (issueOwnerOrgs, issueOwners) =
                    await GetIssueOrgsAndOwners(data.Issues, exporter.TenantId.Value, cancellationToken);
                // Component owner stands in when the system has no security plan.
                var owner = data.SecurityPlan != null ? data.SecurityPlan.SystemOwner : data.Component.ComponentOwner;
                (Dictionary<int, List<risks>> risks, Dictionary<int?, List<RiskIssueMappings>> RiskIssueMappings, Dictionary<int, List<Milestones>> Milestones) = await GroupChildDataAsync(data.Issues, cancellationToken);
                var emassPoamsExportViewModel = new EmassPoamsExportViewModel
                {
                    Assets = data.Assets,
                    Comments = data.Comments,
                    Component = data.Component,
                    Issues = data.Issues,
                    Exporter = exporter,
                    Owner = owner,
                    SecurityPlan = data.SecurityPlan,
                    Risks = risks,
                    RiskMappings = RiskIssueMappings,
                    Milestones = Milestones
                };

                // Data rows start at row 8; rows above it are taken by the template and the header
                // data.
                int csvRow = 8;

                int csvCounter = 0;
                int randId = 0;
                PopulatePoamHeaderData(worksheet1, emassPoamsExportViewModel, data.SecurityPlan != null ? "securityplans" : "components");

                // Each group yields at least one row per consolidated milestone, plus one row per
                // additional milestone row.
                var groupedIssues = GroupIssuesByUniqueIdentifier(data.Issues.ToList());

                foreach (var issueGroup in groupedIssues)
                {
                    // Because of the challenge with multi line cells, we will keep 1 issue per row and verifying mapping on all criteria
                    // For each group of issues with identical content, take the first issue info for poam mapping
                    var issueObj = issueGroup.First();

                    var AssetIdentifier = issueGroup
                                .Where(i => !string.IsNullOrWhiteSpace(i.AssetIdentifier))
                        .Select(i => i.AssetIdentifier.Trim());

                    // Create a list of unique devices connected to all issues in the group for the POAM field
                    var assetTypesList = AssetIdentifier
                        .Where(device => !string.IsNullOrWhiteSpace(device))
                        .Distinct()
                        .ToList();
                    // If this list is empty, the group writes no rows at all.
                    var consolidatedMilestones = ConsolidateAllMilestones(issueGroup, emassPoamsExportViewModel);

                    for (int i = 0; i < consolidatedMilestones.Count; i++)
                    {
                        var milestoneData = consolidatedMilestones[i];

                        // Only the primary row goes through the full mapping; later milestones
                        // fill columns I, J and K only.
                        if (i == 0) // First milestone goes on the main row (existing column-based logic)
                        {
                            // Map issue to POAM columns using existing logic for primary milestone
                            var mappings = await ExecuteExcelMapping(issueObj, worksheet1, emassPoamsExportViewModel, assetTypesList, csvRow, issueOwners, issueOwnerOrgs, milestoneData);

                            // Write to all the relevant columns in this row
                            foreach (var mapping in mappings)
                            {

                                worksheet1.Range[$"{mapping.Column}{csvRow}"].Text = mapping.Value;

                                if (mapping.AddComment)
                                {
                                    // Flags the cell for review with a comment and highlight
                                    // instead of leaving the value unmarked.
                                    AddCommentAndHighlightToCell(workbook1.Worksheets[0], $"{mapping.Column}{csvRow}", mapping.Comment);
                                }
                                csvCounter++;

                            }
                        }
                        else
                        {
                            // Keep original milestone columns for reference
                            worksheet1.Range[$"I{csvRow}"].Text = milestoneData.OriginalMilestoneId?.ToString() ?? "";
                            worksheet1.Range[$"J{csvRow}"].Text = milestoneData.PrimaryMilestone;
                            worksheet1.Range[$"K{csvRow}"].Text = milestoneData.PrimaryMilestone;

                            // Counter tracks cells written, so it rises by the three columns set
                            // here.
                            csvCounter += 3; // Column I + J + K
                        }

                        // Each milestone advances the row, so rows written by one group are
                        // contiguous.
                        csvRow++; //Increment pg and have loop move to next row
                        randId++;

                        // Consolidate additional milestones into Column K of the same row
                        if (milestoneData != null && milestoneData.AdditionalMilestoneRows.Any())
                        {
                            // Each additional row sits below its milestone row and fills only
                            // column K; for a milestone with two additional rows, three rows are
                            // used in total.
                            foreach (var milestoneRow in milestoneData.AdditionalMilestoneRows)
                            {
                                // Put all milestone changes in Column K, separated by newlines if multiple
                                worksheet1.Range[$"K{csvRow}"].Text = milestoneRow.MilestoneChanges;
                                csvCounter += 1; // Only Column K gets populated
                                csvRow++;
                            }
                        }

                        // Clear large objects to trigger potential cleanup
                        milestoneData = null;

                    }

                    issueObj = null;
                    assetTypesList = null;
                    consolidatedMilestones = null;
                }

                worksheet1.Activate();

                // save the workbook to the Excel file
                writeStream.Position = 0;
                writeStream.SetLength(0);
                workbook1.SaveAs(writeStream);

                // Reset the stream position to the beginning
                writeStream.Position = 0;

                // Return the file as a FileStreamResult
                var fileStreamResult = new FileStreamResult(writeStream, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")
                {
                    FileDownloadName = fileName
                };

                // Engines are disposed in the finally block after this return; the workbook was
                // already saved into the stream.
                return fileStreamResult;
            }
            finally
            {
                stopwatch.Stop();
                // Disposal errors are only written to the console so they never replace the result
                // or an exception already thrown.
                try
                {
                    excelEngine.Dispose();
                    excelEngine1.Dispose();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

    }
}
