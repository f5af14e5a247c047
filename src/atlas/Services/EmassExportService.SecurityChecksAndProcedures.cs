/*
 * Resolves a security-check string to the formatted control IDs of a security plan, and builds a
 * comma-separated assessment-procedure string for one control, both by querying through
 * _dataRepository. GetSecurityChecksDataAsync first matches the text inside control
 * implementations and policies, and only if that finds nothing does it pull CCI numbers out of the
 * text and join them to the plan's implementations. GetAssessmentProcedureAsync first gathers
 * master assessment titles linked to the control and falls back to the assessments' own titles.
 * The two methods share no state beyond the repository and logger.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace atlas.Services
{
    public partial class EmassExportService : IEmassExportService
    {
        #region Data Processing Methods

        /// <summary>
        /// Gets security checks data using targeted LINQ queries for better performance
        /// </summary>
        public async Task<List<string>> GetSecurityChecksDataAsync(int securityPlanId, string securityCheck)
        {
            // Because the catch only logs and falls through, any IDs gathered before an exception
            // are still returned, deduplicated.
            var ctrlIDs = new List<string>();

            try
            {
                // Always get direct control implementations first
                var controlImplementations = await _dataRepository.Read<controlImplementation>()
                    .Include(ci => ci.Control)
                    .Where(ci => ci.ParentId == securityPlanId &&
                           ci.ParentModule == "securityplans" &&
                           (ci.Implementation.Contains(securityCheck) ||
                            ci.Policy.Contains(securityCheck)))
                    .ToListAsync();

                foreach (var item in controlImplementations)
                {
                    var controlId = item.Control?.ControlId;
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        // Control IDs are upper-cased and suffixed, so "ac-2" becomes "AC-2.1"; a
                        // missing Control or blank ControlId is skipped.
                        var formattedId = $"{controlId.ToUpper()}.1";
                        ctrlIDs.Add(formattedId);
                    }
                }

                // If we found any direct control implementations, we're done
                if (ctrlIDs.Any())
                {
                    // Returning here means CCI numbers in the text are ignored whenever any direct
                    // text match exists.
                    return ctrlIDs.Distinct().ToList();
                }

                // If no direct control implementations found, check if the security check is a CCI number
                var cciPattern = @"CCI-\d{6}";
                // Finds every "CCI-" plus six digits, ignoring case, so "CCI-000366 and
                // cci-001234" yields two matches whose values keep their original casing; a match
                // taking over 100 ms throws and ends up in the catch below.
                var cciMatches = System.Text.RegularExpressions.Regex.Matches(securityCheck, cciPattern, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(100));

                foreach (System.Text.RegularExpressions.Match match in cciMatches)
                {
                    var cciNumber = match.Value;

                    // Use join to avoid N+1 queries
                    var cciControlMappingsQuery = _dataRepository.Read<CCI>()
                        .Where(cci => cci.Name == cciNumber)
                        .Join(
                            _dataRepository.Read<controlImplementation>(),
                            cci => cci.SecurityControlId,
                            ci => ci.ControlID,
                            (cci, ci) => new {
                                Control = ci.Control,
                                ParentId = ci.ParentId,
                                ParentModule = ci.ParentModule
                            }
                        );

                    // The plan filter is applied after the join, and Distinct keeps a control
                    // reached through several implementations to one entry; repeats across
                    // different CCI matches are removed by the final Distinct.
                    var cciControlMappings = await cciControlMappingsQuery
                        .Where(result => result.ParentId == securityPlanId && result.ParentModule == "securityplans")
                        .Select(result => result.Control)
                        .Distinct()
                        .ToListAsync();

                    foreach (var control in cciControlMappings)
                    {
                        var controlId = control?.ControlId;
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            var formattedId = $"{controlId.ToUpper()}.1";
                            ctrlIDs.Add(formattedId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error mapping security check {SecurityCheck} to controls", securityCheck);
            }

            return ctrlIDs.Distinct().ToList();
        }

        /// <summary>
        /// Gets assessment procedure using targeted LINQ query
        /// </summary>
        public async Task<string> GetAssessmentProcedureAsync(int cntrlId)
        {
            string appendedTestProceds = "";

            // Only the MasterId of assessments attached under the "controls" module is needed to
            // look up master titles.
            var curCntrlAssessments = await _dataRepository.Read<assessments>()
                .Where(a => a.ParentId == cntrlId && a.ParentModule == "controls")
                .Select(a => new { a.MasterId })
                .ToListAsync();

            foreach (var curAssess in curCntrlAssessments)
            {
                // This issues one query per assessment, appending titles in the order the
                // assessments were read.
                var masterAssessments = await _dataRepository.Read<MasterAssessments>()
                    .Where(ma => ma.Id == curAssess.MasterId)
                    .Select(ma => new { ma.Title })
                    .ToListAsync();

                foreach (var masterAssess in masterAssessments)
                {
                    // The separator is added only before later entries, so titles "A" and "B" give
                    // "A, B".
                    if (appendedTestProceds.Length > 0)
                        appendedTestProceds += ", ";
                    appendedTestProceds += masterAssess.Title;
                }
            }

            // The fallback runs only when no master title contributed any characters.
            if (appendedTestProceds.Length > 0)
                return appendedTestProceds;

            // Fallback reads assessments tied by ControlId and uses their own Title.
            var controlAssessments = await _dataRepository.Read<assessments>()
                .Where(a => a.ControlId == cntrlId)
                .Select(a => new { a.Title })
                .ToListAsync();

            foreach (var assessment in controlAssessments)
            {
                if (appendedTestProceds.Length > 0)
                    appendedTestProceds += ", ";
                appendedTestProceds += assessment.Title;
            }

            // Yields an empty string when neither lookup finds titles; unlike the first method,
            // query errors propagate to the caller.
            return appendedTestProceds;
        }

        #endregion
    }
}
