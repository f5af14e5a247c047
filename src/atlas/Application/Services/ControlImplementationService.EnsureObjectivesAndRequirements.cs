/*
 * Backfills implementation objectives for every control implementation under one parent and
 * module, then recomputes status and responsibility on the controls that gained objectives. A
 * second method asks a language model which requirements a control implementation satisfies. The
 * first method reads the controls, their catalogue objectives and the existing implementation
 * objectives up front and passes them to CreateNewObjectives. It saves what that returns, and only
 * then rereads each modified control's objectives so the recalculation sees the saved rows. The
 * second method tries the model call up to three times, but rethrows authorization, connection and
 * input errors at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Channels;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using static Atlas.ResponseModels.ControlImplementationAudit;

namespace Atlas.Application.Services;

/// <summary>
/// Service for managing control implementations
/// </summary>
public sealed partial class ControlImplementationService : IControlImplementationService
{
    /// <summary>
    /// Any failure is logged and rethrown, so callers still see the exception.
    /// </summary>
    public async Task EnsureObjectivesExistForControlImplementationsAsync(int parentId, string parentModule)
    {
        try
        {
            // Fetch all control implementations for the given parent and module
            var relatedControls = await _dataRepository.Read<controlImplementation>()
                .Where(x => x.ParentId == parentId && x.ParentModule == parentModule)
                .Include(x => x.Objectives)
                .ToListAsync();

            // Nothing to backfill, so the compliance setting lookup and all later queries are
            // skipped.
            if (!relatedControls.Any())
            {
                return;
            }

            // Retrieve compliance settings
            var complianceSetting = await _complianceSettingsService.GetSecurityPlansComplianceSettingAsync(parentId);
            // The default status and responsibility go only to CreateNewObjectives; they are not
            // written onto the controls directly.
            var (defaultStatus, defaultResponsibility) = _complianceSettingsService.GetDefaultComplianceSettingListItemValues(complianceSetting);

            // Extract control IDs from related controls
            var controlIds = relatedControls.Select(c => c.ControlID).ToList();

            // Fetch control objectives for the extracted control IDs
            var controlObjectives = await _dataRepository.Read<ControlObjective>()
                .Where(co => controlIds.Contains(co.SecurityControlId))
                .ToListAsync();

            // Collect the existing implementation IDs
            var implementationIds = relatedControls.Select(c => c.Id).ToList();

            // Fetch existing implementation objectives for the relevant controls
            var existingObjectives = await _dataRepository.Read<ImplementationObjectives>()
                .Where(io => implementationIds.Contains(io.ImplementationId))
                .ToListAsync();

            // Create missing implementation objectives
            var (newImplementationObjectives, modifiedControls) = CreateNewObjectives(relatedControls, controlObjectives, existingObjectives, defaultStatus, defaultResponsibility);

            // When nothing was created, no writes happen and no control's audit fields change.
            if (newImplementationObjectives.Any())
            {
                // Save all new implementation objectives
                await _dataRepository.AddOrUpdate<ImplementationObjectives>(newImplementationObjectives);

                // Update control implementation B values based on modified controls
                foreach (var control in modifiedControls)
                {
                    // Reread after the save so the list holds the rows just added as well as older
                    // ones; the earlier existingObjectives query ran before the save.
                    var modifiedObjectives = await _dataRepository.Read<ImplementationObjectives>()
                        .Where(x => x.ImplementationId == control.Id)
                        .ToListAsync();

                    // Only Status and Responsibility are copied back from the result onto the
                    // tracked control; the third argument is passed as its default value.
                    var updatedControl = ControlImplementationBValueUpdate.UpdateControlBValues(control, modifiedObjectives, default);

                    // Update the control's B values
                    control.Status = updatedControl.Status;
                    control.Responsibility = updatedControl.Responsibility;

                    // Update the DateLastUpdated and LastUpdatedById fields
                    control.DateLastUpdated = DateTime.UtcNow;
                    // These stamps are set only on controls that received new objectives and are
                    // persisted by the single batch save below.
                    control.LastUpdatedById = _requestContext.UserId;
                }

                // Save the updated controls in a single batch operation
                await _dataRepository.AddOrUpdate<controlImplementation>(modifiedControls.ToList());
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error creating missing implementation objectives for parent {ParentId} in module {ParentModule}", parentId, parentModule);
            throw;
        }
    }

    /// <summary>
    /// Returns one IdentifiedRequirement per element of the findings array in the model's JSON
    /// reply; an empty array yields an empty list.
    /// </summary>
    public async Task<List<IdentifiedRequirement>> GetSatisfiedRequirementsForControlImplementationAsync(LanguageModelQueryRequest queryRequest)
    {
        const int maxRetries = 3;

        // Example: with maxRetries 3, failures on attempts 0 and 1 log a warning and loop, and a
        // failure on attempt 2 throws InvalidOperationException wrapping that last exception.
        for (int attempt = 0; attempt < maxRetries; attempt++)
        {
            try
            {
                var response = await _regmlService.ProcessLanguageModelQueryAsync(queryRequest);

                // Only the first choice is read; an empty choices array throws here and is treated
                // as a retryable general failure.
                var rawOutput = response.choices[0].message.content;
                var processedJson = _regmlService.HelperExtractJsonFromBackticksInLanguageModelResponse(rawOutput);

                // Parse the findings from the JSON string into identified requirements
                using (var document = JsonDocument.Parse(processedJson))
                {
                    // A missing findings, requirement, satisfied or explanation property throws
                    // KeyNotFoundException, and a wrong value kind throws
                    // InvalidOperationException; both go to the general catch, not the
                    // JsonException one.
                    var findings = document.RootElement.GetProperty("findings");
                    var identifiedRequirements = new List<IdentifiedRequirement>();

                    foreach (var finding in findings.EnumerateArray())
                    {
                        identifiedRequirements.Add(new IdentifiedRequirement
                        {
                            Requirement = finding.GetProperty("requirement").GetString(),
                            Satisfied = finding.GetProperty("satisfied").GetBoolean(),
                            Explanation = finding.GetProperty("explanation").GetString()
                        });
                    }

                    return identifiedRequirements;
                }
            }
            catch (RegmlAuthorizationException)
            {
                // Authorization, provider connection and input errors propagate immediately
                // without using the remaining attempts.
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
            catch (JsonException jsonEx)
            {
                // Malformed JSON from JsonDocument.Parse lands here; the exception is logged
                // without detail and kept only when this is the final attempt.
                _logger.LogWarning("JSON deserialization attempt failed.");
                if (attempt == maxRetries - 1)
                {
                    throw new InvalidOperationException("Failed to deserialize JSON from RegML after multiple attempts.", jsonEx);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning("RegML query attempt failed.");
                if (attempt == maxRetries - 1)
                {
                    throw new InvalidOperationException("Failed to process RegML query after multiple attempts.", ex);
                }
            }
        }

        // Reached only if the loop ends without returning or throwing, which the final-attempt
        // throws above prevent while maxRetries is positive.
        throw new InvalidOperationException("Failed to retrieve or deserialize JSON from RegML after multiple attempts.");
    }
}
