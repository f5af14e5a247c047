/*
 * Builds an OSCAL assessment-results document from one security plan's aggregate, which is fetched
 * through ISecurityPlanService. BuildSarAssembly loads the aggregate once and passes that same
 * object to MapSarMetadata and MapArResults. MapArResults wraps a single result whose reviewed
 * controls, risks, observations and findings each come from their own mapper, run in initializer
 * order. Those mappers change the shared aggregate in place: objective names are rewritten and
 * issue descriptions lose their newlines. Parts refer to each other by id: risks name issue UUIDs,
 * which MapObservations reuses as observation UUIDs, and findings target objective ids that
 * MapSarReviewed also lists.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Exports.Contracts;
using OSCAL_1_1_1_assessment_results;
using Atlas;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using atlas.ViewModels;
using System.Collections.ObjectModel;


namespace Atlas.Exports.Strategies
{
	/// <summary>
	/// Maps to the OSCAL_1_1_1 model types; the injected plan service is its only state.
	/// </summary>
	public class MapperSarOscal111 : ISarMapper
	{		
        private readonly ISecurityPlanService _securityPlanService;


		public MapperSarOscal111(ISecurityPlanService securityPlanService)
		{
			_securityPlanService = securityPlanService;
		}

        /// <summary>
        /// Fetches the plan aggregate for sspId, then assembles metadata, a fresh document UUID, an
        /// import-ap reference and a one-element result list; oscalVersion is only copied into the
        /// metadata.
        /// </summary>
        public async Task<OscalArAssessmentResultsAssembly> BuildSarAssembly(int sspId, string oscalVersion)
        {
            // A default token never signals cancellation, so the WaitAsync bound on the next line
            // is the only limit on how long the fetch may run.
            CancellationToken cancellationToken = new();
            // WaitAsync throws a TimeoutException if MegaApi has not completed within 600 seconds.
            SecurityPlanAggregateResult sspObject = await _securityPlanService.MegaApi(sspId, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            OscalArImportApAssembly importSar = new();

            var links = new OscalArImportApAssemblyRemarks();
            var paragraphs = links.P;
            var paragraph = new InlineMarkupType { Text = ["This is the UUID of the associated Security Assessment Plan."] };
            paragraphs.Add(paragraph);

            // The href is a newly generated GUID string, so each call produces a different
            // import-ap reference.
            importSar.Href = Guid.NewGuid().ToString();
            importSar.Remarks = links;


            // Initializer members run in textual order, so Metadata is mapped before Result;
            // ImportAp is a new object that copies importSar's Href and shares the same Remarks
            // instance.
            var assessment = new OscalArAssessmentResultsAssembly()
            {
                Metadata = MapSarMetadata(sspObject, oscalVersion),
                Uuid = Guid.NewGuid().ToString(),
                ImportAp = new OscalArImportApAssembly()
                {
                    Href = importSar.Href,
                    Remarks = links
                },
                Result = MapArResults(sspObject)
            };

            return assessment;
        }

        /// <summary>
        /// Builds exactly one result, whose dates are computed from the current time rather than
        /// from the plan.
        /// </summary>
        private Collection<OscalArResultAssembly> MapArResults(SecurityPlanAggregateResult sspObject)
        {
            // For example, a call made at noon UTC on the first day of a month gets an end thirty
            // days later at the same time of day.
            string beginDate = ExportUtilities.ConvertDateTimeOffsetString(DateTime.UtcNow);
            string endDate = ExportUtilities.ConvertDateTimeOffsetString(DateTime.UtcNow.AddDays(30));
            // Both bounds are formatted by ExportUtilities and parsed back, so the stored DateTime
            // values keep only what that string form carries.
            DateTime beginDt = Convert.ToDateTime(beginDate);
            DateTime endDt = Convert.ToDateTime(endDate);

            var description = new OscalArResultAssemblyDescription();
            var paragraphs = description.P;
            var paragraph = new InlineMarkupType { Text = ["Description of Results"] };
            paragraphs.Add(paragraph);

            Collection<OscalArResultAssembly> results = new();
            OscalArResultAssemblyTitle title = new()
            {
                Text = ["This is the result assembly title."]
            };

            // ReviewedControls is evaluated first, so MapSarReviewed has already rewritten
            // objective names in the shared aggregate by the time MapFindings reads them.
            var arResultAssembly = new OscalArResultAssembly()
            {
                Uuid = Guid.NewGuid().ToString(),
                Title = title,
                Description = description,
                Start = beginDt,
                End = endDt,
                ReviewedControls = MapSarReviewed(sspObject),
                Risk = MapRisks(sspObject),
                Observation = MapObservations(sspObject),
                Finding = MapFindings(sspObject)
            };

            results.Add(arResultAssembly);

            return results;
        }

        /// <summary>
        /// Creates one risk per NormalizedRisk and returns an empty collection when the aggregate
        /// has no risk list; SecurityPlan must be non-null because both facets read its SystemUrl.
        /// </summary>
        private Collection<OscalAssessmentCommonRiskAssembly> MapRisks(SecurityPlanAggregateResult sspObject)
        {
            var risks = new Collection<OscalAssessmentCommonRiskAssembly>();

            if (sspObject.Risks == null)
            {
                return risks;
            }

            foreach (atlas.ViewModels.NormalizedRisk risk in sspObject.Risks)
            {
                // The risk keeps the UUID of its source record, so repeated exports give it the
                // same id.
                OscalAssessmentCommonRiskAssembly tmpRisk = new()
                {
                    Uuid = risk.Risk.UUID.ToString(),
                };

                OscalAssessmentCommonRiskAssemblyTitle title = new()
                {
                    Text = ["Default Assembly - Title of Risk from RenlaRen."]
                };

                // Empty or null text keeps the placeholder; title, description and statement each
                // follow this pattern.
                if (!String.IsNullOrEmpty(risk.Risk.Title))
                {
                    title.Text = [risk.Risk.Title];
                }

                tmpRisk.Title = title;


                var fdescription = new OscalAssessmentCommonRiskAssemblyDescription();
                var fparagraphs = fdescription.P;
                var fparagraph = new InlineMarkupType { Text = ["Risk Description goes here."] };

                if (!String.IsNullOrEmpty(risk.Risk.ImpactDescription))
                {
                    fparagraph = new InlineMarkupType { Text = [risk.Risk.ImpactDescription] };
                }

                fparagraphs.Add(fparagraph);

                tmpRisk.Description = fdescription;

                var fstatement = new OscalAssessmentCommonRiskAssemblyStatement();
                var fstateparagraphs = fstatement.P;
                var fstateparagraph = new InlineMarkupType { Text = ["Risk statement goes here."] };

                if (!String.IsNullOrEmpty(risk.Risk.RiskStatement))
                {
                    fstateparagraph = new InlineMarkupType { Text = [risk.Risk.RiskStatement] };
                }

                fstateparagraphs.Add(fstateparagraph);

                tmpRisk.Statement = fstatement;

                // Every exported risk is marked open regardless of any status on the source
                // record.
                tmpRisk.Status = "open";


                // Characterization Assembly
                OscalAssessmentCommonCharacterizationAssembly ca =
                    new OscalAssessmentCommonCharacterizationAssembly();
                // Characterization Origin Assembly
                OscalAssessmentCommonOriginAssembly originCharacterization =
                    new OscalAssessmentCommonOriginAssembly();
                // Characterization Origin Actor Assembly
                OscalAssessmentCommonOriginActorAssembly originActorCharacterization =
                    new OscalAssessmentCommonOriginActorAssembly();
                // Actor uuid
                originActorCharacterization.ActorUuid = Guid.NewGuid().ToString();
                // Actor type
                originActorCharacterization.Type = "tool";
                // Added origin to ca
                originCharacterization.Actor.Add(originActorCharacterization);

                //Impact
                OscalAssessmentCommonCharacterizationAssemblyFacet fi =
                    new OscalAssessmentCommonCharacterizationAssemblyFacet();
                fi.Name = "impact";
                fi.System = "https://renlaren.io";

                if (!string.IsNullOrEmpty(sspObject.SecurityPlan.SystemUrl))
                {
                    fi.System = "https://" + sspObject.SecurityPlan.SystemUrl;
                }

                if (!string.IsNullOrEmpty(risk.Risk.Consequence))
                {
                    // The consequence is lowercased, so "Moderate" becomes "moderate"; a missing
                    // value defaults to "high".
                    fi.Value = risk.Risk.Consequence.ToLower();
                }
                else
                {
                    fi.Value = "high";
                }

                ca.Facet.Add(fi);

                OscalAssessmentCommonCharacterizationAssemblyFacet fp =
                    new OscalAssessmentCommonCharacterizationAssemblyFacet();
                fp.Name = "likelihood";

                // Same system choice as the impact facet, written as an if/else instead of an
                // override.
                if (!string.IsNullOrEmpty(sspObject.SecurityPlan.SystemUrl))
                {
                    fp.System = "https://" + sspObject.SecurityPlan.SystemUrl;
                }
                else
                {
                    fp.System = "https://renlaren.io";
                }
                if (!string.IsNullOrEmpty(risk.Risk.Probability))
                {
                    // Lowercased like the impact value, e.g. "Low" becomes "low", with "high" as
                    // the fallback.
                    fp.Value = risk.Risk.Probability.ToLower();
                } // High, moderate, low
                else
                {
                    fp.Value = "high";
                }
                ca.Facet.Add(fp);
                ca.Origin = originCharacterization;
                tmpRisk.Characterization.Add(ca);


                // Each plan issue mapped to this risk is an observation of the document, whose UUID
                // MapObservations takes from the issue, so the risk names those observations.
                foreach (atlas.Models.issues issue in (sspObject.Issues ?? []).Where(i => i.RiskIssueMappings.Any(m => m.RiskId == risk.Risk.Id)))
                {
                    var relatedObservation = new OscalAssessmentCommonRiskAssemblyRelatedObservation();
                    // The issue UUID is copied unchanged, matching the value MapObservations
                    // assigns as observation.Uuid.
                    relatedObservation.ObservationUuid = issue.UUID;
                    tmpRisk.RelatedObservation.Add(relatedObservation);
                }

                risks.Add(tmpRisk);
            }

            return risks;
        }


        /// <summary>
        /// Emits one finding per objective of each reviewed control, however many assessments the
        /// control has. Controls with null Assessments are skipped, as in MapSarReviewed.
        /// </summary>
        private Collection<OscalAssessmentCommonFindingAssembly> MapFindings(SecurityPlanAggregateResult sspObject)
        {
            var findings = new Collection<OscalAssessmentCommonFindingAssembly>();

            // A null control list yields no findings; a control that has assessments must also
            // have a non-null Objectives list.
            foreach (atlas.ViewModels.NormalizedControls control in sspObject.NormalizedControls ?? [])
            {

                if (control.Assessments != null)
                {
                    // Objectives
                    foreach (atlas.ViewModels.NormalizedObjectives objective in control.Objectives)
                    {
                        // Replace smt with objective
                        objective.ObjectiveName = objective.ObjectiveName.Replace("smt", "obj");

                        // Findings Assembly
                        OscalAssessmentCommonFindingAssembly fa = new() { Uuid = Guid.NewGuid().ToString() };

                        // Findings - Title
                        OscalAssessmentCommonFindingAssemblyTitle fat = new OscalAssessmentCommonFindingAssemblyTitle();
                        // For example, an objective named "ac-2_smt.a" has become "ac-2_obj.a" by
                        // now, giving the title "Test Case Workbook Objective ac-2_obj.a".
                        fat.Text = new string[] { "Test Case Workbook Objective " + objective.ObjectiveName };

                        fa.Title = fat;

                        // Findings - Description
                        OscalAssessmentCommonFindingAssemblyDescription fd =
                            new OscalAssessmentCommonFindingAssemblyDescription();
                        var paragraphs = fd.P;

                        InlineMarkupType paragraph = new InlineMarkupType { Text = [objective.OptionDescription] };
                        paragraphs.Add(paragraph);
                        fa.Description = fd;


                        // The target id is the same rewritten objective name that MapSarReviewed
                        // lists, which ties each finding to a selected objective.
                        OscalAssessmentCommonFindingTargetAssembly fta = new()
                        {
                            Type = "objective-id",
                            TargetId = objective.ObjectiveName
                        };

                        // The state has only two values, decided by GetFedRampStatus from the
                        // objective's status text.
                        OscalAssessmentCommonFindingTargetAssemblyStatus fsa = new()
                        {
                            State = GetFedRampStatus(objective.Status)
                        };

                        fta.Status = fsa;
                        fa.Target = fta;

                        findings.Add(fa);

                    }
                }
            }

            return findings;
        }

        /// <summary>
        /// Only "fully implemented", compared case-insensitively under the current culture, maps to
        /// "satisfied"; "Partially Implemented", an empty string or any other text gives
        /// "not-satisfied". objectiveStatus must be non-null because Equals is called on it.
        /// </summary>
        private string GetFedRampStatus(string objectiveStatus)
        {
            if (!objectiveStatus.Equals("fully implemented", StringComparison.CurrentCultureIgnoreCase))
            {
                return "not-satisfied";
            }
            return "satisfied";
        }


        /// <summary>
        /// Returns the UUID of the asset whose trimmed name matches the identifier
        /// case-insensitively, or a fresh GUID when none matches.
        /// </summary>
        private string GetAssetUuidByAssetIdentifier(string assetIdentifier, SecurityPlanAggregateResult sspObject)
        {
            string aUuid = Guid.NewGuid().ToString();
            // The loop has no break, so when several assets match, the last one wins; Assets and
            // each asset's Name must be non-null.
            foreach (NormalizedAssetViewModel asset in sspObject.Assets)
            {
                if (asset.Name.Trim().Equals(assetIdentifier, StringComparison.CurrentCultureIgnoreCase))
                {
                    aUuid = asset.UUID;
                }
            }

            return aUuid;
        }

        private string GetAssetTypeByAssetIdentifier(string assetIdentifier, SecurityPlanAggregateResult sspObject)
        {
            // Falls back to "inventory-item" when no asset name matches; as in the UUID lookup,
            // the last match wins.
            string aType = "inventory-item";
            foreach (NormalizedAssetViewModel asset in sspObject.Assets)
            {
                if (asset.Name.Trim().Equals(assetIdentifier, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The asset type is lowercased, so "Software" becomes "software".
                    aType = asset.AssetType.ToLower();
                }
            }

            return aType;
        }

        /// <summary>
        /// Emits one observation per issue, or none when the aggregate has no issue list.
        /// </summary>
        private Collection<OscalAssessmentCommonObservationAssembly> MapObservations(SecurityPlanAggregateResult sspObject)
        {
            var observations = new Collection<OscalAssessmentCommonObservationAssembly>();

            foreach (atlas.Models.issues issue in sspObject.Issues ?? [])
            {
                // The current time is used when the issue has no first-detected date.
                string collected = ExportUtilities.ConvertDateTimeOffsetString(DateTime.UtcNow);

                if (issue.DateFirstDetected != null)
                {
                    collected =
                        ExportUtilities.ConvertDateTimeOffsetString(Convert.ToDateTime(issue.DateFirstDetected));
                }

                // Parsed back from the formatted string, as the result dates are, so the collected
                // time keeps only what that format carries.
                DateTime obsCollectDt = Convert.ToDateTime(collected);

                // Create Observation Assembly
                OscalAssessmentCommonObservationAssembly observation = new OscalAssessmentCommonObservationAssembly();

                // Create Collection<string> for methods
                Collection<string> methods = new Collection<string>();

                // An empty identifier gets a fresh GUID without any lookup, while the type lookup
                // is given an empty string, which matches only assets whose trimmed name is empty.
                var asset = new OscalAssessmentCommonSubjectReferenceAssembly
                {
                    SubjectUuid = string.IsNullOrEmpty(issue.AssetIdentifier) ? Guid.NewGuid().ToString() : GetAssetUuidByAssetIdentifier(issue.AssetIdentifier.Trim(), sspObject),
                    Type = GetAssetTypeByAssetIdentifier(issue.AssetIdentifier?.Trim() ?? string.Empty, sspObject)
                };

                // Every observation lists the single method "TEST".
                string method = "TEST";
                methods.Add(method);

                var title = new OscalAssessmentCommonObservationAssemblyTitle();

                if (!String.IsNullOrEmpty(issue.Title))
                {
                    title.Text = [issue.Title];
                }
                else
                {
                    title.Text = ["Observation Title goes here."];
                }

                observation.Title = title;

                var description = new OscalAssessmentCommonObservationAssemblyDescription();
                var paragraphs = description.P;
                var paragraph = new InlineMarkupType { Text = ["Default Assembly - Description of Observation"] };

                if (!String.IsNullOrEmpty(issue.Description))
                {
                    // Remove newline in description
                    issue.Description = issue.Description.Replace("\n", "");

                    // The description is changed on the shared issue object, not just copied into
                    // the paragraph, so later readers of the aggregate see the text without
                    // newlines.
                    paragraph = new InlineMarkupType { Text = [issue.Description] };
                }

                paragraphs.Add(paragraph);

                // Reusing the issue UUID is what lets MapRisks link risks to these observations by
                // id.
                observation.Uuid = issue.UUID;
                observation.Collected = obsCollectDt;
                observation.Description = description;
                observation.Method = methods;
                observation.Subject.Add(asset);

                observations.Add(observation);
            }

            return observations;
        }

        /// <summary>
        /// Collects every assessed control and its objectives into one control selection and one
        /// objective selection.
        /// </summary>
        private OscalAssessmentCommonReviewedControlsAssembly MapSarReviewed(SecurityPlanAggregateResult sspObject)
        {
            var rc = new OscalAssessmentCommonReviewedControlsAssembly();
            OscalAssessmentCommonReviewedControlsAssemblyControlSelection selections = new();
            OscalAssessmentCommonReviewedControlsAssemblyControlObjectiveSelection objSelections = new();

            // Controls with null Assessments are left out here and in MapFindings, so both produce
            // the same set of objectives.
            foreach (atlas.ViewModels.NormalizedControls control in sspObject.NormalizedControls ?? [])
            {
                if (control.Assessments != null)
                {

                    string nistControl = string.Empty;

                    // OtherId, when present, takes precedence over ControlId; e.g. an empty
                    // OtherId with ControlId "AC-2" gives "ac-2".
                    if (string.IsNullOrEmpty(control.Control.Item3.OtherId))
                    {
                        nistControl = control.Control.Item3.ControlId.ToLower();
                    }
                    else
                    {
                        nistControl = control.Control.Item3.OtherId
                            .ToLower();
                    }

                    OscalAssessmentCommonSelectControlByIdAssembly sc = new OscalAssessmentCommonSelectControlByIdAssembly
                    {
                        ControlId = nistControl,
                    };

                    // Controls are appended in input order and duplicates are not removed.
                    selections.IncludeControl.Add(sc);

                    // Objectives
                    foreach (atlas.ViewModels.NormalizedObjectives objective in control.Objectives)
                    {
                        // Replace smt with objective
                        objective.ObjectiveName = objective.ObjectiveName.Replace("smt", "obj");

                        OscalAssessmentCommonSelectObjectiveByIdAssembly scd = new OscalAssessmentCommonSelectObjectiveByIdAssembly()
                        {
                            ObjectiveId = objective.ObjectiveName
                        };

                        objSelections.IncludeObjective.Add(scd);
                    }
                }
            }

            // Exactly one selection of each kind is added, even when no control was included and
            // both are empty.
            rc.ControlSelection.Add(selections);
            rc.ControlObjectiveSelection.Add(objSelections);

            return rc;
        }


        /// <summary>
        /// Builds metadata from the plan record; SystemName must be non-null because it is trimmed
        /// for the title.
        /// </summary>
        private OscalMetadataMetadataAssembly MapSarMetadata(SecurityPlanAggregateResult sspObject, string oscalVersion)
        {
            DateTime lastModified = DateTime.UtcNow;
            DateTime published = DateTime.UtcNow;

            // An empty or null plan version is exported as "1.0.0".
            string version = sspObject.SecurityPlan.Version;

            if (string.IsNullOrEmpty(version))
            {
                version = "1.0.0";
            }

            // Ran into a case where OSCAL validations would fail on milliseconds being too many decimal places
            if (sspObject.SecurityPlan.DateLastUpdated != null)
            {
                // Without a last-updated date, the current time is used; the published date falls
                // back the same way.
                lastModified = sspObject.SecurityPlan.DateLastUpdated.Value;
            }

            if (sspObject.SecurityPlan.FedrampDateSubmitted != null)
            {
                published = sspObject.SecurityPlan.FedrampDateSubmitted.Value;
            }

            // Both dates pass through the ExportUtilities string form and Convert.ToDateTime, so
            // the stored values carry only the precision that format keeps.
            string lastUpdated = ExportUtilities.ConvertDateTimeOffsetString(lastModified);
            string publishedDate = ExportUtilities.ConvertDateTimeOffsetString(published);

            // For example, a SystemName of " Payroll " gives the title "Payroll Security
            // Assessment Report".
            var meta = new OscalMetadataMetadataAssembly()
            {
                Title = new OscalMetadataMetadataAssemblyTitle { Text = [sspObject.SecurityPlan.SystemName.Trim() + " Security Assessment Report"] },
                LastModified = Convert.ToDateTime(lastUpdated),
                Published = Convert.ToDateTime(publishedDate),
                Version = version,
                OscalVersion = oscalVersion
            };

            return meta;
        }
    }
}
