using atlas.Models;
using Atlas.Application.Enums;
using atlas.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Atlas.Application.Services
{

    public sealed partial class ControlImplementationService : Atlas.Application.Interfaces.IControlImplementationService
    {
        /// <summary>
        /// batch create control implementations
        /// </summary>
        public async Task<controlImplementation[]> BatchCreate(controlImplementation[] implementations)
        {
            try
            {
                // Get all unique control IDs from implementations
                var controlIds = implementations.Select(i => i.ControlId).ToList();

                // Fetch all relevant security controls with their objectives in one query
                var securityControls = await _dataRepository.Read<security_controls>()
                    .Where(sc => controlIds.Contains(sc.Id))
                    .Include(x => x.ControlObjectives)
                    .ToListAsync();

                // Prepare lists for batch inserts
                var implementationsToAdd = new List<controlImplementation>();
                var objectivesToAdd = new List<ImplementationObjectives>();

                // Process the operations in memory
                foreach (var cis in implementations)
                {
                    // Set required fields
                    cis.TenantsId = _requestContext.TenantId;
                    // DateTime.UtcNow is read twice, so created and updated stamps can differ by a
                    // few ticks.
                    cis.DateCreated = DateTime.UtcNow;
                    cis.DateLastUpdated = DateTime.UtcNow;
                    cis.CreatedById = _requestContext.UserId;
                    cis.LastUpdatedById = _requestContext.UserId;

                    // Get weight from cached security control
                    var securityControl = securityControls.FirstOrDefault(sc => sc.Id == cis.ControlId);
                    // An implementation whose control was not found gets weight 0 instead of
                    // failing.
                    cis.Weight = securityControl?.Weight ?? 0;

                    // Generate UUID if needed
                    if (string.IsNullOrEmpty(cis.UUID))
                    {
                        // A caller-supplied UUID is kept; only null or empty values are replaced.
                        cis.UUID = Guid.NewGuid().ToString();
                    }

                    // Add to implementation list
                    implementationsToAdd.Add(cis);
                }

                // Batch insert implementations
                await _dataRepository.AddOrUpdate<controlImplementation>(implementationsToAdd);

                // Now create all objectives using cached security controls data
                foreach (var cis in implementationsToAdd)
                {
                    // The lookup repeats the first pass; a control ID with no matching security
                    // control yields no objectives rather than an error.
                    var securityControl = securityControls.FirstOrDefault(sc => sc.Id == cis.ControlId);
                    if (securityControl?.ControlObjectives != null)
                    {
                        // Only BASIC maturity objectives get default records; a control listed
                        // twice yields duplicates, one per implementation.
                        foreach (var objective in securityControl.ControlObjectives
                            .Where(x => x.MaturityLevel == OBJECTIVE_MATURITY_LEVEL.BASIC))
                        {
                            var impObj = CreateObjectiveFromImplementation(objective.Id, cis);
                            objectivesToAdd.Add(impObj);
                        }
                    }
                }

                // Batch insert objectives if any exist
                if (objectivesToAdd.Any())
                {
                    // Objectives are saved in a separate call after the implementations, so if
                    // this fails the implementations are already persisted.
                    await _dataRepository.AddOrUpdate<ImplementationObjectives>(objectivesToAdd);
                }

                // The same array instances are returned, now carrying tenant, audit fields, weight
                // and UUID; callers see the mutated input objects.
                return implementations;
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown unchanged, preserving the original stack trace.
                _logger.LogError(ex, "Error in ControlImplementationController.BatchCreate");
                throw;
            }
        }
    }
}
