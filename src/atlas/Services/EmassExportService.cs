/*
 * Helpers for building a spreadsheet export of issues. They turn rich-text HTML into plain text,
 * flag or restrict cells, pick an owner's phone number and choose a default control from CCI
 * references. They also group identical issues and batch-load each issue's risks, risk mappings
 * and milestones. PopulatePoamHeaderData fills the sheet's fixed header cells from the view model,
 * using GetPhoneNumber and AddCommentAndHighlightToCell to mark missing owner or identifier data
 * in yellow with a note. DetermineDefaultControl depends on IsIssueCciRelated, which queries the
 * CCI and control-implementation tables through the injected repository.
 */
using System.Net;
using System.Text.RegularExpressions;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.Extensions.Logging;
using Syncfusion.Drawing;
using Syncfusion.XlsIO;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class EmassExportService : IEmassExportService
    {
        private readonly IUserService _userService;
        private readonly ILogger<EmassExportService> _logger;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IIssueService _issueService;
        private readonly IFileStorageService _fileStorageService;
        private readonly IComplianceSettingsService _complianceSettingsService;
        private readonly IFormFieldValueService _formFieldValueService;
        private readonly ISecurityPlanService _securityPlanService;
        private readonly RequestContext _requestContext;

        private const string Completed = "Completed";
        private const string Cancelled = "cancelled";
        private const string Moderate = "Moderate";
        private const string VeryLow = "Very Low";
        private const string Inherited = "Inherited";
        private const string FIELDNAME = "FIELDNAME";

        public EmassExportService(IUserService userService, ILogger<EmassExportService> logger, IAtlasDataRepository dataRepository, IIssueService issueService,
                                  IFileStorageService fileStorageService, IFormFieldValueService formFieldValueService, ISecurityPlanService securityPlanService,
                                  IComplianceSettingsService complianceSettingsService, IServiceProvider serviceProvider, RequestContextAccessor requestContextAccessor)
        {
            _userService = userService;
            _dataRepository = dataRepository;
            _logger = logger;
            _issueService = issueService;
            _fileStorageService = fileStorageService;
            _formFieldValueService = formFieldValueService;
            _complianceSettingsService = complianceSettingsService;
            _securityPlanService = securityPlanService;
            // The context is read from the accessor once, here, and the same context is kept for
            // the life of this service instance.
            _requestContext = requestContextAccessor.RequestContext;
        }

        #region HelperMethods

        /// <summary>
        /// Flattens HTML to plain text. Line breaks are converted first, then paragraphs are ended
        /// with a newline, then every remaining tag is dropped. Entities are decoded only after tag
        /// removal, so "&amp;lt;b&amp;gt;" survives as the literal text "&lt;b&gt;" instead of
        /// being stripped as a tag. Each regex has a 100 ms limit and throws
        /// RegexMatchTimeoutException if it runs longer.
        /// </summary>
        public static string StripHtml(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }
            input = Regex.Replace(input, @"(<br\/?>)|(<\/br>)|(<br>)", "\n", RegexOptions.None, TimeSpan.FromMilliseconds(100));
            input = input.Replace("                            ", "");
            // Replace <p> tags with line breaks
            input = Regex.Replace(input, @"<p[^>]*>(.+?)<\/p>", "$1\n", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(100));
            // Remove all other HTML tags
            input = WebUtility.HtmlDecode(Regex.Replace(input, "<.*?>", String.Empty, RegexOptions.None, TimeSpan.FromMilliseconds(100)));
            return input;
        }

        /// <summary>
        /// Converts HTML to text while keeping its block layout. Example:
        /// "&lt;ul&gt;&lt;li&gt;A&lt;/li&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;" becomes "\n- A\n-
        /// B\n\n" after the list steps, and trimming turns it into "- A\n- B".
        /// </summary>
        public static string StripHtmlPreserveLineBreaks(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }

            const int regexTimeoutSeconds = 3;

            // This step handles <p> tags - we want to remove them but preserve their content and add line breaks after
            input = Regex.Replace(input, "<p[^>]*>", "\n", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds)); // Remove opening <p> tags
            // Opening and closing <p> tags both become newlines, so "<p>x</p><p>y</p>" yields
            // "\nx\n\ny\n" before trimming and collapsing.
            input = Regex.Replace(input, "<\\/p>", "\n", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));   // Replace closing </p> tags with line breaks

            // This step handles <br> tags. These tags are also supposed to be converted to line breaks
            input = Regex.Replace(input, "<br\\s*/?>", "\n", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));

            // This step handles lists. List items, <li>, should be prefixed with a bullet point, and should be on their own line
            input = Regex.Replace(input, "<li[^>]*>", "- ", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));
            input = Regex.Replace(input, "<\\/li>", "\n", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));
            input = Regex.Replace(input, "<ul[^>]*>|<\\/ul>|<ol[^>]*>|<\\/ol>", "\n", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));

            // This step removes all other HTML tags
            input = Regex.Replace(input, "<.*?>", string.Empty, RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));

            // Last step is to decode any HTML entities
            input = System.Web.HttpUtility.HtmlDecode(input);

            // Trim whitespaces and reduce multiple consecutive line breaks to one
            input = Regex.Replace(input.Trim(), "\\n{2,}", "\n\n", RegexOptions.None, TimeSpan.FromSeconds(regexTimeoutSeconds));

            return input;
        }

        /// <summary>
        /// Attaches a note to the cell and fills it yellow. The header code uses this to make
        /// missing source data visible to whoever opens the exported file.
        /// </summary>
        public void AddCommentAndHighlightToCell(IWorksheet worksheet, string cellRange, string comment)
        {
            IComment cellComment = worksheet.Range[cellRange].AddComment();
            cellComment.Text = comment;
            worksheet.Range[cellRange].CellStyle.Color = Color.Yellow;
        }

        /// <summary>
        /// Replaces the cell's data validation list, so the cell offers these values as a dropdown.
        /// </summary>
        public void CreateDataValidation(IWorksheet worksheet, string cellRange, string[] listOfValues)
        {
            var dataValidation = worksheet.Range[cellRange].DataValidation;
            dataValidation.ListOfValues = listOfValues;
        }

        /// <summary>
        /// Returns the first non-empty phone number in the order mobile, work, then general. If all
        /// three are null or empty, it returns an empty string.
        /// </summary>
        public static string GetPhoneNumber(atlasUser user)
        {
            string phoneNumber = "";
            if (!string.IsNullOrEmpty(user.MobilePhone))
            {
                phoneNumber = user.MobilePhone;
            }
            else if (!string.IsNullOrEmpty(user.WorkPhone))
            {
                phoneNumber = user.WorkPhone;
            }
            else if (!string.IsNullOrEmpty(user.PhoneNumber))
            {
                phoneNumber = user.PhoneNumber;
            }
            return phoneNumber;
        }

        private static CellColumnAndValue CreateExcelMapping(string column, string value, string? comment = null, bool addComment = false)
        {
            return new CellColumnAndValue
            {
                Column = column,
                Value = value,
                Comment = comment,
                AddComment = addComment
            };
        }

        /// <summary>
        /// Returns "CM-6.5" when the issue cites a CCI whose mapped controls have no implementation
        /// record in the plan, and "SI-2.9" otherwise, including when no CCI is cited at all.
        /// </summary>
        private async Task<string> DetermineDefaultControl(issues issue, int securityPlanId)
        {
            var isCciRelated = await IsIssueCciRelated(issue, securityPlanId);
            return isCciRelated ? "CM-6.5" : "SI-2.9";
        }

        /// <summary>
        /// Scans title, description, security checks and identification for "CCI-" followed by six
        /// digits, ignoring case. Null fields interpolate as empty text. The match succeeds on the
        /// first cited CCI that maps to at least one control where the plan has no implementation
        /// row for any of those controls.
        /// </summary>
        private async Task<bool> IsIssueCciRelated(issues issue, int securityPlanId)
        {
            // Use regex to check if any of the fields contain a CCI number
            string cciPattern = @"CCI-\d{6}"; // CCI numbers are always 6 digits
            var issueText = $"{issue.Title} {issue.Description} {issue.SecurityChecks} {issue.Identification}";

            // A quick match test lets issues without any CCI text return without touching the
            // database.
            if (!Regex.IsMatch(issueText, cciPattern, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(100)))
            {
                return false;
            }

            var cciMatches = Regex.Matches(issueText, cciPattern, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(100));
            foreach (Match match in cciMatches)
            {
                var cciNumber = match.Value;
                var mappedControls = await _dataRepository.Read<CCI>()
                    .Where(cci => cci.Name == cciNumber)
                    .Select(cci => cci.SecurityControlId)
                    .ToListAsync();

                // A CCI with no mapped controls cannot decide the result, so the loop moves on to
                // the next match.
                if (mappedControls.Count == 0) continue;

                // This value is true when the plan already has an implementation row for any
                // mapped control. Example: CCI maps to controls {12, 40} and the plan has a row
                // for 40, so it is true and the loop continues; with no rows for either control,
                // the method returns true.
                var hasOnlyOrdinaryImplementations = await _dataRepository.Read<controlImplementation>()
               .AnyAsync(ci => ci.ParentId == securityPlanId
                   && ci.ParentModule == "securityplans"
                   && mappedControls.Contains(ci.ControlID));
                if (!hasOnlyOrdinaryImplementations)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches "CVE-", a four-digit segment, a hyphen and at least four more digits, ignoring
        /// case. For example, "cve-2020-12345" matches and "CVE-2020-123" does not.
        /// </summary>
        private static bool IsIssueCveRelated(issues issue)
        {
            // Use regex to check if any of the fields contain a CVE number
            string cvePattern = @"CVE-\d{4}-\d{4,}";
            var issueText = $"{issue.Title} {issue.Description} {issue.SecurityChecks} {issue.Identification}";

            return Regex.IsMatch(issueText, cvePattern, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(100));
        }

        /// <summary>
        /// Groups issues whose fifteen listed fields are all equal. Anonymous types compare by
        /// value, so records that differ only in Id or in unlisted fields land in the same inner
        /// list. Groups keep first-appearance order, and an empty input gives an empty list.
        /// </summary>
        private static List<List<issues>> GroupIssuesByUniqueIdentifier(List<issues> issues)
        {
            return [.. issues
                .GroupBy(issue => new {
                    issue.Title, issue.Description, issue.SecurityChecks, issue.SeverityLevel, issue.Status,
                    issue.IssueOwnerId, issue.OrgId, issue.Identification, issue.POAMComments, issue.SecurityImpact,
                    issue.RecommendedActions, issue.Changes, issue.DueDate, issue.DateCompleted,
                    issue.DateLastUpdated })
                .Select(group => group.ToList())];
        }

        /// <summary>
        /// Loads child records for all given issues in three queries, then groups them in memory so
        /// later per-issue lookups need no further database calls. An issue or risk with no
        /// children has no dictionary entry rather than an empty list.
        /// </summary>
        private async Task<(Dictionary<int, List<risks>> GroupedRisks, Dictionary<int?, List<RiskIssueMappings>> GroupedRiskMappings, Dictionary<int, List<Milestones>> GroupedMilestones)> GroupChildDataAsync(List<issues> issues, CancellationToken cancellationToken = default)
        {
            var issueIds = issues.Select(issue => issue.Id).ToList();

            // Risks are linked to issues generically by ParentId and ParentModule. Filtering on
            // "issues" excludes risks that belong to other modules but share an id.
            var associatedRisks = await _dataRepository.Read<risks>(null, cancellationToken)
                .Where(x => issueIds.Contains(x.ParentId) && x.ParentModule == "issues")
                .ToListAsync(cancellationToken);
            var riskIds = associatedRisks.Select(risk => risk.Id).ToList();

            // Mappings are selected by the risk ids just loaded, so this query must run after the
            // risk query.
            var associatedRiskMappings = await _dataRepository.Read<RiskIssueMappings>(null, cancellationToken)
                .Where(x => riskIds.Contains((int)x.RiskId))
                .ToListAsync(cancellationToken);

            var associatedMilestones = await _dataRepository.Read<Milestones>(null, cancellationToken)
                .Where(milestone => issueIds.Contains(milestone.ParentId) && milestone.ParentModule == "issues")
                .ToListAsync(cancellationToken);

            var risksByIssue = associatedRisks
                .GroupBy(x => x.ParentId)
                .ToDictionary(group => group.Key, group => group.ToList());
            // The dictionary is keyed by the nullable RiskId exactly as stored, which is why its
            // key type is int? while the others use int.
            var riskMappingsByRisk = associatedRiskMappings
                .GroupBy(x => x.RiskId)
                .ToDictionary(group => group.Key, group => group.ToList());
            var milestonesByIssue = associatedMilestones
                .GroupBy(milestone => milestone.ParentID)
                .ToDictionary(group => group.Key, group => group.ToList());

            return (risksByIssue, riskMappingsByRisk, milestonesByIssue);
        }

        /// <summary>
        /// Writes the fixed header cells of the sheet. Exporter must be non-null, and the
        /// "securityplans" and "components" branches dereference SecurityPlan and Component
        /// respectively. Any other module value leaves D4 and D5 untouched.
        /// </summary>
        private void PopulatePoamHeaderData(IWorksheet worksheet, EmassPoamsExportViewModel emassData, string module)
        {
            // The date comes from UTC time but is formatted with the current culture's short date
            // pattern.
            worksheet.Range["D2"].Text = DateTime.UtcNow.ToShortDateString();
            worksheet.Range["D3"].Text = emassData.Exporter.FirstName + " " + emassData.Exporter.LastName;

            switch (module)
            {
                case "securityplans":
                    worksheet.Range["D4"].Text = string.IsNullOrEmpty(emassData.SecurityPlan.OtherIdentifier) ? "" : emassData.SecurityPlan.OtherIdentifier;
                    worksheet.Range["D5"].Text = emassData.SecurityPlan.SystemName;
                    break;
                case "components":
                    // For a component, the plan's identifier wins whenever a plan is attached,
                    // even an empty one; the component's description is used only when no plan is
                    // present.
                    worksheet.Range["D4"].Text = emassData.SecurityPlan != null ? emassData.SecurityPlan.OtherIdentifier : emassData.Component.Description;
                    worksheet.Range["D5"].Text = emassData.Component.Title;
                    break;
            }

            // The identifier warning is added only when a plan exists. A component without a plan
            // and with an empty description gets a blank D4 and no note.
            if (string.IsNullOrEmpty(worksheet.Range["D4"].Text) && emassData.SecurityPlan != null)
            {
                AddCommentAndHighlightToCell(worksheet, "D4", $"There is no other identifier for Security Plan #{emassData.SecurityPlan.Id} in RenlaRen.");
            }

            worksheet.Range["D6"].Text = "";

            // L2 becomes a dropdown of four system types; no value is written into it here.
            var systemTypeValidation = worksheet.Range["L2"].DataValidation;
            systemTypeValidation.ListOfValues = ["IS Major Application", "IS Enclave", "Platform IT System", "Platform IT"];

            if (emassData.Owner != null)
            {
                worksheet.Range["L4"].Text = emassData.Owner.FirstName + " " + emassData.Owner.LastName;
                worksheet.Range["L5"].Text = GetPhoneNumber(emassData.Owner);
                if (string.IsNullOrEmpty(worksheet.Range["L5"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, "L5", emassData.Owner.FirstName + " " + emassData.Owner.LastName + " doesn't have a phone number on file!");
                }

                worksheet.Range["L6"].Text = !string.IsNullOrEmpty(emassData.Owner.Email) ? emassData.Owner.Email : "";
                if (string.IsNullOrEmpty(worksheet.Range["L6"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, "L6", emassData.Owner.FirstName + " " + emassData.Owner.LastName + " doesn't have an email address on file!");
                }
            }
            else
            {
                // With no owner, all three owner cells get the same note, so each blank cell
                // explains itself.
                foreach (string cell in new[] { "L4", "L5", "L6" })
                {
                    AddCommentAndHighlightToCell(worksheet, cell, "There is no system owner selected under the Stakeholders and Users tab for this SSP in RenlaRen.");
                }
            }

            worksheet.Range["O2"].Text = " ";
            worksheet.Range["O5"].Text = " ";
        }

        #endregion
    }
}
