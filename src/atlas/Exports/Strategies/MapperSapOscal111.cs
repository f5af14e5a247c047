/*
 * Builds an OSCAL 1.1.1 assessment plan for one security plan, listing the controls and objectives
 * under review. The plan aggregate is loaded through MegaApi and referenced by its UUID in the
 * import entry, as in the POAM mapper. MapSapMetadata fills in the dates and title, and
 * MapSapReviewed collects the controls and objectives.
 */
using Atlas.Application.Interfaces;
using Atlas.Exports.Contracts;
using atlas.ViewModels;
using atlas.Models;
using OSCAL_1_1_1_assessment_plan;

namespace Atlas.Exports.Strategies;

public class MapperSapOscal111 : ISapMapper
{
	private readonly ISecurityPlanService _securityPlanService;

	public MapperSapOscal111(ISecurityPlanService securityPlanService)
	{
		_securityPlanService = securityPlanService;
	}
	
	public async Task<OscalApAssessmentPlanAssembly> BuildSapAssembly(int sspId, string oscalVersion)
	{
		CancellationToken cancellationToken = new();
		// Raises a TimeoutException if the aggregate has not arrived within 600 seconds; the token
		// is never signalled.
		var sspObject = await _securityPlanService.MegaApi(sspId, cancellationToken)
			.WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
		
		var ssp = new OscalAssessmentCommonImportSspAssembly();
		var importSspRemarks = new OscalAssessmentCommonImportSspAssemblyRemarks();
		var inlineMarkupTypeList = importSspRemarks.P;
		var inlineMarkupType = new InlineMarkupType
		{
			Text =
			[
				"This is the UUID of the associated System Security Plan."
			]
		};
		inlineMarkupTypeList.Add(inlineMarkupType);
		ssp.Href = sspObject.SecurityPlan.UUID;
		ssp.Remarks = importSspRemarks;
		
		// ImportSsp copies ssp.Href and reuses the same remarks instance, and the plan gets a new
		// UUID on every call.
		var assemblyObject = new OscalApAssessmentPlanAssembly
		{
			Metadata = MapSapMetadata(sspObject, oscalVersion),
			Uuid = Guid.NewGuid().ToString(),
			ImportSsp = new OscalAssessmentCommonImportSspAssembly
			{
				Href = ssp.Href,
				Remarks = importSspRemarks
			},
			ReviewedControls = MapSapReviewed(sspObject)
		};
		
		return assemblyObject;
	}
	
	/// <summary>
	/// Produces exactly one control selection and one objective selection, and both are added even
	/// if they stay empty. Controls whose Assessments is null are skipped together with their
	/// objectives. All objectives from all controls go into the one flat objective list.
	/// </summary>
	private OscalAssessmentCommonReviewedControlsAssembly MapSapReviewed(SecurityPlanAggregateResult sspObject)
	{
		var reviewedControls = new OscalAssessmentCommonReviewedControlsAssembly();
		var controlSelection = new OscalAssessmentCommonReviewedControlsAssemblyControlSelection();
		var controlObjectiveSelection = new OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection();

		foreach (var control in sspObject.NormalizedControls ?? [])
		{
			if (control.Assessments == null)
			{
				continue;
			}
			
			var controlId = string.Empty;
			// Prefers OtherId over ControlId and lowercases the result, so "AC-2" becomes "ac-2".
			if (string.IsNullOrEmpty(control.Control.Item3.OtherId))
			{
				controlId = control.Control.Item3.ControlId.ToLower();
			} 
			else
			{
				controlId = control.Control.Item3.OtherId.ToLower();
			}
			
			var selectControlById = new OscalAssessmentCommonSelectControlByIdAssembly
			{
				ControlId = controlId
			};
			
			controlSelection.IncludeControl.Add(selectControlById);
			
			foreach (var objective in control.Objectives)
			{
				// Every "smt" in the name is replaced by "obj", so "ac-2_smt.a" becomes
				// "ac-2_obj.a". The change is written back into the aggregate's objective object,
				// so later readers of that object see the new name.
				objective.ObjectiveName = objective.ObjectiveName.Replace("smt", "obj");
				var selectObjectiveById = new OscalAssessmentCommonSelectObjectiveByIdAssembly
				{
					ObjectiveId = objective.ObjectiveName
				};
				controlObjectiveSelection.IncludeObjective.Add(selectObjectiveById);
			}
		}
		reviewedControls.ControlSelection.Add(controlSelection);
		reviewedControls.ControlObjectiveSelection.Add(controlObjectiveSelection);
		
		return reviewedControls;
	}
	
	/// <summary>
	/// Missing last-updated and submission dates fall back to the current UTC time, a missing
	/// version to "1.0.0". The title is the trimmed SystemName followed by " Security Assessment
	/// Plan".
	/// </summary>
	private OscalMetadataMetadataAssembly MapSapMetadata(SecurityPlanAggregateResult sspObject, string oscalVersion)
	{
		DateTime lastModified;
		if (sspObject.SecurityPlan.DateLastUpdated.HasValue)
		{
			lastModified = sspObject.SecurityPlan.DateLastUpdated.Value;
		} else
		{
			lastModified = DateTime.UtcNow;
		}

		DateTime published;
		if (sspObject.SecurityPlan.FedrampDateSubmitted.HasValue)
		{ 
			published = sspObject.SecurityPlan.FedrampDateSubmitted.Value;
		} else
		{
			published = DateTime.UtcNow;
		}
		
		var version = sspObject.SecurityPlan.Version;
		if (string.IsNullOrEmpty(version))
		{
			version = "1.0.0";
		}

		// Dates pass through ConvertDateTimeOffsetString and are parsed back with
		// Convert.ToDateTime under the current culture.
		var lastModifiedString = ExportUtilities.ConvertDateTimeOffsetString(lastModified);
		var publishedString = ExportUtilities.ConvertDateTimeOffsetString(published);

		OscalMetadataMetadataAssembly metadata = new OscalMetadataMetadataAssembly
		{
			Title = new OscalMetadataMetadataAssemblyTitle
			{
				 Text = [
				 	$"{sspObject.SecurityPlan.SystemName.Trim()} Security Assessment Plan" 
				 ]
			},
			LastModified = System.Convert.ToDateTime(lastModifiedString),
			Published = System.Convert.ToDateTime(publishedString),
			Version = version,
			OscalVersion = oscalVersion
		};
		return metadata;
	}
}
