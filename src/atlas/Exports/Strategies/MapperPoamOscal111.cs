/*
 * Builds an OSCAL 1.1.1 plan of action and milestones from one security plan's aggregate data. The
 * aggregate is loaded once through ISecurityPlanService.MegaApi and then passed to the private
 * mappers for metadata, observations, risks and POAM items. Those mappers share identifiers so the
 * document's cross-references resolve. Each issue's UUID becomes an observation UUID, each risk's
 * UUID becomes a risk UUID, and POAM items and risks point at these through the plan's
 * RiskIssueMappings. Wherever a source text field is empty, placeholder text is written in its
 * place.
 */
using System.Collections.ObjectModel;
using Atlas.Application.Interfaces;
using Atlas.Exports.Contracts;
using atlas.ViewModels;
using atlas.Models;
using OSCAL_1_1_1_poam;

namespace Atlas.Exports.Strategies;

public class MapperPoamOscal111 : IPoamMapper
{
	/// <summary>
	/// Source of the aggregate (plan, issues, risks, assets) that every mapper in this class reads
	/// from.
	/// </summary>
	private readonly ISecurityPlanService _securityPlanService;

	public MapperPoamOscal111(ISecurityPlanService securityPlanService)
	{
		_securityPlanService = securityPlanService;
	}
	
	/// <summary>
	/// The sspId is passed straight to MegaApi, and oscalVersion is copied into the metadata
	/// unchanged; each call gives the assembly a fresh random UUID.
	/// </summary>
	public async Task<OscalPoamPlanOfActionAndMilestonesAssembly> BuildPoamAssembly(int sspId, string oscalVersion)
	{
		CancellationToken cancellationToken = new();
		// WaitAsync raises a TimeoutException if the aggregate has not arrived within 600 seconds
		// (ten minutes); the token created above is never signalled.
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
		// The plan's UUID is used as the import href, so the exported document references the plan
		// by its identifier rather than by a URL.
		ssp.Href = sspObject.SecurityPlan.UUID;
		ssp.Remarks = importSspRemarks;
		
		// ImportSsp is a second assembly that copies ssp.Href and reuses the same remarks instance
		// that was built above.
		var assemblyObject = new OscalPoamPlanOfActionAndMilestonesAssembly
		{
			Metadata = MapPoamMetadata(sspObject, oscalVersion),
			Uuid = Guid.NewGuid().ToString(),
			ImportSsp = new OscalAssessmentCommonImportSspAssembly
			{
				Href = ssp.Href,
				Remarks = importSspRemarks
			},
			Observation = MapObservations(sspObject),
			Risk = MapRisks(sspObject),
			PoamItem = MapPoamItems(sspObject)
		};
		
		return assemblyObject;
	}

	/// <summary>
	/// Only issues flagged as POAM become items, while MapObservations emits an observation for
	/// every issue, so each item's observation reference has a target.
	/// </summary>
	private Collection<OscalPoamPoamItemAssembly> MapPoamItems(SecurityPlanAggregateResult sspObject)
	{
		Collection<OscalPoamPoamItemAssembly> poamItem = [];

		// A null issue list yields an empty collection instead of an exception.
		if (sspObject.Issues == null)
		{
			return poamItem;
		}

		foreach (var issue in sspObject.Issues)
		{
			// IsPoam must convert to exactly 1 (for example true or 1); any other value, such as 0
			// or 2, skips the issue.
			if (System.Convert.ToInt32(issue.IsPoam) != 1)
			{
				continue;
			}
        	
			// Initialize a new POAM item
			var poamItemAssembly = new OscalPoamPoamItemAssembly
			{
				Uuid = Guid.NewGuid().ToString(),
				Title = new OscalPoamPoamItemAssemblyTitle
				{
					Text = string.IsNullOrEmpty(issue.RemediationDescription) 
						? ["Default Assembly - Title of POAM from RenlaRen."]
						: [issue.RemediationDescription]
				},
				Description = new OscalPoamPoamItemAssemblyDescription
				{
					P =
					{
						new InlineMarkupType
						{
							// An empty or null POAMComments falls back to placeholder text, just
							// as an empty RemediationDescription does for the title.
							Text = string.IsNullOrEmpty(issue.POAMComments) 
								? ["POAM Description goes here."]
								: [issue.POAMComments]
						}
					}
				},
				// Map Related Observations
				RelatedObservation =
				{
					new OscalPoamPoamItemAssemblyRelatedObservation
					{
						// Uses the issue's own UUID, which is the same value MapObservations
						// assigns to that issue's observation.
						ObservationUuid = issue.UUID
					}
				}
			};

			// Map Associated Risk: each of the plan's risks mapped to this issue, by the UUID
			// MapRisks gives it.
			foreach (var normalizedRisk in (sspObject.Risks ?? []).Where(r => issue.RiskIssueMappings.Any(m => m.RiskId == r.Risk.Id)))
			{
				// A risk linked by several mappings is added once, because the filter runs over
				// risks rather than mappings; a null risk list adds nothing.
				poamItemAssembly.AssociatedRisk.Add(new OscalPoamPoamItemAssemblyAssociatedRisk { RiskUuid = normalizedRisk.Risk.UUID.ToString() });
			}

        	// Add the POAM item to the collection
			poamItem.Add(poamItemAssembly);
		}

		return poamItem;
	}

	
	/// <summary>
	/// Emits one risk per normalized risk, always with status "open", and links each risk back to
	/// its issues' observations.
	/// </summary>
	private Collection<OscalAssessmentCommonRiskAssembly> MapRisks(SecurityPlanAggregateResult sspObject)
	{
		Collection<OscalAssessmentCommonRiskAssembly> risks = [];
    
		if (sspObject.Risks == null)
		{
			return risks;
		}

		foreach (NormalizedRisk normalizedRisk in sspObject.Risks)
		{
			var risk = new OscalAssessmentCommonRiskAssembly
			{
				Uuid = normalizedRisk.Risk.UUID.ToString(),
				Title = new OscalAssessmentCommonRiskAssemblyTitle
				{
					Text = string.IsNullOrEmpty(normalizedRisk.Risk.Title)
						? ["Default Assembly - Title of Risk from RenlaRen."]
						: [normalizedRisk.Risk.Title]
				},
				Description = new OscalAssessmentCommonRiskAssemblyDescription
				{
					P =
					{
						new InlineMarkupType
						{
							// Empty impact description and risk statement each fall back to their
							// own placeholder paragraph.
							Text = string.IsNullOrEmpty(normalizedRisk.Risk.ImpactDescription) 
								? ["Risk Description goes here."]
								: [normalizedRisk.Risk.ImpactDescription]
						}
					}
				},
				Statement = new OscalAssessmentCommonRiskAssemblyStatement
				{
					P =
					{
						new InlineMarkupType
						{
							Text = string.IsNullOrEmpty(normalizedRisk.Risk.RiskStatement) 
								? ["Risk statement goes here."]
								: [normalizedRisk.Risk.RiskStatement]
						}
					}
				},
				Characterization = { new OscalAssessmentCommonCharacterizationAssembly
				{
					// Each risk gets a new actor UUID of type "tool", so two exports of the same
					// plan never share actor identifiers.
					Origin = new OscalAssessmentCommonOriginAssembly
					{
						Actor =
						{
							new OscalAssessmentCommonOriginActorAssembly
							{
								ActorUuid = Guid.NewGuid().ToString(),
								Type = "tool"
							}
						}
					},
					Facet =
					{
						new OscalAssessmentCommonCharacterizationAssemblyFacet
						{
							Name = "impact",
							System = sspObject.SecurityPlan.SystemUrl is { Length: > 0 } 
								? $"https://{sspObject.SecurityPlan.SystemUrl}" 
								: "https://renlaren.io",
							Value = string.IsNullOrEmpty(normalizedRisk.Risk.Consequence)
								? "high"
								: normalizedRisk.Risk.Consequence.ToLower()
						},
						new OscalAssessmentCommonCharacterizationAssemblyFacet
						{
							Name = "likelihood",
							System = sspObject.SecurityPlan.SystemUrl is { Length: > 0 } 
								? $"https://{sspObject.SecurityPlan.SystemUrl}" 
								: "https://renlaren.io",
							Value = normalizedRisk.Risk.Probability?.ToLower() ?? "high"
						}
					}
				} },
				Status = "open" // Default status
			};

			// Each plan issue mapped to this risk is an observation of the document, whose UUID
			// MapObservations takes from the issue, so the risk names those observations.
			foreach (var issue in (sspObject.Issues ?? []).Where(i => i.RiskIssueMappings.Any(m => m.RiskId == normalizedRisk.Risk.Id)))
			{
				// Same mapping test as in MapPoamItems, seen from the risk side; issues are
				// matched even when they are not POAM items.
				risk.RelatedObservation.Add(new OscalAssessmentCommonRiskAssemblyRelatedObservation { ObservationUuid = issue.UUID });
			}

			risks.Add(risk);
		}

		return risks;
	}

	/// <summary>
	/// Compares each asset's trimmed name to the identifier without regard to case, under the
	/// current culture. There is no break, so the last matching asset wins; with no match, the
	/// result is a freshly generated GUID.
	/// </summary>
	private string GetAssetUuidByAssetIdentifier(string assetIdentifier, SecurityPlanAggregateResult sspObject)
	{
		var assetUuid = $"{Guid.NewGuid()}";
		foreach (var asset in sspObject.Assets)
		{
			if (asset.Name.Trim().Equals(assetIdentifier, StringComparison.CurrentCultureIgnoreCase))
			{
				assetUuid = asset.UUID;
			}
		}
		return assetUuid;
	}

	/// <summary>
	/// Same matching rule as the UUID lookup, last match winning. Falls back to "inventory-item",
	/// and the matched asset's type is lowercased.
	/// </summary>
	private string GetAssetTypeByAssetIdentifier(string assetIdentifier, SecurityPlanAggregateResult sspObject)
	{
		var assetType = "inventory-item";
		foreach (var asset in sspObject.Assets)
		{
			if (asset.Name.Trim().Equals(assetIdentifier, StringComparison.CurrentCultureIgnoreCase))
			{
				assetType = asset.AssetType.ToLower();
			}
		}
		return assetType;
	}

	/// <summary>
	/// One observation per issue, POAM or not, each with method "Examine" and a single subject.
	/// </summary>
	private Collection<OscalAssessmentCommonObservationAssembly> MapObservations(SecurityPlanAggregateResult sspObject)
	{
		Collection<OscalAssessmentCommonObservationAssembly> observations = [];
		foreach (var issue in sspObject.Issues ?? [])
		{
			// Collected time defaults to now and is replaced by the first-detected date when
			// present. Either way it passes through ConvertDateTimeOffsetString and is parsed back
			// with Convert.ToDateTime under the current culture.
			var collectedDateStr = ExportUtilities.ConvertDateTimeOffsetString(DateTime.UtcNow);
			var collectedDate = Convert.ToDateTime(collectedDateStr);
			
			if (issue.DateFirstDetected != null)
			{
				collectedDateStr = ExportUtilities.ConvertDateTimeOffsetString(issue.DateFirstDetected.Value);
				collectedDate = Convert.ToDateTime(collectedDateStr);
			}

			var observation = new OscalAssessmentCommonObservationAssembly();

			// An empty asset identifier gets a new random subject UUID, while the type lookup runs
			// on "" and normally falls back to "inventory-item".
			var subjectRef = new OscalAssessmentCommonSubjectReferenceAssembly
			{
				SubjectUuid = string.IsNullOrEmpty(issue.AssetIdentifier) 
					? Guid.NewGuid().ToString() 
					: GetAssetUuidByAssetIdentifier(issue.AssetIdentifier.Trim(), sspObject),
				Type = GetAssetTypeByAssetIdentifier(issue.AssetIdentifier?.Trim() ?? string.Empty, sspObject)
			};
			
			var method = "Examine";

			var title = new OscalAssessmentCommonObservationAssemblyTitle
			{
				Text = string.IsNullOrEmpty(issue.Title) 
					? ["Observation Title goes here."]
					: [issue.Title]
			};

			var description = new OscalAssessmentCommonObservationAssemblyDescription
			{
				P =
				{
					new InlineMarkupType
					{
						// Only "\n" characters are removed, so "a\r\nb" becomes "a\rb".
						Text = string.IsNullOrEmpty(issue.Description) 
							? ["Default Assembly - Description of Observation"]
							: [issue.Description.Replace("\n", "")]
					}
				}
			};

			observation.Title = title;
			// The issue's UUID is kept as the observation UUID, because risks and POAM items refer
			// to observations by that value.
			observation.Uuid = issue.UUID;
			observation.Collected = collectedDate;
			observation.Description = description;
			observation.Method.Add(method);
			observation.Subject.Add(subjectRef);
			observations.Add(observation);
		}

		return observations;
	}
	
	/// <summary>
	/// Missing last-updated and submission dates both fall back to the current UTC time, and a
	/// missing version falls back to "1.0.0"; dates round-trip through ConvertDateTimeOffsetString
	/// and Convert.ToDateTime as observations do.
	/// </summary>
	private OscalMetadataMetadataAssembly MapPoamMetadata(SecurityPlanAggregateResult sspObject, string oscalVersion)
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

		var lastModifiedString = ExportUtilities.ConvertDateTimeOffsetString(lastModified);
		var publishedString = ExportUtilities.ConvertDateTimeOffsetString(published);

		// SystemName is trimmed before the suffix is appended.
		OscalMetadataMetadataAssembly metadata = new OscalMetadataMetadataAssembly
		{
			Title = new OscalMetadataMetadataAssemblyTitle
			{
				Text = [
					$"{sspObject.SecurityPlan.SystemName.Trim()} Plan of Actions and Milestones"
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
