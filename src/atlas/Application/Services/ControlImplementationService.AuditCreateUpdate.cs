/*
 * Belongs to the control implementation service and covers three jobs: per-owner status reporting,
 * completeness scoring and record create/update. ControlStatusByOwner runs paged raw SQL for the
 * current tenant. CompletenessCheck gives a quick score from which statements are filled in.
 * RegmlGenerateAuditAsync resolves parameter placeholders in control and objective text and sends
 * them, with the implementation statements, to a language-model audit service through a retry
 * helper. Create and Update copy fields from the create model, save through _dataRepository and
 * log history; Update also recalculates B values and stores a serialized snapshot through
 * TimeTravelService.
 */
using atlas.ViewModels;
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace Atlas.Application.Services;

public sealed partial class ControlImplementationService : IControlImplementationService
{
    /// <summary>
    /// Groups the tenant's control implementations by the owner's "LastName,FirstName" string and
    /// counts each of nine fixed statuses per owner. Because of the inner JOIN, implementations
    /// whose ControlOwnerId matches no user are left out, and two users with the same name fall
    /// into one row. Paging example: intPage 3, intPageSize 20 gives OFFSET 40 and returns owner
    /// rows 41 to 60 in name order. SQL Server rejects a negative OFFSET or a zero FETCH, so
    /// intPage must be at least 1 and intPageSize above 0.
    /// </summary>
    public async Task<ActionResult<List<ControlOwnerStatusResponseModel>>> ControlStatusByOwner(int intPage, int intPageSize)
    {
        // Construct the SQL query with pagination
        var sqlQuery = @"
                SELECT
                    ISNULL(us.LastName, '') + ',' + ISNULL(us.FirstName, '') AS Owner,
                    COUNT(CASE WHEN ci.[Status] = 'Fully Implemented' THEN 1 END) AS FullyCount,
                    COUNT(CASE WHEN ci.[Status] = 'Partially Implemented' THEN 1 END) AS PartialCount,
                    COUNT(CASE WHEN ci.[Status] = 'Not Implemented' THEN 1 END) AS NotCount,
                    COUNT(CASE WHEN ci.[Status] = 'Not Applicable' THEN 1 END) AS NACount,
                    COUNT(CASE WHEN ci.[Status] = 'In Remediation' THEN 1 END) AS RemediationCount,
                    COUNT(CASE WHEN ci.[Status] = 'Inherited' THEN 1 END) AS InheritedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Planned' THEN 1 END) AS PlannedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Archived' THEN 1 END) AS ArchivedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Risk Accepted' THEN 1 END) AS RiskAcceptedCount
                FROM
                    dbo.ControlImplementation ci
                JOIN
                    dbo.AspNetUsers us ON ci.ControlOwnerId = us.Id
                WHERE
                    ci.[TenantsId] = @TenantId
                GROUP BY
                    ISNULL(us.LastName, '') + ',' + ISNULL(us.FirstName, '')
                ORDER BY
                    ISNULL(us.LastName, '') + ',' + ISNULL(us.FirstName, '')
                OFFSET (@Page - 1) * @PageSize ROWS
                FETCH NEXT @PageSize ROWS ONLY;
              ";

        // Values are bound as SqlParameters rather than spliced into the SQL text. The tenant
        // filter comes from the request context, never from the caller's arguments.
        var parameters = new[]
        {
                new Microsoft.Data.SqlClient.SqlParameter("@Page", intPage),
                new Microsoft.Data.SqlClient.SqlParameter("@PageSize", intPageSize),
                new Microsoft.Data.SqlClient.SqlParameter("@TenantId", _requestContext.TenantId)
            };

        // SqlQueryRaw maps result columns to ControlOwnerStatusResponseModel properties by name,
        // so the column aliases in the query must keep matching those property names.
        var results = await _dataRepository.GetDbContext().Database.SqlQueryRaw<ControlOwnerStatusResponseModel>(sqlQuery, parameters).ToListAsync();

        // The list converts implicitly to ActionResult; an owner-less or empty page gives an empty
        // list, not an error.
        return results;
    }


    /// <summary>
    /// This is a rudimentary function that returns the portion of a Control that has been implemented
    /// </summary>
    /// <param name="controlImplementationId"></param>
    /// <returns></returns>
    public async Task<ControlImplementationCompletenessResponseModel> CompletenessCheck(int controlImplementationId)
    {
        // Any exception from the query or the scoring is caught and ends in the same null as a
        // missing record, so callers cannot tell the two cases apart.
        try
        {
            // One projection loads the implementation, its Control, every ControlObjective of that
            // control and every ImplementationObjectives row for this implementation. The helper
            // can then score without further database calls.
            var records = await _dataRepository.GetDbContext().ControlImplementation
            .Where(x => x.Id == controlImplementationId)
            .Include(x => x.Control)
            .Select(c => new
            {
                controlImplementationDb = c,
                controlDb = c.Control,
                controlObjectives = _dataRepository.GetDbContext().ControlObjective
                    .Where(o => o.SecurityControlId == c.Control.Id)
                    .ToList(),
                implementationObjectives = _dataRepository.GetDbContext().ImplementationObjectives
                    .Where(io => io.ImplementationId == c.Id)
                    .ToList()
            })
            .FirstOrDefaultAsync();

            // No implementation has this id in the queried set.
            if (records == null)
            {
                return null;
            }

            return auditImplementationCompletion(records.controlImplementationDb, records.controlDb, records.controlObjectives, records.implementationObjectives);
        }
        catch (Exception)
        {
        }

        return null;
    }

    /// <summary>
    /// The implementation counts its own statement (Implementation, CloudImplementation or
    /// CustomerImplementation) and each control objective that has an implementation objective
    /// with a statement.
    /// </summary>
    private static ControlImplementationCompletenessResponseModel auditImplementationCompletion(
        controlImplementation controlImplementation, security_controls control,
        List<ControlObjective> controlObjectives, List<ImplementationObjectives> implementationObjectives)
    {
        // Whitespace-only text counts as empty here, so a statement of only spaces earns no
        // credit.
        var hasStatement = !string.IsNullOrWhiteSpace(controlImplementation.Implementation)
                           || !string.IsNullOrWhiteSpace(controlImplementation.CloudImplementation)
                           || !string.IsNullOrWhiteSpace(controlImplementation.CustomerImplementation);

        // An objective counts once when at least one matching implementation objective has text in
        // any of the three fields. Implementation objectives whose ObjectiveId matches no control
        // objective are ignored.
        var implementedObjectives = controlObjectives.Count(o => implementationObjectives.Any(io =>
            io.ObjectiveId == o.Id && (!string.IsNullOrWhiteSpace(io.Statement)
                                       || !string.IsNullOrWhiteSpace(io.CloudResponsibility)
                                       || !string.IsNullOrWhiteSpace(io.CustomerResponsibility))));

        // The implementation statement is one part and each objective another, so parts is never
        // zero. Example: 4 objectives, a statement present and 2 objectives filled gives done 3,
        // parts 5, score 0.6. With no objectives the score is 0 or 1.
        var parts = 1 + controlObjectives.Count;
        var done = (hasStatement ? 1 : 0) + implementedObjectives;

        // Rounding is to two places away from zero: 2 of 3 gives 0.67, 1 of 3 gives 0.33.
        // ControlId is null when the Control navigation was not loaded.
        return new ControlImplementationCompletenessResponseModel
        {
            ControlImplementationId = controlImplementation.Id,
            ControlId = control?.ControlId,
            HasImplementationStatement = hasStatement,
            ObjectiveCount = controlObjectives.Count,
            ImplementedObjectiveCount = implementedObjectives,
            CompletenessScore = Math.Round((decimal)done / parts, 2, MidpointRounding.AwayFromZero)
        };
    }

    /// <summary>
    /// Builds an audit with two independent sections: the control's own requirements and one
    /// combined section for all of its objectives. Each section either goes to the language model
    /// or, when it has no statement text, is filled with unsatisfied placeholder requirements
    /// without any model call. Returns null when GetControlWithAllChildDetails finds nothing.
    /// </summary>
    public async Task<ControlImplementationAudit?> RegmlGenerateAuditAsync(int controlImplementationId)
    {
        try
        {
            // Fetch Security Control Requirements

            var controlImplementation = await GetControlWithAllChildDetails(controlImplementationId);
            if (controlImplementation == null)
                return null;

            var securityControlDescription = controlImplementation.SecurityControl.Description;
            var securityControlId = controlImplementation.SecurityControl.ControlId;
            var securityControlTitle = controlImplementation.SecurityControl.Title;

            var parameterEvaluation = EvaluateParameters(controlImplementation.Parameters);

            // Stays 0 when no statement was given or when the model returned no requirements.
            decimal securityControlCompletenessScore = 0;

            // Set true only when at least one section had statement text sent to the model.
            bool bProgress = false;

            // Creating a String for Audit 
            var strImplementationStatement = "";

            // The three statement parts are appended in a fixed order, the later ones prefixed
            // with ". ". With only cloud text present, the string therefore starts with ". Cloud
            // Responsibility: ...".
            if (!string.IsNullOrEmpty(controlImplementation.Control.Implementation))
            {
                strImplementationStatement += $"Implementation: {controlImplementation.Control.Implementation}";
            }

            if (!string.IsNullOrEmpty(controlImplementation.Control.CloudImplementation))
            {
                strImplementationStatement += $". Cloud Responsibility: {controlImplementation.Control.CloudImplementation}";
            }

            if (!string.IsNullOrEmpty(controlImplementation.Control.CustomerImplementation))
            {
                strImplementationStatement += $". Customer Responsibility: {controlImplementation.Control.CustomerImplementation}";
            }

            // Placeholders are replaced before HTML is stripped, so parameter values inside markup
            // get the same stripping and decoding as the description.
            string resolvedDescription = ResolveParameterReferences(securityControlDescription, controlImplementation.Parameters);
            resolvedDescription = _regmlService.HelperStripHtmlAndDecode(resolvedDescription);

            List<ControlImplementationAudit.IdentifiedRequirement>? controlRequirements = null;

            // With no statement at all, the whole resolved description becomes one unsatisfied
            // requirement and the model is not called.
            if (string.IsNullOrWhiteSpace(strImplementationStatement))
            {
                controlRequirements = new List<ControlImplementationAudit.IdentifiedRequirement>
                {
                    new ControlImplementationAudit.IdentifiedRequirement
                    {
                        Requirement = resolvedDescription,
                        Satisfied = false,
                        Explanation = "An implementation statement has not been provided for this control"
                    }
                };
            }
            else
            {
                bProgress = true;
                // On this path the model splits the description into requirements and judges each
                // against the statement.
                controlRequirements = await auditImplementation(resolvedDescription, strImplementationStatement);

                // Score is satisfied over total, rounded to two places; for example 3 of 4 gives
                // 0.75. The retry helper's fallback entry is unsatisfied, so after failed retries
                // this score is 0.
                if (controlRequirements != null && controlRequirements.Any())
                {
                    int satisfiedCount = controlRequirements.Count(r => r.Satisfied);
                    securityControlCompletenessScore = Math.Round((decimal)satisfiedCount / controlRequirements.Count, 2, MidpointRounding.AwayFromZero);
                }
            }

            ControlImplementationAudit.ControlObjectives? controlObjectivesAudit = null;

            // **Fetch Objective Requirements Iteratively**
            int intObjectiveCount = 0;

            // When the control has no objectives, ControlObjectivesAudit stays null and
            // ObjectiveCount stays 0.
            if (controlImplementation.Objectives != null && controlImplementation.Objectives.Any())
            {

                intObjectiveCount = controlImplementation.Objectives.Count;
                // Only one detail is ever added, because all objectives are audited together in
                // one combined request, not one request per objective.
                var controlObjectiveDetails = new List<ControlImplementationAudit.ControlObjectiveDetail>();
                int totalRequirements = 0;
                int satisfiedRequirements = 0;

                // Both strings accumulate across every objective in list order. The statement part
                // takes only objectives that have an Objectives record, while every objective's
                // description is included.
                string strImplimentationStatement = "";
                string strControlObjectiveDescription = "";

                foreach (ObjectiveInfo objective in controlImplementation.Objectives)
                {
                    // An objective with no Objectives record adds nothing to the statement but
                    // still adds its description below.
                    if (objective != null && objective.Objectives != null)
                    {
                        if (!string.IsNullOrEmpty(objective.Objectives.Statement))
                        {
                            strImplimentationStatement += $"Implementation for {objective.Name}: {objective.Objectives.Statement}";
                        }

                        if (!string.IsNullOrEmpty(objective.Objectives.CloudResponsibility))
                        {
                            strImplimentationStatement += $". Cloud Responsibility for {objective.Name}: {objective.Objectives.CloudResponsibility}";
                        }

                        if (!string.IsNullOrEmpty(objective.Objectives.CustomerResponsibility))
                        {
                            strImplimentationStatement += $". Customer Responsibility for {objective.Name}: {objective.Objectives.CustomerResponsibility}";
                        }
                    }

                    strControlObjectiveDescription += ResolveParameterReferences(objective.Description, controlImplementation.Parameters);
                }

                List<ControlImplementationAudit.IdentifiedRequirement> objectiveRequirements;

                // If no objective has any statement text, each objective gets its own unsatisfied
                // entry of the form "Name : description", and no model call is made.
                if (string.IsNullOrWhiteSpace(strImplimentationStatement))
                {
                    objectiveRequirements = new List<ControlImplementationAudit.IdentifiedRequirement>();
                    foreach (ObjectiveInfo objective in controlImplementation.Objectives)
                    {
                        var requirement = new ControlImplementationAudit.IdentifiedRequirement
                        {
                            Requirement = objective.Name + " : " + ResolveParameterReferences(objective.Description, controlImplementation.Parameters),
                            Satisfied = false,
                            Explanation = "An implementation statement has not been provided for this objective"
                        };
                        objectiveRequirements.Add(requirement);
                    }
                }
                else
                {
                    bProgress = true;
                    // One model call covers all objective descriptions and statements, so the
                    // returned requirements need not line up one-to-one with the objectives.
                    objectiveRequirements = await auditImplementation(strControlObjectiveDescription, strImplimentationStatement);

                }

                // The totals come from the single combined result, so the average below equals
                // that result's satisfied ratio.
                totalRequirements += objectiveRequirements.Count;
                satisfiedRequirements += objectiveRequirements.Count(r => r.Satisfied);

                // Assemble the detailed audit for this objective
                var objectiveDetail = new ControlImplementationAudit.ControlObjectiveDetail
                {
                    ControlObjectiveRequirements = objectiveRequirements
                };

                controlObjectiveDetails.Add(objectiveDetail);

                // **Calculate Average Objective Completeness Score**
                decimal averageObjectiveCompletenessScore = 0;
                if (totalRequirements > 0)
                {
                    // Example: 5 satisfied out of 8 returned requirements gives 0.63 (0.625
                    // rounded away from zero).
                    averageObjectiveCompletenessScore = Math.Round((decimal)satisfiedRequirements / totalRequirements, 2, MidpointRounding.AwayFromZero);
                }


                // The objectives score is reported beside the control score; neither feeds into
                // the other.
                controlObjectivesAudit = new ControlImplementationAudit.ControlObjectives
                {
                    ControlObjectivesCompletenessScore = averageObjectiveCompletenessScore,
                    ControlObjectivesDetails = controlObjectiveDetails
                };
            }


            // **Assemble the Final Audit Response**
            var audit = new ControlImplementationAudit
            {
                ControlImplementationId = controlImplementationId,
                AuditDateTime = DateTime.UtcNow,
                SecurityControlId = securityControlId,
                SecurityControlTitle = securityControlTitle,
                SecurityControlCompletenessScore = securityControlCompletenessScore,
                SecurityControlRequirements = controlRequirements,
                ObjectiveCount = intObjectiveCount,
                ControlObjectivesAudit = controlObjectivesAudit,
                HasProgress = bProgress
            };

            // AuditDateTime is taken in UTC when the audit is assembled, after all model calls
            // have finished.
            return audit;
        }
        catch (RegmlAuthorizationException)
        {
            // Provider authorization, provider connection and input exceptions pass through
            // unchanged and unlogged, so callers can react to each type.
            throw;
        }
        catch (RegmlProviderConnectionException)
        {
            throw;
        }
        catch (InputException)
        {
            throw;
        }
        catch (InvalidOperationException ex)
        {
            // Invalid-operation errors are logged here and rethrown as they are.
            _logger.LogError(ex, "Error in audit generation due to invalid operation");
            throw;
        }
        catch (Exception ex)
        {
            // Any other exception is logged and wrapped in an InvalidOperationException with the
            // original as inner exception. Callers therefore see only the named types above or
            // InvalidOperationException.
            _logger.LogError(ex, "Unexpected error during audit generation");
            throw new InvalidOperationException("An unexpected error occurred while generating the audit.", ex);
        }
    }

    /// <summary>
    /// Packs the description and statement into a SecurityControlAuditRequest tagged with
    /// FnServices.SecurityControlAudit and hands it to the retry helper; the result list is never
    /// null.
    /// </summary>
    private async Task<List<ControlImplementationAudit.IdentifiedRequirement>> auditImplementation(
    string resolvedDescription,
    string implementationStatement)
    {
        // **Security Control Audit**
        var request = new SecurityControlAuditRequest
        {
            Description = resolvedDescription,
            ImplementationStatement = implementationStatement
        };

        var queryRequest = new LanguageModelQueryRequest
        {
            Service = FnServices.SecurityControlAudit,
            ServiceRequest = request
        };

        return await ExecuteLlmQueryWithRetry(queryRequest);
    }

    private async Task<List<ControlImplementationAudit.IdentifiedRequirement>> ExecuteLlmQueryWithRetry(
        LanguageModelQueryRequest queryRequest)
    {
        // maxRetries is the total number of calls, so the model is queried at most twice.
        const int maxRetries = 2;
        int attempt = 0;

        while (attempt < maxRetries)
        {
            attempt++;
            var response = await GetSatisfiedRequirementsForControlImplementationAsync(queryRequest);

            // A response is accepted only if at least one requirement is satisfied. A well-formed
            // answer judging everything unsatisfied is treated like a failure and the query is
            // repeated. Exceptions from the query are not caught here and end the loop.
            if (response != null && response.Any(r => r.Satisfied))
            {
                return response;
            }
        }

        // After both attempts fail, the caller gets one unsatisfied entry with an empty
        // Requirement, which scores 0 downstream.
        return new List<ControlImplementationAudit.IdentifiedRequirement>
    {
        new ControlImplementationAudit.IdentifiedRequirement
        {
            Requirement = "",
            Satisfied = false,
            Explanation = "Audit retry limit reached without satisfying requirements."
        }
    };
    }

    /// <summary>
    /// Counts parameters whose Parameter is null and lists their ids joined by ", ". Example: ids 7
    /// and 12 unset gives count 2 and "7, 12". A null or empty list gives 0 and an empty string.
    /// </summary>
    private static ControlImplementationAudit.ParameterEvaluation EvaluateParameters(List<ParameterDetails>? parameters)
    {
        if (parameters == null || parameters.Count == 0)
        {
            return new ControlImplementationAudit.ParameterEvaluation
            {
                UnpopulatedParameterCount = 0,
                UnpopulatedParameterIds = string.Empty
            };
        }

        var unpopulatedParameters = parameters
            .Where(p => p.Parameter == null)
            .Select(p => p.ParameterId.ToString())
            .ToList();

        return new ControlImplementationAudit.ParameterEvaluation
        {
            UnpopulatedParameterCount = unpopulatedParameters.Count,
            UnpopulatedParameterIds = string.Join(", ", unpopulatedParameters)
        };
    }

    /// <summary>
    /// Replaces each placeholder of the form "{{insert: param, X}}" with that parameter's
    /// Parameter.Value, or its Text when Parameter is null. A null or empty description, or a null
    /// parameter list, is returned unchanged, and that can be null.
    /// </summary>
    private static string ResolveParameterReferences(string? description, List<ParameterDetails>? parameters)
    {
        if (string.IsNullOrEmpty(description) || parameters == null)
        {
            return description!;
        }

        // Create a dictionary for parameter lookups by parameterID
        var parameterDict = parameters
            .Where(p => p.ParameterId != null)
            .ToDictionary(
                p => p.ParameterId.ToString(),
                p => p.Parameter == null ? p.Text! : p.Parameter.Value
            );

        // Regex pattern to match {{insert: param, ###}}
        var regex = new System.Text.RegularExpressions.Regex(@"\{\{\s*insert:\s*param,\s*([^}]+)\s*\}\}",
                                        System.Text.RegularExpressions.RegexOptions.None,
                                        TimeSpan.FromSeconds(5));

        return regex.Replace(description, match =>
        {
            var parameterID = match.Groups[1].Value.Trim();
            // Ids not found in the dictionary leave the original placeholder text in place, so
            // unresolved references stay visible in the output.
            return parameterDict.TryGetValue(parameterID, out var value) ? value : match.Value;
        });
    }


    // --------------------------------------------------------- UPDATE A RECORD -------------------------------------------------------

    /// <summary>
    /// Updates a control implementation
    /// </summary> 
    /// <param name="id"></param>
    /// <param name="updateRecord"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<atlas.Models.controlImplementation> Update(int id, ControlImplementationCreateModel updateRecord, CancellationToken cancellationToken = default)
    {
        // The record is loaded before validation, so a missing id fails first. Validate returns an
        // empty string when the model is valid and otherwise a message that becomes a
        // ValidationException.
        atlas.Models.controlImplementation recordFromDb = await _dataRepository.ReadRecordForUpdate<atlas.Models.controlImplementation>(id, cancellationToken: cancellationToken);

        var bValidate = Validate(updateRecord);
        if (bValidate != string.Empty)
        {
            throw new ValidationException(bValidate);
        }

        // TenantsId, UUID, ControlID, SystemId and the creation fields are not copied, so an
        // update cannot move the record to another tenant, control or system.
        recordFromDb.DateLastUpdated = DateTime.UtcNow;
        recordFromDb.LastUpdatedById = _requestContext.UserId;

        recordFromDb.Policy = updateRecord.Policy;
        recordFromDb.Inheritable = updateRecord.Inheritable;
        recordFromDb.Implementation = updateRecord.Implementation;
        recordFromDb.CloudImplementation = updateRecord.CloudImplementation;
        recordFromDb.CustomerImplementation = updateRecord.CustomerImplementation;
        recordFromDb.Status = updateRecord.Status;
        recordFromDb.PlannedImplementationDate = updateRecord.PlannedImplementationDate;
        recordFromDb.StepsToImplement = updateRecord.StepsToImplement;
        recordFromDb.ControlSource = updateRecord.ControlSource;
        recordFromDb.ExclusionJustification = updateRecord.ExclusionJustification;
        recordFromDb.MaturityLevel = updateRecord.MaturityLevel;
        recordFromDb.ProcessLevel = updateRecord.ProcessLevel;
        recordFromDb.PracticeLevel = updateRecord.PracticeLevel;
        recordFromDb.DateLastAssessed = updateRecord.DateLastAssessed;
        recordFromDb.LastAssessmentResult = updateRecord.LastAssessmentResult;
        recordFromDb.ControlOwnerId = updateRecord.ControlOwnerId;
        recordFromDb.SystemRoleId = updateRecord.SystemRoleId;
        recordFromDb.Weight = updateRecord.Weight;
        recordFromDb.InheritedPolicyId = updateRecord.InheritedPolicyId;
        recordFromDb.CyberFunction = updateRecord.CyberFunction;
        recordFromDb.ImplementationType = updateRecord.ImplementationType;
        recordFromDb.ImplementationMethod = updateRecord.ImplementationMethod;
        recordFromDb.Responsibility = updateRecord.Responsibility;
        recordFromDb.AssessmentFrequency = updateRecord.AssessmentFrequency;
        recordFromDb.NextAssessmentDueDate = updateRecord.NextAssessmentDueDate;
        recordFromDb.qdWellDesigned = updateRecord.qdWellDesigned;
        recordFromDb.qdProcedures = updateRecord.qdProcedures;
        recordFromDb.qdSegregation = updateRecord.qdSegregation;
        recordFromDb.qdFlowdown = updateRecord.qdFlowdown;
        recordFromDb.qdAutomated = updateRecord.qdAutomated;
        recordFromDb.qdOverall = updateRecord.qdOverall;
        recordFromDb.qiResources = updateRecord.qiResources;
        recordFromDb.qiMaturity = updateRecord.qiMaturity;
        recordFromDb.qiReporting = updateRecord.qiReporting;
        recordFromDb.qiVendorCompliance = updateRecord.qiVendorCompliance;
        recordFromDb.qiIssues = updateRecord.qiIssues;
        recordFromDb.qiOverall = updateRecord.qiOverall;
        recordFromDb.bBaseline = updateRecord.bBaseline;
        recordFromDb.bOverlay = updateRecord.bOverlay;
        recordFromDb.bTailored = updateRecord.bTailored;
        recordFromDb.bInheritedFedrampAuthorization = updateRecord.bInheritedFedrampAuthorization;

        // Must run after the fields are copied, because it calculates from the updated record and
        // its saved implementation objectives. The record it returns replaces recordFromDb.
        recordFromDb = await UpdateControlBValues(recordFromDb, cancellationToken);

        await _dataRepository.AddOrUpdate(recordFromDb, cancellationToken);

        // History is written after the save, so the log reflects the stored values including the
        // recalculated B values.
        await _historyService.CreateAuditLog(recordFromDb, IHistoryService.HistoryEventType.Update, cancellationToken);

        // Rereads the record with its navigations so the snapshot below holds the full view model,
        // not only the entity fields.
        var objDataRecord = await Get(recordFromDb.Id);

        var svcLinks = new TimeTravelService(_dataRepository.GetDbContext(), _requestContext);
        // Stores the serialized view model as a "controls" link for the current user and tenant.
        await svcLinks.CreateLinkAsync(_requestContext.UserId, recordFromDb.Id, "controls", JsonConvert.SerializeObject(objDataRecord), _requestContext.TenantId, cancellationToken);

        return recordFromDb;
    }

    // ---------------------------------------------------------- ADD A RECORD ---------------------------------------------------------

    /// <summary>
    /// Create a single instance of a control implementation
    /// </summary>
    /// <param name="recordToCreate"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ControlImplementationViewModel> Create(ControlImplementationCreateModel recordToCreate, CancellationToken cancellationToken = default)
    {
        // Tenant, creator and timestamps come from the request context, not from the input.
        // Implementation is always set to an empty string, whatever the model holds.
        var recordCreated = new atlas.Models.controlImplementation();
        recordCreated.TenantsId = _requestContext.TenantId;
        recordCreated.DateCreated = DateTime.UtcNow;
        recordCreated.DateLastUpdated = DateTime.UtcNow;
        recordCreated.CreatedById = _requestContext.UserId;
        recordCreated.LastUpdatedById = _requestContext.UserId;
        recordCreated.UUID = recordToCreate.UUID;
        recordCreated.ControlID = recordToCreate.ControlID;
        recordCreated.SystemId = recordToCreate.SystemId;
        recordCreated.Policy = recordToCreate.Policy;
        recordCreated.Inheritable = recordToCreate.Inheritable;
        recordCreated.Implementation = "";
        recordCreated.CloudImplementation = recordToCreate.CloudImplementation;
        recordCreated.CustomerImplementation = recordToCreate.CustomerImplementation;
        recordCreated.Status = recordToCreate.Status;
        recordCreated.PlannedImplementationDate = recordToCreate.PlannedImplementationDate;
        recordCreated.StepsToImplement = recordToCreate.StepsToImplement;
        recordCreated.ControlSource = recordToCreate.ControlSource;
        recordCreated.ExclusionJustification = recordToCreate.ExclusionJustification;
        recordCreated.MaturityLevel = recordToCreate.MaturityLevel;
        recordCreated.ProcessLevel = recordToCreate.ProcessLevel;
        recordCreated.PracticeLevel = recordToCreate.PracticeLevel;
        recordCreated.DateLastAssessed = recordToCreate.DateLastAssessed;
        recordCreated.LastAssessmentResult = recordToCreate.LastAssessmentResult;
        recordCreated.ControlOwnerId = recordToCreate.ControlOwnerId;
        recordCreated.SystemRoleId = recordToCreate.SystemRoleId;
        recordCreated.Weight = recordToCreate.Weight;
        recordCreated.InheritedPolicyId = recordToCreate.InheritedPolicyId;
        recordCreated.CyberFunction = recordToCreate.CyberFunction;
        recordCreated.ImplementationType = recordToCreate.ImplementationType;
        recordCreated.ImplementationMethod = recordToCreate.ImplementationMethod;
        recordCreated.Responsibility = recordToCreate.Responsibility;
        recordCreated.AssessmentFrequency = recordToCreate.AssessmentFrequency;
        recordCreated.NextAssessmentDueDate = recordToCreate.NextAssessmentDueDate;
        recordCreated.qdWellDesigned = recordToCreate.qdWellDesigned;
        recordCreated.qdProcedures = recordToCreate.qdProcedures;
        recordCreated.qdSegregation = recordToCreate.qdSegregation;
        recordCreated.qdFlowdown = recordToCreate.qdFlowdown;
        recordCreated.qdAutomated = recordToCreate.qdAutomated;
        recordCreated.qdOverall = recordToCreate.qdOverall;
        recordCreated.qiResources = recordToCreate.qiResources;
        recordCreated.qiMaturity = recordToCreate.qiMaturity;
        recordCreated.qiReporting = recordToCreate.qiReporting;
        recordCreated.qiVendorCompliance = recordToCreate.qiVendorCompliance;
        recordCreated.qiIssues = recordToCreate.qiIssues;
        recordCreated.qiOverall = recordToCreate.qiOverall;
        recordCreated.bBaseline = recordToCreate.bBaseline;
        recordCreated.bOverlay = recordToCreate.bOverlay;
        recordCreated.bTailored = recordToCreate.bTailored;
        recordCreated.bInheritedFedrampAuthorization = recordToCreate.bInheritedFedrampAuthorization;

        // The record is saved before its objectives are created, because each objective copies
        // recordCreated.Id as its ImplementationId.
        await _dataRepository.AddOrUpdate(recordCreated, cancellationToken);

        await _historyService.CreateAuditLog(recordCreated, IHistoryService.HistoryEventType.Create, cancellationToken);

        // Creates one ImplementationObjectives row, with its own history entry, for each
        // ControlObjective of the chosen control.
        var objectives = _dataRepository.GetDbContext().ControlObjective.Where(o => o.SecurityControlId == recordToCreate.ControlID).ToList();

        foreach (var objective in objectives)
        {
            if (_requestContext != null)
            {
                var iObjective = CreateObjectiveFromImplementation(objective.Id, recordCreated);
                await _dataRepository.AddOrUpdate(iObjective, cancellationToken);
                await _historyService.CreateAuditLog(iObjective, IHistoryService.HistoryEventType.Create, cancellationToken);
            }
        }

        // Return ViewModel
        return _mapper.Map<ControlImplementationViewModel>(recordCreated);
    }


    /// <summary>
    /// Create a single ImplementationObjectives entity
    /// </summary>
    /// <param name="objectiveId"></param>
    /// <param name="cis"></param>
    /// <returns></returns>
    public ImplementationObjectives CreateObjectiveFromImplementation(int objectiveId, controlImplementation cis)
    {
        // Copies tenant, creator, updater, control, status and responsibility from the parent
        // implementation and gives the row a fresh UUID. cis.Id must already be set or
        // ImplementationId is left at the unsaved value.
        var r = new ImplementationObjectives();
        r.TenantsId = cis.TenantsId;
        r.DateCreated = DateTime.UtcNow;
        r.DateLastUpdated = DateTime.UtcNow;
        r.CreatedById = cis.CreatedById;
        r.LastUpdatedById = cis.LastUpdatedById;
        r.UUID = Guid.NewGuid().ToString();
        r.ImplementationId = cis.Id;
        r.SecurityControlId = cis.ControlID;
        r.ObjectiveId = objectiveId;
        r.Status = cis.Status;
        r.Responsibility = cis.Responsibility;
        r.Notes = "";

        return r;
    }


    /// <summary>
    /// Update the control implementation object via calulations and nested entities
    /// </summary>
    /// <param name="recordFromDb"></param>
    /// <returns></returns>
    private async Task<controlImplementation> UpdateControlBValues(atlas.Models.controlImplementation recordFromDb, CancellationToken cancellationToken = default)
    {
        // Reads the saved implementation objectives with their Objective navigation, so changes to
        // objectives not yet saved are not seen. The static
        // ControlImplementationBValueUpdate.UpdateControlBValues then applies the calculation
        // synchronously.
        var objectives = await _dataRepository.Read<atlas.Models.ImplementationObjectives>(cancellationToken: cancellationToken)
                                    .Where(x => x.ImplementationId == recordFromDb.Id)
                                    .Include(x => x.Objective)
                                    .ToListAsync(cancellationToken);

        return ControlImplementationBValueUpdate.UpdateControlBValues(recordFromDb, objectives, cancellationToken);
    }

    /// <summary>
    /// Read a specific record from the database and map to a view model
    /// </summary>
    /// <param name="intId"></param>
    /// <returns></returns>
    private async Task<ControlImplementationViewModel> Get(int intId)
    {
        // Loads the record with its control, owner, role and user navigations for mapping. The
        // OrderBy makes FirstOrDefault deterministic, and a missing id returns null.
        var record = await _dataRepository.Read<atlas.Models.controlImplementation>()
           .Include(x => x.Control)
           .Include(x => x.ControlOwner)
           .Include(x => x.SystemRole)
           .Include(x => x.CreatedBy)
           .Include(x => x.LastUpdatedBy)
           .Where(x => x.Id == intId)
           .OrderBy(x => x.Id)
           .FirstOrDefaultAsync();

        if (record == null)
        {
            return null;
        }

        return _mapper.Map<ControlImplementationViewModel>(record);
    }


}
