/*
 * Part of the eMASS POAM export service, covering three jobs. It merges milestones from a group of
 * issues into date-ordered text, choosing the latest milestone as the primary entry and giving
 * each other milestone its own row. It resolves an issue's device strings to assets, gathers each
 * asset's scanner IDs and looks each ID up in a mapping table scoped to a security plan, producing
 * a sorted, de-duplicated list of control IDs. It also fills hardware worksheet cells and flags
 * any that stay blank.
 */
namespace atlas.Services;

using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.Repositories;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.FeatureManagement;
using Microsoft.IO;
using Syncfusion.XlsIO;
using atlas.ViewModels;

/// <summary>
/// EmassExportService
/// Service for handling eMASS POAM export operations
/// </summary>
public partial class EmassExportService : IEmassExportService
{
    public struct FileMetaData
    {
        public string FileName { get; set; }
    }

    /// <summary>
    /// Consolidates milestone data from multiple issues, bifurcating earliest changes into a singular row
    /// and latest changes into individual rows for display in the bifurcated column range.
    /// </summary>
    private static ConsolidatedMilestoneData ConsolidateMilestones(List<atlas.Models.issues> issueGroup, EmassPoamsExportViewModel emassData)
    {
        // Milestones are pulled from emassData.Milestones by issue Id. An issue with no entry adds
        // nothing instead of failing.
        var allMilestones = new List<atlas.Models.Milestones>();

        // Collect all milestones from all issues in the group
        foreach (var issue in issueGroup)
        {
            if (emassData.Milestones.TryGetValue(issue.Id, out var milestones))
            {
                allMilestones.AddRange(milestones);
            }
        }

        // A group with no milestones yields defaults: null dates, empty strings and an empty row
        // list.
        if (!allMilestones.Any())
        {
            return new ConsolidatedMilestoneData();
        }

        // Sort milestones by date for consolidation
        var sortedMilestones = allMilestones
            .OrderBy(m => m.MilestoneDate)
            .ToList();

        // Find the earliest milestone (for singular earliest row)
        var earliestMilestone = sortedMilestones.FirstOrDefault();
        // DateDiscovered is the earliest milestone date in the whole group, whatever the
        // milestone's title.
        var dateDiscovered = earliestMilestone?.MilestoneDate;

        // Find the latest completion milestone (for date closed)
        var latestCompletionMilestone = sortedMilestones
            .Where(m => m.Title?.ToLower().Contains("close") == true ||
                       m.Title?.ToLower().Contains("complete") == true ||
                       m.Title?.ToLower().Contains("resolve") == true)
            .OrderByDescending(m => m.MilestoneDate)
            .FirstOrDefault();
        // Titles are matched as lower-cased substrings, so "Closed" or "Resolved" count and null
        // titles are skipped. If no title matches, DateClosed stays null.
        var dateClosed = latestCompletionMilestone?.MilestoneDate;

        // Build text with all milestones ordered by MilestoneDate ascending
        var milestoneTextBuilder = new System.Text.StringBuilder();
        foreach (var milestone in sortedMilestones)
        {
            if (milestoneTextBuilder.Length > 0)
                milestoneTextBuilder.AppendLine();

            // Each line is "Title date" in the current culture's short date format. A newline goes
            // only before later entries, so there is no trailing newline.
            milestoneTextBuilder.Append($"{milestone.Title} {milestone.MilestoneDate.ToShortDateString()}");
        }

        // Build changes text (tracking what changed from original)
        var changesTextBuilder = new System.Text.StringBuilder();
        var milestonesWithPredecessors = sortedMilestones
            .Where(m => m.PredecessorStepId.HasValue)
            .ToList();

        foreach (var milestone in milestonesWithPredecessors)
        {
            // The predecessor is searched among all milestones in the group, so it may belong to
            // another issue in the same group. A predecessor ID not found in the group adds no
            // line.
            var predecessor = allMilestones
                .FirstOrDefault(m => m.Id == milestone.PredecessorStepId!.Value);

            if (predecessor != null)
            {
                if (changesTextBuilder.Length > 0)
                    changesTextBuilder.AppendLine();

                changesTextBuilder.Append($"Updated from '{predecessor.Title}' ({predecessor.MilestoneDate.ToShortDateString()}) to '{milestone.Title}' ({milestone.MilestoneDate.ToShortDateString()})");
            }
        }

        // Create bifurcated data for the range: earliest (singular) + latest (individual rows if different)
        var additionalMilestoneRows = new List<MilestoneRowData>();

        // Ties on date go to the higher Id. For example, milestones 5 and 9 on the same day make 9
        // the primary, and 5 becomes an additional row.
        var latestMilestone = sortedMilestones.OrderByDescending(m => m.MilestoneDate).ThenByDescending(m => m.Id).FirstOrDefault();

        // Only create additional rows if we have multiple milestones
        var remainingMilestones = sortedMilestones
            .Where(m => m.Id != latestMilestone?.Id)
            .OrderByDescending(m => m.MilestoneDate)
            .ToList();

        // Every milestone except the primary becomes an additional row, newest first. A single
        // milestone therefore leaves the list empty. Any other entry sharing the primary's Id is
        // excluded too.
        foreach (var milestone in remainingMilestones)
        {
            // A null PredecessorStepId never equals an Id, so such rows get an empty
            // MilestoneChanges.
            var predecessorForRow = allMilestones
                .FirstOrDefault(m => m.Id == milestone.PredecessorStepId);

            var milestoneChanges = predecessorForRow != null
                ? $"Predecessor: {predecessorForRow.Title}"
                : "";

            additionalMilestoneRows.Add(new MilestoneRowData
            {
                MilestoneId = milestone.Id,
                MilestoneText = $"{milestone.Title} {milestone.MilestoneDate.ToShortDateString()}",
                MilestoneChanges = milestoneChanges
            });
        }

        // PrimaryMilestoneChanges is set to an empty string here. OriginalMilestoneId links the
        // primary text back to its milestone.
        return new ConsolidatedMilestoneData
        {
            DateDiscovered = dateDiscovered,
            DateClosed = dateClosed,
            MilestoneText = milestoneTextBuilder.ToString(),
            MilestoneChanges = changesTextBuilder.ToString(),
            // New fields for bifurcation
            PrimaryMilestone = latestMilestone != null
                ? $"{latestMilestone.Title} {latestMilestone.MilestoneDate.ToShortDateString()}"
                : "",
            PrimaryMilestoneChanges = "",
            OriginalMilestoneId = latestMilestone?.Id,
            AdditionalMilestoneRows = additionalMilestoneRows
        };
    }

    /// <summary>
    /// Get Security Check IDs from asset
    /// </summary>
    /// <param name="asset"></param>
    /// <returns></returns>

    private static List<string> ExtractSecurityChecksFromAsset(Atlas.Models.assets asset)
    {
        // IDs are added in a fixed order: Wiz, Tenable, Qualys, Sicura. Null or whitespace values
        // are skipped, others are kept untrimmed, and duplicates are not removed.
        var securityChecks = new List<string>();

        // Add security check fields
        if (!string.IsNullOrWhiteSpace(asset.WizId))
            securityChecks.Add(asset.WizId);

        if (!string.IsNullOrWhiteSpace(asset.TenableId))
            securityChecks.Add(asset.TenableId);

        if (!string.IsNullOrWhiteSpace(asset.QualysId))
            securityChecks.Add(asset.QualysId);

        if (!string.IsNullOrWhiteSpace(asset.SicuraId))
            securityChecks.Add(asset.SicuraId);

        return securityChecks;
    }

    /// <summary>
    /// Get control IDs for a specific security plan from asset security checks mapping
    /// </summary>
    /// <param name="securityCheck">Security check identifier (e.g., WizId)</param>
    /// <param name="securityPlanId">Security plan ID to filter mappings</param>
    private async Task<List<string>> MapSecurityCheckToControls(string securityCheck, int securityPlanId)
    {
        var controlIds = new List<string>();

        try
        {
            // Only one mapping row is read per check and plan, and it must match both values
            // exactly.
            var mapping = await Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions.FirstOrDefaultAsync(
                System.Linq.Queryable.Where(_dataRepository.Read<Atlas.Models.SecurityCheckControlMappings>(), m => m.SecurityCheckId == securityCheck && m.SecurityPlanId == securityPlanId));

            if (mapping?.JsonList != null)
            {
                // Blank entries in JsonList are dropped and the rest are trimmed before being
                // returned.
                foreach (var controlId in mapping.JsonList)
                {
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        controlIds.Add(controlId.Trim());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // The error is written to the console and then rethrown. Any failed lookup therefore
            // aborts the caller's whole control gathering instead of returning a partial list.
            Console.WriteLine($"[ERROR][MapSecurityCheckToControls] Failed to map security check '{securityCheck}' to controls: {ex.Message}");
            throw;
        }

        return controlIds;
    }

    /// <summary>
    /// Get security control IDs for all control identifiers in an issue through its assets and implementations
    /// </summary>
    private async Task<string> GetControlsFromAssetSecurityChecks(atlas.Models.issues issue, List<string>? allDevices, int securityPlanId)
    {
        // The set merges controls that several assets or checks map to.
        var controlIds = new HashSet<string>();  // Use HashSet to avoid duplicates

        // A null or empty device list returns an empty string without querying assets.
        if (allDevices?.Any() == true)
        {
            // Device strings must equal an asset's name, IPv4 or IPv6 address, FQDN, or its Wiz,
            // Tenable or Qualys ID. SicuraId is not a match field, but it is still used for
            // mapping once the asset is found.
            var assets = await Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions.ToListAsync(
                System.Linq.Queryable.Where(_dataRepository.Read<Atlas.Models.assets>(), a =>
                    allDevices.Contains(a.Name) ||
                    allDevices.Contains(a.IPAddress) ||
                    allDevices.Contains(a.IPv6Address) ||
                    allDevices.Contains(a.FQDN) ||
                    allDevices.Contains(a.WizId) ||
                    allDevices.Contains(a.TenableId) ||
                    allDevices.Contains(a.QualysId)));

            foreach (var asset in assets)
            {
                var securityChecks = ExtractSecurityChecksFromAsset(asset);
                foreach (var sc in securityChecks)
                {
                    // Each security check of each asset costs one awaited database query, run one
                    // after another.
                    var mapped = await MapSecurityCheckToControls(sc, securityPlanId);
                    foreach (var cid in mapped) controlIds.Add(cid);
                }
            }
        }

        // Join all unique control IDs with semicolon separator
        return controlIds.Any() ? string.Join("; ", controlIds.OrderBy(c => c)) : "";
    }

    private void SetHardwareCell(string column, string value, string fieldName, IWorksheet hardwareSheet, int index, Atlas.Models.assets asset)
    {
        // The cell address is the column letter plus the row, so "C" and 5 give "C5".
        string cellAddress = $"{column}{index}";
        hardwareSheet.Range[cellAddress].Text = value;
        // The value is written first and then read back. Only a cell that is still empty is
        // replaced or flagged.
        if(String.IsNullOrEmpty(hardwareSheet.Range[cellAddress].Value))
        {
            // Only a value whose string form is exactly "True" counts as virtual and gets
            // "Virtual". Any other value leaves the cell empty and adds a comment naming the asset
            // Id and field.
            if (asset.bVirtual.ToString() == "True")
            {
                hardwareSheet.Range[cellAddress].Text = "Virtual";
            }
            else
            {
                AddCommentAndHighlightToCell(worksheet: hardwareSheet, cellRange: cellAddress, $"Asset #{asset.Id} is missing data in the {fieldName} field within the Lifecycle tab in RegScale.");
            }
        }
    }

    /// <summary>
    /// Holds the result of milestone consolidation. Its strings default to empty and its row list
    /// is never null, so the empty-group result needs no null checks.
    /// </summary>
    public class ConsolidatedMilestoneData
    {
        public DateTime? DateDiscovered { get; set; }
        public DateTime? DateClosed { get; set; }
        public int? OriginalMilestoneId { get; set; }
        public string MilestoneText { get; set; } = "";
        public string MilestoneChanges { get; set; } = "";
        public string PrimaryMilestone { get; set; } = "";
        public string PrimaryMilestoneChanges { get; set; } = "";
        public List<MilestoneRowData> AdditionalMilestoneRows { get; set; } = new List<MilestoneRowData>();
    }

    /// <summary>
    /// One row per non-primary milestone. MilestoneChanges names the predecessor's title, or is
    /// empty when none is found.
    /// </summary>
    public class MilestoneRowData
    {
        public int? MilestoneId { get; set; }
        public string MilestoneText { get; set; } = "";
        public string MilestoneChanges { get; set; } = "";
    }
}
