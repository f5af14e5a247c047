/*
 * Tallies controls, risks and issues by their status strings into one StatusBoardCounts and
 * derives a weighted score and two percentages from the control tallies. Each control adds a
 * status factor (1, 0.5 or 0.25) times a result factor (1, 0.75 or 0.5) times its weight to
 * TotalScore, and its weight to TotalWeight. Risks and issues are only counted. The percentages
 * are computed last, from the finished tallies.
 */
using atlas.ViewModels;
using System.Xml.Serialization;
using Atlas.Application.Exceptions;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;

#nullable enable
namespace Atlas.Application.Services;

public sealed partial class SecurityPlanService : ISecurityPlanService
{
	/// <summary>
	/// Any argument may be null, and its tallies then stay at their defaults; ctrls is enumerated
	/// twice, once by Count() and once by the loop.
	/// </summary>
	public StatusBoardCounts GetScoreCounts(IEnumerable<dynamic> ctrls, IEnumerable<dynamic>? risks = null, IEnumerable<dynamic>? issues = null)
	{
		StatusBoardCounts counts = new() { TotalControls = 0 };

		if (ctrls != null)
		{
			counts.TotalControls = ctrls.Count();

			foreach (var c in ctrls)
			{
				// A weight of zero is treated as one, so unweighted controls still count.
				decimal w = 1m;
				if (c.Weight != 0)
				{
					w = (decimal)c.Weight;
				}

				switch ((string)c.Status)
				{
					case "Fully Implemented":
						counts.ControlImplemented++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						// A missing or unrecognised result scores like Pass; Inherited below
						// scores exactly like this case.
						if (c.LastAssessmentResult == "Pass")
							counts.TotalScore += 1m * w;
						else if (c.LastAssessmentResult == "Partial Pass")
							counts.TotalScore += 0.75m * w;
						else if (c.LastAssessmentResult == "Fail")
							counts.TotalScore += 0.5m * w;
						else
							counts.TotalScore += 1m * w;
						break;
					case "Partially Implemented":
						counts.ControlPartial++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						// Half the Fully Implemented factors, e.g. weight 3 with Partial Pass adds
						// 0.375 × 3 = 1.125 to TotalScore and 3 to TotalWeight.
						if (c.LastAssessmentResult == "Pass")
							counts.TotalScore += 0.5m * w;
						else if (c.LastAssessmentResult == "Partial Pass")
							counts.TotalScore += 0.375m * w;
						else if (c.LastAssessmentResult == "Fail")
							counts.TotalScore += 0.25m * w;
						else
							counts.TotalScore += 0.5m * w;
						break;
					// Adds weight but no score, so it lowers FinalScore; Planned and Risk Accepted
					// do the same.
					case "Not Implemented":
						counts.ControlNot++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						break;
					// Not Applicable and unknown statuses add neither weight nor ControlCount, so
					// they leave every percentage unchanged.
					case "Not Applicable":
						counts.ControlNA++;
						break;
					case "In Remediation":
						counts.ControlRemediated++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						if (c.LastAssessmentResult == "Pass")
							counts.TotalScore += 0.25m * w;
						else if (c.LastAssessmentResult == "Partial Pass")
							counts.TotalScore += 0.1875m * w;
						else if (c.LastAssessmentResult == "Fail")
							counts.TotalScore += 0.125m * w;
						else
							counts.TotalScore += 0.25m * w;
						break;
					case "Inherited":
						counts.ControlInherited++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						if (c.LastAssessmentResult == "Pass")
							counts.TotalScore += 1m * w;
						else if (c.LastAssessmentResult == "Partial Pass")
							counts.TotalScore += 0.75m * w;
						else if (c.LastAssessmentResult == "Fail")
							counts.TotalScore += 0.5m * w;
						else
							counts.TotalScore += 1m * w;
						break;
					case "Planned":
						counts.ControlPlanned++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						break;
					case "Risk Accepted":
						counts.ControlRiskAccepted++;
						counts.ControlCount++;
						counts.TotalWeight += w;
						break;
					default:
						counts.ControlUnknown++;
						break;
				}

				// Assessment result counts (based on LastAssessmentResult)
				if (c.Status != "Not Applicable" && c.Status != "Inherited")
				{
					// Counted for every status except Not Applicable and Inherited, including
					// unknown statuses; any result other than the three strings counts as
					// AssessmentNA.
					switch ((string)c.LastAssessmentResult)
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
			}
		}

		if (risks != null)
		{
			foreach (var r in risks)
			{
				// Statuses outside the four cases raise only TotalRisks.
				counts.TotalRisks++;
				switch ((string)r.Status)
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
			foreach (var iss in issues)
			{
				counts.TotalIssues++;
				switch ((string)iss.Status)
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
					// Unlisted issue statuses land in IssueOther, so the issue buckets always sum
					// to TotalIssues.
					default:
						counts.IssueOther++;
						break;
				}
			}
		}

		// Calculate percentages
		// Control Percent should only divide by controls that are counted (ControlCount), not all controls
		if (counts.ControlCount > 0)
		{
			// ControlCount includes Inherited, Planned, Not Implemented and Risk Accepted, which
			// add nothing to the numerator; e.g. 2 implemented, 2 partial, 4 counted gives (2 + 1)
			// / 4 = 75.
			counts.ControlPercent = ((decimal)((counts.ControlImplemented + (0.5 * counts.ControlPartial) + (0.25 * counts.ControlRemediated)) / counts.ControlCount)) * 100m;
			// The 0.5 literals make these double expressions, hence the cast to decimal before
			// scaling to a percentage.
			counts.AssessmentPercent = ((decimal)((counts.AssessmentPass + (0.5 * counts.AssessmentPartial)) / counts.ControlCount)) * 100m;
		}

		// Avoid divide-by-zero
		if (counts.TotalWeight > 0m)
		{
			// E.g. a Fully Implemented Pass control with weight 2 and a Not Implemented control
			// with weight 0 give 2 / 3 × 100 ≈ 66.67.
			counts.FinalScore = (counts.TotalScore / counts.TotalWeight) * 100m;
		}

		return counts;
	}
}
