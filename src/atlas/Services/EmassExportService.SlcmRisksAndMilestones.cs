/*
 * Builds cell values for an eMASS POA&M and controls spreadsheet: responsibility text, frequency
 * and weight labels, risk levels, mitigation and custom-field columns, and milestone data grouped
 * into chains. Most helpers read through _dataRepository with EF Core queries and then either
 * return strings or write straight into an IWorksheet row. SlcmResponsibilities builds its text
 * from SlcmGetOrganization, SlcmLeveragedResponsibilities and role lookups.
 * ConsolidateAllMilestones uses GetMilestoneChain to walk each milestone tree from its root. The
 * cell writers take an A1-style row number and fixed column letters, so the caller picks the row
 * and these methods fill only columns T through AT.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Services
{
    /// <summary>
    /// Service for generating eMASS export spreadsheets for Information System assets.
    /// Provides export to Excel format that can be uploaded to eMASS for POA&amp;M reporting.
    /// </summary>
    public partial class EmassExportService : IEmassExportService
    {
        /// <summary>
        /// Picks a responsibility text from the ccp and scd pair, then adds leveraged authorization
        /// titles and control roles when the pair calls for them. Pairs that match none of the
        /// cases below still get the role section, because include_control_roles defaults to true
        /// and get_leveraged stays false. Every path past the first return reads
        /// data.Control.Item2, so Item2 must be non-null there.
        /// </summary>
        private async Task<string> SlcmResponsibilities(atlas.ViewModels.NormalizedControls data, string ccp, string scd, int? orgId)
        {
            // Built up in a fixed order: tier prefix, organization name, leveraged titles, then
            // role names and assigned users.
            string responsibility = "";
            bool get_leveraged = false;

            bool include_control_roles = true;

            // This pair returns at once, so it gets no leveraged titles and no role names, and it
            // does not read data at all.
            if (ccp == "Common" && scd == "Common")
            {
                return "DoN Tier 2";
            }
            if (ccp == "DoD" && scd == "Common")
            {
                get_leveraged = true;
                responsibility += "DoD Tier 1";
            }
            // Unlike the DoD case, no tier prefix is added, so the text starts with leveraged
            // titles or role names.
            if (ccp == "Enclave" && scd == "Common")
            {
                get_leveraged = true;
                // include control roles
            }
            // The hybrid case is the only one that turns roles off and adds an organization. For
            // example, with org 7 named "X" and one leveraged title "Y", the result is "DoD Tier
            // 1, X, Y".
            if (ccp == "" && scd == "Hybrid")
            {
                get_leveraged = true;
                include_control_roles = false;
                responsibility += "DoD Tier 1";
                if (orgId != null)
                {
                    // The int cast is safe because of the null check. If no organization has this
                    // id, SlcmGetOrganization returns an empty string and the text ends with a
                    // trailing ", ".
                    responsibility += ", " + await SlcmGetOrganization((int)orgId);
                }
            }
            if (ccp == "" && scd == "System-Specific")
            {
                get_leveraged = true;
                responsibility += "DoN Tier 2";
            }

            // The comma goes in only when both sides are non-empty, so an empty leveraged result
            // leaves the text unchanged.
            if (get_leveraged)
            {
                Task<string> ldGetLeveragedResponsibilitiesTask = this.SlcmLeveragedResponsibilities(data.Control.Item2.Id);
                string leveraged_data = await ldGetLeveragedResponsibilitiesTask;

                if (leveraged_data.Length > 0)
                {
                    if (responsibility.Length > 0)
                    {
                        responsibility += ", ";
                    }
                    responsibility += leveraged_data;
                }
            }

            if (include_control_roles)
            {
                // First comes the role assigned directly to the control through SystemRoleId.
                // Implementing roles follow below.
                if (data.Control.Item2.SystemRoleId != null)
                {
                    List<SystemRoles> sysRoles;

                    sysRoles = await _dataRepository.Read<SystemRoles>()
                        .Where(x => x.Id == data.Control.Item2.SystemRoleId)
                        .ToListAsync();
                    foreach (SystemRoles sysRole in sysRoles)
                    {
                        if (responsibility.Length > 0)
                        {
                            responsibility += ", ";
                        }
                        responsibility += sysRole.RoleName;
                        // A stored AssignedUser value takes precedence. The user service is
                        // queried only when only AssignedUserId is set, which costs one extra call
                        // per such role.
                        if (sysRole.AssignedUser != null)
                        {
                            if (responsibility.Length > 0)
                            {
                                responsibility += ", ";
                            }
                            responsibility += " - " + sysRole.AssignedUser;
                        }
                        else if (sysRole.AssignedUserId != null)
                        {
                            if (responsibility.Length > 0)
                            {
                                responsibility += ", ";
                            }
                            var au = await _userService.GetUserById(sysRole.AssignedUserId);
                            responsibility += " - " + au.FullName;
                        }
                    }
                }

                // Implementing roles are matched by the control id together with ParentModule
                // "controls", so roles with the same ParentId under other modules are left out.
                List<ImplementingRoles> ctrlImpRole;
                ctrlImpRole = await _dataRepository.Read<ImplementingRoles>()
                    .Where(x => x.ParentId == data.Control.Item2.Id && x.ParentModule == "controls")
                    .ToListAsync();

                foreach (ImplementingRoles curImpRole in ctrlImpRole)
                {
                    if (responsibility.Length > 0)
                    {
                        responsibility += ", ";
                    }

                    // get the whole system role
                    SystemRoles? sysRole = null;
                    // A Role navigation value that is already loaded is used as is. Otherwise the
                    // role is queried by RoleId, and if several rows match, the last one
                    // enumerated wins.
                    if (curImpRole.Role != null)
                    {
                        sysRole = curImpRole.Role;
                    }
                    else
                    {
                        List<SystemRoles> sysRoles = await _dataRepository.Read<SystemRoles>()
                            .Where(x => x.Id == curImpRole.RoleId)
                            .ToListAsync();
                        foreach (SystemRoles s in sysRoles)
                        {
                            sysRole = s;
                        }
                    }

                    if (sysRole != null)
                    {
                        if (responsibility.Length > 0)
                        {
                            responsibility += ", ";
                        }
                        responsibility += sysRole.RoleName;
                        if (sysRole.AssignedUser != null)
                        {
                            if (responsibility.Length > 0)
                            {
                                responsibility += ", ";
                            }
                            responsibility += " - " + sysRole.AssignedUser;
                        }
                        else if (sysRole.AssignedUserId != null)
                        {
                            if (responsibility.Length > 0)
                            {
                                responsibility += ", ";
                            }
                            var au = await _userService.GetUserById(sysRole.AssignedUserId);
                            responsibility += " - " + au.FullName;
                        }
                    }
                    // Reset on each pass so a role from one implementing role cannot carry over to
                    // the next.
                    sysRole = null;
                }
            }
            return responsibility;
        }

        /// <summary>
        /// Returns the names of organizations with this id, joined by ", ". It returns an empty
        /// string when none match.
        /// </summary>
        private async Task<string> SlcmGetOrganization(int orgId)
        {
            string orgList = "";
            List<Organization> sysOrg = await _dataRepository.Read<Organization>()
                .Where(x => x.Id == orgId)
                .ToListAsync();
            foreach (Organization org in sysOrg)
            {
                if (orgList.Length > 0)
                {
                    orgList += ", ";
                }
                orgList += org.Name;
            }
            return orgList;
        }

        /// <summary>
        /// Collects the titles of leveraged authorizations linked to a control through its
        /// ImplementationObjectives rows, joined by ", ".
        /// </summary>
        private async Task<string> SlcmLeveragedResponsibilities(int controlId)
        {
            string responsibilities = "";
            var responsibilityAuthorization = new List<ImplementationObjectives>();
            // A failure while loading the objectives gives an empty string instead of an
            // exception, so the calling text just omits leveraged titles.
            try
            {
                responsibilityAuthorization = await _dataRepository.Read<ImplementationObjectives>()
                                                                   .Where(y => y.ImplementationId == controlId)
                                                                   .ToListAsync();
            }
            catch (Exception)
            {
                return responsibilities;
            }
            // Runs one query per objective. Each objective contributes every matching
            // authorization title, so the same title can appear more than once if several
            // objectives point at it.
            foreach (ImplementationObjectives curImpObj in responsibilityAuthorization)
            {
                var curImpObjTitle = await _dataRepository.Read<LeveragedAuthorizations>()
                                                          .Where(x => x.Id == curImpObj.AuthorizationId)
                                                          .ToListAsync();
                foreach (LeveragedAuthorizations curImpObjTitleObj in curImpObjTitle)
                {
                    if (responsibilities.Length > 0)
                    {
                        responsibilities += ", ";
                    }
                    responsibilities += curImpObjTitleObj.Title;
                }
            }
            return responsibilities;
        }

        /// <summary>
        /// Maps a decimal weight to a colour band: below 1 is White-Low, 1 up to but not including
        /// 2 is Yellow-Medium, and 2 or more is Red-High. For example, 1.5 gives Yellow-Medium and
        /// exactly 2 gives Red-High.
        /// </summary>
        private static string SlcmWeight(decimal weight)
        {
            if (weight < 1)
            {
                return "White-Low";
            }
            else if (weight < 2)
            {
                return "Yellow-Medium";
            }
            else
            {
                return "Red-High";
            }
        }

        /// <summary>
        /// Maps an interval in days to a frequency label. The ranges do not overlap, so the order
        /// of the checks does not change the result: 0 Constantly, 1–4 Daily, 5–24 Weekly, 25–89
        /// Monthly, 90–179 Quarterly, 180–299 Semi-annually, 300–729 Annually, 730–1094 Every Two
        /// Years, 1095 and up Every Three Years.
        /// </summary>
        private static string SlcmFrequency(int days)
        {
            if (days >= 180 && days <= 299)
            {
                return "Semi-annually";
            }
            else if (days >= 300 && days <= 729)
            {
                return "Annually";
            }
            else if (days >= 730 && days <= 1094)
            {
                return "Every Two Years";
            }
            else if (days >= 1095)
            {
                return "Every Three Years";
            }
            else if (days >= 25 && days <= 89)
            {
                return "Monthly";
            }
            else if (days >= 5 && days <= 24)
            {
                return "Weekly";
            }
            else if (days >= 1 && days <= 4)
            {
                return "Daily";
            }
            else if (days == 0)
            {
                return "Constantly";
            }
            else if (days >= 90 && days <= 179)
            {
                return "Quarterly";
            }
            else
            {
                return "Undetermined";
            }
        }

        /// <summary>
        /// Fills the testing results, artifacts and how-to-check columns (T, U, W) for one row and
        /// blanks column V. Data comes from a Changes record when Item1 is used, otherwise from the
        /// ImplementationObjectives record whose Id equals Item2.Id.
        /// </summary>
        private async Task SlcmRiskMitigation(IWorksheet worksheet, atlas.ViewModels.NormalizedControls data, int rowNumber, int securityPlanId)
        {
            if (data.Control.Item1 != null)
            {
                int chngId = data.Control.Item1;
                List<atlas.Models.Changes> changeData = await _dataRepository.Read<atlas.Models.Changes>()
                                                                  .Where(x => x.Id == chngId)
                                                                  .ToListAsync();
                // If the query returns more than one row, each one overwrites the same cells, so
                // the last row enumerated is what stays. With no match, the cells are left
                // untouched.
                foreach (var cd in changeData)
                {
                    worksheet.Range["T" + rowNumber].Value = cd.TestingResults;
                    worksheet.Range["U" + rowNumber].Value = cd.Artifacts;
                    worksheet.Range["V" + rowNumber].Value = "";
                    worksheet.Range["W" + rowNumber].Value = cd.HowToCheck;
                }
            }
            else if (data.Control.Item2 != null)
            {
                int conslId = data.Control.Item2.Id;
                List<atlas.Models.ImplementationObjectives> ioData = await _dataRepository.Read<atlas.Models.ImplementationObjectives>()
                                                                  .Where(x => x.Id == conslId)
                                                                  .ToListAsync();
                foreach (var iod in ioData)
                {
                    worksheet.Range["T" + rowNumber].Value = iod.TestingResults;
                    worksheet.Range["U" + rowNumber].Value = iod.Artifacts;
                    worksheet.Range["V" + rowNumber].Value = "";
                    worksheet.Range["W" + rowNumber].Value = iod.HowToCheck;
                }
            }
        }

        /// <summary>
        /// Writes the enabled custom fields attached to parentId into columns X through AT of the
        /// given row, one fixed column per known field name.
        /// </summary>
        private async Task SlcmCustomFields(IWorksheet worksheet, int parentId, int rowNumber)
        {
            // Sorted by the field's order, so if two entries share a name, the one with the higher
            // order is written last and stays in the cell.
            var CustomFields = _dataRepository.Read<atlas.Models.customFieldsData>()
                                .Where(c => true
                                && c.field.disabled == false
                                && (c.parentId == parentId)
                                ).OrderBy(c => c.field.order)
                                                                .Select(stuff =>
                                new
                                {
                                    name = stuff.fieldName,
                                    value = stuff.fieldValue,
                                    type = stuff.field.Type
                                }).ToList();
            foreach (var cd in CustomFields)
            {
                // Names not listed here are skipped on purpose, so adding a field to the export
                // needs both a new case and a free column.
                switch (cd.name)
                {
                    case "ECRestrict":
                        worksheet.Range["X" + rowNumber].Value = cd.value;
                        break;
                    case "ECMitigationStatus":
                        worksheet.Range["Y" + rowNumber].Value = cd.value;
                        break;
                    case "ECSourceIdentifyingV":
                        worksheet.Range["Z" + rowNumber].Value = cd.value;
                        break;
                    case "ECCorrectiveAction":
                        worksheet.Range["AA" + rowNumber].Value = cd.value;
                        break;
                    case "ECDeviation":
                        worksheet.Range["AB" + rowNumber].Value = cd.value;
                        break;
                    case "ECCMEffect":
                        worksheet.Range["AC" + rowNumber].Value = cd.value;
                        break;
                    case "ECDPMitigatedComplied":
                        worksheet.Range["AD" + rowNumber].Value = cd.value;
                        break;
                    case "ECAPMitigatedComplied":
                        worksheet.Range["AE" + rowNumber].Value = cd.value;
                        break;
                    case "ECAlternateSolution":
                        worksheet.Range["AF" + rowNumber].Value = cd.value;
                        break;
                    case "ECCISameCapability":
                        worksheet.Range["AG" + rowNumber].Value = cd.value;
                        break;
                    case "ECCIDocumented":
                        worksheet.Range["AH" + rowNumber].Value = cd.value;
                        break;
                    case "ECCompensatingControls":
                        worksheet.Range["AI" + rowNumber].Value = cd.value;
                        break;
                    case "ECCCCAccount":
                        worksheet.Range["AJ" + rowNumber].Value = cd.value;
                        break;
                    case "ECCCCBoundaries":
                        worksheet.Range["AK" + rowNumber].Value = cd.value;
                        break;
                    case "ECCCCAnalyses":
                        worksheet.Range["AL" + rowNumber].Value = cd.value;
                        break;
                    case "ECImpactDescription":
                        worksheet.Range["AM" + rowNumber].Value = cd.value;
                        break;
                    case "ECResidualNotes":
                        worksheet.Range["AN" + rowNumber].Value = cd.value;
                        break;
                    case "ECRelevanceOfThreat":
                        worksheet.Range["AO" + rowNumber].Value = cd.value;
                        break;
                    case "ECLikelihood":
                        worksheet.Range["AP" + rowNumber].Value = cd.value;
                        break;
                    case "ECImpact":
                        worksheet.Range["AQ" + rowNumber].Value = cd.value;
                        break;
                    case "ECResidualRisk":
                        worksheet.Range["AR" + rowNumber].Value = cd.value;
                        break;
                    case "ECImpactCode":
                        worksheet.Range["AS" + rowNumber].Value = cd.value;
                        break;
                    case "ECRiskType":
                        worksheet.Range["AT" + rowNumber].Value = cd.value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a 1–5 risk level into its label, using the VeryLow constant for 1. Any other
        /// number, including 0, gives an empty string.
        /// </summary>
        private static string SlcmConvertNumerToRisk(int value)
        {
            return value switch
            {
                1 => VeryLow,
                2 => "Low",
                3 => "Medium",
                4 => "High",
                5 => "Very High",
                _ => ""
            };
        }         

        /// <summary>
        /// Raises currentValue to the level named by risk but never lowers it, so repeated calls
        /// keep a running maximum. For example, "Medium" with currentValue 1 gives 3, while
        /// "Medium" with currentValue 4 stays 4. An unknown label returns currentValue unchanged.
        /// </summary>
        private static int SlcmConvertRiskToNumber(string risk, int currentValue)
        {
            int tmpValue = currentValue;
            if (risk == VeryLow && tmpValue < 1)
            {
                tmpValue = 1;
            }
            if (risk == "Low" && tmpValue < 2)
            {
                tmpValue = 2;
            }
            if (risk == "Medium" && tmpValue < 3)
            {
                tmpValue = 3;
            }
            if (risk == "High" && tmpValue < 4)
            {
                tmpValue = 4;
            }
            if (risk == "Very High" && tmpValue < 5)
            {
                tmpValue = 5;
            }
            return tmpValue;
        }

        /// <summary>
        /// Lowers a 1–5 severity according to relevance. Relevance 4 or more keeps the severity.
        /// Relevance 3 lowers only severities 4 and 5 by one. Relevance 2 maps 5 to 3, 1 or less to
        /// 1, and everything else to 2. Relevance 1 maps 1–2 to 1 and higher values to 2. Any
        /// relevance below 1 gives 1.
        /// </summary>
        private static int SlcmCalculateRisk(int severity, int relevance)
        {
            if (relevance >= 4)
            {
                return severity;
            }

            if (relevance == 3)
            {
                if (severity < 4)
                {
                    return severity;
                }
                // For example, severity 5 with relevance 3 gives 4, and severity 4 gives 3.
                return severity - 1;
            }
            if (relevance == 2)
            {
                if (severity <= 1)
                {
                    return 1;
                }
                if (severity == 5)
                {
                    return 3;
                }
                return 2;
            }
            if (relevance == 1)
            {
                if (severity <= 2)
                {
                    return 1;
                }
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Joins the descriptions of all treatments for a risk, each wrapped in its own paragraph
        /// tag, so the cell holds HTML. It returns an empty string when there are none, and a null
        /// Description produces an empty paragraph.
        /// </summary>
        private async Task<string> SlcmGetRiskTreatment(int id)
        {
            List<atlas.Models.RiskTreatments> rtData = await _dataRepository.Read<atlas.Models.RiskTreatments>()
                                                                            .Where(x => x.RiskId == id)
                                                                            .ToListAsync();
            var sb = new StringBuilder();
            foreach (var cd in rtData)
            {
                sb.Append("<p>" + cd.Description + "</p>");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Gets organizations and user details for a set of issues.
        /// This method batch-fetches organization entities and user entities for all issues in a single query,
        /// improving performance by reducing database round-trips.
        /// </summary>
        /// <param name="issues">The collection of issues to get organizations and user details for.</param>
        /// <param name="tenantId">The tenant ID to filter users by.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>A tuple containing dictionaries mapping organization IDs to organization entities and user IDs to user entities.</returns>
        private async Task<(Dictionary<int, Organization> issueOrgsDict, Dictionary<string, atlas.Models.atlasUser> issueOwnersDict)> GetIssueOrgsAndOwners(
            IEnumerable<issues> issues, 
            int tenantId = 1,
            CancellationToken cancellationToken = default)
        {
            // Get unique org IDs from issues, excluding nulls and zeros
            var issueOrgIds = issues
                .Select(issue => issue.OrgId)
                .Where(id => id is not null and not 0)
                .Distinct()
                .ToList();

            // Batch fetch all orgs in a single query
            var issueOrgsDict = new Dictionary<int, Organization>();
            // Contains on the in-memory id list is turned into a single set-membership filter, so
            // all organizations come back in one round trip.
            var allOrgs = await _dataRepository.Read<Organization>()
                .Where(org => issueOrgIds.Contains(org.Id))
                .ToListAsync(cancellationToken);

            foreach (var org in allOrgs)
            {
                // The key check keeps Add from throwing if the same id ever comes back twice.
                if (org is not null && !issueOrgsDict.ContainsKey(org.Id))
                {
                    issueOrgsDict.Add(org.Id, org);
                }
            }

            // Get unique owner IDs from issues
            var issueOwnersDict = new Dictionary<string, atlas.Models.atlasUser>();
            // Nulls are not removed here, unlike the organization ids. A null owner id can only
            // match a user with a null Id.
            var issueOwnerIds = issues
                .Select(issue => issue.IssueOwnerId)
                .Distinct()
                .ToList();

            // Batch fetch all users in a single query
            var allUsers = _userService.GetNonServiceAccountUsers(tenantId)
                .Where(user => issueOwnerIds.Contains(user.Id));

            foreach (var user in allUsers)
            {
                if (user is not null && !issueOwnersDict.ContainsKey(user.Id))
                {
                    issueOwnersDict.Add(user.Id, user);
                }
            }

            return (issueOrgsDict, issueOwnersDict);
        }

        /// <summary>
        /// Merges the milestones of every issue in the group into one entry per root milestone,
        /// meaning a milestone with no predecessor. Each entry carries its chain's dates, primary
        /// milestone text and the remaining steps as additional rows.
        /// </summary>
        private static List<ConsolidatedMilestoneData> ConsolidateAllMilestones(List<issues> issueGroup, atlas.ViewModels.EmassPoamsExportViewModel emassData)
        {
            // Collect all milestones from all issues in the group
            var allMilestones = new List<Milestones>();
            foreach (var issue in issueGroup)
            {
                // Issues without an entry in emassData.Milestones add nothing instead of failing.
                if (emassData.Milestones.TryGetValue(issue.Id, out List<Milestones>? value))
                {
                    allMilestones.AddRange(value);
                }
            }

            // If no milestones, return empty row
            if (!allMilestones.Any())
            {
                // A single empty entry is returned so the caller still writes one row for the
                // group.
                return [new ConsolidatedMilestoneData()];
            }

            // Build milestone chains for all root milestones
            var rootMilestones = allMilestones
                .Where(m => m.PredecessorStepId == null)
                .OrderBy(m => m.MilestoneDate)
                .ToList();

            if (!rootMilestones.Any())
            {
                return [new ConsolidatedMilestoneData()];
            }

            // Process each chain and add to list
            var consolidatedData = new List<ConsolidatedMilestoneData>();
            foreach (var rootMilestone in rootMilestones)
            {
                // The chain holds the root and every milestone reachable from it through successor
                // links.
                var chain = GetMilestoneChain(rootMilestone, allMilestones);

                // Get original milestone (latest milestone in the chain)
                var originalMilestone = chain
                    .OrderByDescending(m => m.MilestoneDate)
                    .ThenByDescending(m => m.Id)
                    .FirstOrDefault();

                // Build additional milestone rows from all successors
                var additionalRows = new List<MilestoneRowData>();
                // The root is the only chain member with a null predecessor, so this takes every
                // other step, newest first.
                var successors = chain
                    .Where(m => m.PredecessorStepId != null)
                    .OrderByDescending(m => m.MilestoneDate)
                    .ToList();

                foreach (var successor in successors)
                {
                    // Get predecessor
                    var predecessor = allMilestones.FirstOrDefault(m => m.Id == successor.PredecessorStepId);
                    // The changes column shows the step this one replaced, as title and short
                    // date. If the predecessor cannot be found, it falls back to the step's own
                    // text.
                    var predecessorText = predecessor != null 
                        ? $"{predecessor.Title} {predecessor.MilestoneDate.ToShortDateString()}"
                        : $"{successor.Title} {successor.MilestoneDate.ToShortDateString()}";

                    // Create additional row
                    // Always set MilestoneId to null for additional rows since they're not the original milestone
                    // even though they may have a PredecessorStepId
                    additionalRows.Add(new MilestoneRowData
                    {
                        MilestoneId = null,  // Additional rows never have MilestoneId
                        MilestoneText = $"{successor.Title} {successor.MilestoneDate.ToShortDateString()}",
                        MilestoneChanges = predecessorText
                    });
                }

                // Create consolidated milestone data
                consolidatedData.Add(new ConsolidatedMilestoneData
                {
                    DateDiscovered = rootMilestone.MilestoneDate,
                    DateClosed = chain
                        .Where(m => (m.Title?.ToLower().Contains("close") ?? false) ||
                                   (m.Title?.ToLower().Contains("complete") ?? false) ||
                                   (m.Title?.ToLower().Contains("resolve") ?? false))
                        .OrderByDescending(m => m.MilestoneDate)
                        .FirstOrDefault()?.MilestoneDate,
                    PrimaryMilestone = originalMilestone != null
                        ? $"{originalMilestone.Title} {originalMilestone.MilestoneDate.ToShortDateString()}"
                        : "",
                    PrimaryMilestoneChanges = "",
                    OriginalMilestoneId = rootMilestone.Id,
                    AdditionalMilestoneRows = additionalRows
                });
            }

            // Guarantees the caller at least one entry, matching the early returns above.
            return consolidatedData.Any() ? consolidatedData : (new List<ConsolidatedMilestoneData> { new ConsolidatedMilestoneData() });
        }

        /// <summary>
        /// Gets the full chain of milestones from a root milestone using BFS (Breadth-First Search) traversal.
        /// Handles both linear milestone chains and milestones with multiple successors in their tree.
        /// Uses a queue-based approach to traverse all related milestones level by level.
        /// </summary>
        /// <param name="originalMilestone">The root milestone to start the chain from.</param>
        /// <param name="allMilestones">All milestones available to search through.</param>
        /// <returns>A list of milestones in the chain, starting with the root milestone.</returns>
        /// <remarks>
        /// This method correctly handles:
        /// - Linear chains: A → B → C
        /// - Milestones with multiple successors: A → [B, C] → [B1, B2, C1]
        /// - Trees with multiple levels of branching
        /// </remarks>
        private static List<Milestones> GetMilestoneChain(Milestones originalMilestone, List<Milestones> allMilestones)
        {
            var chain = new List<Milestones> { originalMilestone };
            // The visited set keeps a milestone from being added twice when links form a cycle or
            // when two milestones name the same successor id.
            var visited = new HashSet<int> { originalMilestone.Id };

            var queue = new Queue<Milestones>();
            queue.Enqueue(originalMilestone);

            while (queue.Count != 0)
            {
                var linkedMilestones = queue.Dequeue();
                // Each dequeue scans the whole list, so the cost grows with the square of the
                // milestone count.
                var successors = allMilestones
                    .Where(m => m.PredecessorStepId == linkedMilestones.Id && !visited.Contains(m.Id))
                    .ToList();

                foreach (var successorStep in successors)
                {
                    queue.Enqueue(successorStep);
                    // Because milestones are added as they are found, the chain lists the root
                    // first and then each level of successors in turn.
                    chain.Add(successorStep);
                    visited.Add(successorStep.Id);
                }
            }

            return chain;
        }

    }
}
