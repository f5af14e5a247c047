/*
 * Deletes a security plan together with the records that hang off it, and refuses when the plan
 * still owns components. The plan row is read first; the component check follows, and it runs
 * before anything is removed. Subsystem cleanup comes next, then the deletes by the control
 * implementation, issue and assessment services, then the plan's risks and component mappings. The
 * plan row itself is deleted after all of these. An audit log entry is written last, and the
 * method returns the repository's result for the plan delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using OneOf;

namespace Atlas.Application.Services
{
    /// <summary>
    ///     Atlas helper to work with security plans
    /// </summary>
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        public async Task<bool> Delete(int recordId, CancellationToken cancellationToken)
        {
            // The plan is read before any deletion so that the same entity can be handed to the
            // repository delete and to the audit log at the end.
            var recordToDelete = await this._atlasDataRepository.Read<security_plans>()
                .FirstOrDefaultAsync(x => x.Id == recordId, cancellationToken);

            var components = await this._atlasDataRepository.Read<Components>()
                .Where(x => x.SecurityPlansId == recordId)
                .ToListAsync(cancellationToken);

            // A plan with, say, 3 components throws here before any record is removed.
            if (components.Count != 0)
            {
                throw new Exception("ERROR: Unable to delete this security plan because it has child components. Please delete all components first.");
            }

            var atlasDataRepository = new atlas.Helpers.Maintenance(this._atlasDataRepository.GetDbContext());
            // The string argument tells the maintenance helper which owner kind the id belongs to.
            atlasDataRepository.CleanupSubsystems(recordId, "securityplans");

            await this._controlImplementationService.DeleteBySecurityPlan(recordId, cancellationToken);
            await this._issueService.DeleteBySecurityPlan(recordId, cancellationToken);
            await this._assessmentService.DeleteBySecurityPlan(recordId, cancellationToken);

            var securityPlanRisks = await this._atlasDataRepository.ReadAllRecordsForUpdate<risks>(
                x => x.SecurityPlanId.HasValue && x.SecurityPlanId.Value == recordId,
                cancellationToken);

            // Delete runs only when the read returned a collection; an empty collection still
            // reaches Delete.
            if (securityPlanRisks != null)
            {
                await this._atlasDataRepository.Delete<risks>(
                    OneOf<risks, IEnumerable<risks>>.FromT1(securityPlanRisks),
                    cancellationToken);
            }

            var componentMappings = await this._atlasDataRepository.ReadAllRecordsForUpdate<ComponentMappings>(
                x => x.SecurityPlanId == recordId,
                cancellationToken);

            if (componentMappings != null)
            {
                await this._atlasDataRepository.Delete<ComponentMappings>(
                    OneOf<ComponentMappings, IEnumerable<ComponentMappings>>.FromT1(componentMappings),
                    cancellationToken);
            }

            // This result is what the method returns; the audit entry below is written after it.
            var recordDeleted = await this._atlasDataRepository.Delete<security_plans>(recordToDelete, cancellationToken);

            // The log uses the entity read at the start, which is the state the plan had before
            // its removal.
            await this._historyService.CreateAuditLog<security_plans>(
                recordToDelete,
                IHistoryService.HistoryEventType.Delete,
                cancellationToken);

            return recordDeleted;
        }
    }
}
