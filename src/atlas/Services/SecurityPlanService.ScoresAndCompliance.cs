/*
 * Builds a dashboard summary from loosely typed control, risk and issue records. Each record's
 * members are resolved at runtime through dynamic. For controls, one pass tallies status counts,
 * tallies assessment results, and adds up a weighted implementation score. Risks and issues are
 * only tallied by status, and they are optional. After the loops, percentages and the final score
 * are derived from the totals, with guards against dividing by zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using atlas.ViewModels;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        /// <summary>
        /// Only ctrls feeds the percentages and the score; risks and issues add counts alone and
        /// may be left null.
        /// </summary>
        public StatusBoardCounts GetScoreCounts(
            IEnumerable<dynamic> ctrls, 
            IEnumerable<dynamic> risks = null, 
            IEnumerable<dynamic> issues = null)
        {
            var counts = new StatusBoardCounts { TotalControls = 0 };

            if (ctrls != null)
            {
                // The sequence is enumerated here by Count() and again by the foreach, so a lazily
                // built query runs twice.
                counts.TotalControls = ctrls.Count();
                foreach (var c in ctrls)
                {
                    // A weight of zero is read as unset and becomes 1, so every scored control
                    // counts at least once; any other value is used as is.
                    decimal weight = 1;
                    if (c.Weight != 0)
                    {
                        weight = (decimal)c.Weight;
                    }

                    var status = c.Status;
                    switch (status)
                    {
                        // Every status except Not Applicable and unrecognised ones adds to
                        // ControlCount and TotalWeight. Those two are therefore left out of both
                        // the percentage denominators and the score denominator.
                        case "Fully Implemented":
                            counts.ControlImplemented++;
                            counts.ControlCount++;
                            counts.TotalWeight += weight;
                            break;
                        case "Partially Implemented":
                            counts.ControlPartial++;
                            counts.ControlCount++;
                            counts.TotalWeight += weight;
                            break;
                        case "Not Implemented":
                            counts.ControlNot++;
                            counts.ControlCount++;
                            counts.TotalWeight += weight;
                            break;
                        case "Not Applicable":
                            counts.ControlNA++;
                            break;
                        case "In Remediation":
                            counts.ControlRemediated++;
                            counts.ControlCount++;
                            counts.TotalWeight += weight;
                            break;
                        case "Inherited":
                            counts.ControlInherited++;
                            counts.ControlCount++;
                            counts.TotalWeight += weight;
                            break;
                        case "Planned":
                            counts.ControlPlanned++;
                            counts.ControlCount++;
                            counts.TotalWeight += weight;
                            break;
                        default:
                            counts.ControlUnknown++;
                            break;
                    }

                    // Not Applicable and Inherited controls skip the assessment tally. A missing
                    // or unrecognised result falls into AssessmentNA.
                    if (c.Status != "Not Applicable" && c.Status != "Inherited")
                    {
                        var latestResult = c.LastAssessmentResult;
                        switch (latestResult)
                        {
                            case "Pass":
                                counts.AssessmentPass++;
                                break;
                            case "Partial Pass":
                                counts.AssessmentPartial++;
                                break;
                            case "Fail":
                                counts.AssessmentFail++;
                                break;
                            default:
                                counts.AssessmentNA++;
                                break;
                        }
                    }

                    // Only implemented, inherited, partial and remediating controls earn score.
                    // Not Implemented and Planned reach continue, yet their weight is already in
                    // TotalWeight, so they pull FinalScore down.
                    decimal statusFactor;
                    switch (c.Status)
                    {
                        case "Fully Implemented":
                        case "Inherited":
                            statusFactor = 1m;
                            break;
                        case "Partially Implemented":
                            statusFactor = 0.5m;
                            break;
                        case "In Remediation":
                            statusFactor = 0.25m;
                            break;
                        default:
                            continue;
                    }

                    // An unassessed control keeps its full status credit, while Fail halves it.
                    // Example: weight 2, Partially Implemented, Fail gives 0.5 × 0.5 × 2 = 0.5.
                    decimal resultFactor;
                    switch (c.LastAssessmentResult)
                    {
                        case "Pass":
                            resultFactor = 1m;
                            break;
                        case "Partial Pass":
                            resultFactor = 0.75m;
                            break;
                        case "Fail":
                            resultFactor = 0.5m;
                            break;
                        default:
                            resultFactor = 1m;
                            break;
                    }

                    // Example: that control plus one Fully Implemented, Pass control of weight 1
                    // gives TotalScore 1.5 over TotalWeight 3, which makes FinalScore 50.
                    counts.TotalScore += statusFactor * resultFactor * weight;
                }
            }

            if (risks != null)
            {
                foreach (var r in risks)
                {
                    // Every risk adds to TotalRisks. A status outside the four listed adds to no
                    // bucket, so the buckets can sum to less than the total.
                    counts.TotalRisks++;
                    switch (r.Status)
                    {
                        case "Open":
                            counts.RiskOpen++;
                            break;
                        case "Closed":
                            counts.RiskClosed++;
                            break;
                        case "Draft":
                            counts.RiskDraft++;
                            break;
                        case "Cancelled":
                            counts.RiskCancelled++;
                            break;
                    }
                }
            }

            if (issues != null)
            {
                foreach (var i in issues)
                {
                    // Unlike risks, every issue lands in exactly one bucket, with IssueOther
                    // taking any unlisted status.
                    counts.TotalIssues++;
                    switch (i.Status)
                    {
                        case "Closed":
                            counts.IssueClosed++;
                            break;
                        case "Cancelled":
                            counts.IssueCancelled++;
                            break;
                        case "Draft":
                            counts.IssueDraft++;
                            break;
                        case "Open":
                            counts.IssueOpen++;
                            break;
                        case "Pending Decommission":
                            counts.IssuePending++;
                            break;
                        case "Supply Chain/Procurement Dependency":
                            counts.IssueSupplyChain++;
                            break;
                        case "Vendor Dependency for Fix":
                            counts.IssueVendorDependency++;
                            break;
                        case "Delayed":
                            counts.IssueDelayed++;
                            break;
                        case "Exception/Waiver":
                            counts.IssueException++;
                            break;
                        default:
                            counts.IssueOther++;
                            break;
                    }
                }
            }

            // Without this guard, a list holding only Not Applicable or unknown controls would
            // divide by zero, so both percentages are left unset instead.
            if (counts.ControlCount > 0)
            {
                // The sum is computed as double and cast to decimal. Inherited controls add to the
                // denominator but not to the numerator here, even though they score full credit in
                // FinalScore. Example: 2 implemented and 2 partial give (2 + 1) / 4 × 100 = 75.
                counts.ControlPercent = ((decimal)((counts.ControlImplemented + (0.5 * counts.ControlPartial) + (0.25 * counts.ControlRemediated)) / counts.ControlCount)) * 100;

                // Partial Pass counts 0.5 here but 0.75 in the weighted score. The denominator is
                // ControlCount, which includes Inherited controls that were never tallied by
                // assessment result.
                counts.AssessmentPercent = ((decimal)((counts.AssessmentPass + (0.5 * counts.AssessmentPartial)) / counts.ControlCount)) * 100;
            }

            if (counts.TotalWeight > 0)
            {
                // The result is the earned share of the total weight as a percentage, from 0 to
                // 100 when weights are positive.
                counts.FinalScore = (counts.TotalScore / counts.TotalWeight) * 100;
            }

            return counts;
        }

        /// <summary>
        /// Completes with zero on every call, and the cancellation token is not observed.
        /// </summary>
        public async Task<decimal> GetComplianceScore(CancellationToken cancellationToken = default)
        {
            return await Task.FromResult(0m);
        }
    }
}
