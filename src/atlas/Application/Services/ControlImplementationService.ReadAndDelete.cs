/*
 * Reads and deletes control implementation records through a data repository, and fills each
 * record's ObjectiveInfo from its security control's objectives. ReadAllAsync and
 * PopulateObjectiveInfoAsync match records the same way. For each implementation they find the
 * control whose Id equals ControlID, build one ObjectiveInfo per control objective, and copy the
 * PleaseExplain text of the first ImplementationObjectives row with the same implementation and
 * objective. Deletion removes dependent records (assessments, issues, risks, control tests,
 * mitigations, parameters, implementation objectives) before the implementation itself, then
 * writes an audit log. ReadCollectionAsync returns null unless the named parent exists.
 */
using atlas.ViewModels;
using System.Reflection;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using OneOf;
using Atlas.Application.Models;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Atlas.ServiceContracts;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace Atlas.Application.Services
{
    public sealed partial class ControlImplementationService : IControlImplementationService
    {
        /// <summary>
        /// Loads all controls, implementations and implementation objectives once, then matches
        /// them in memory with nested loops. The cost grows with implementations × controls ×
        /// objectives × objective rows. A null repository result is treated as an empty list, so
        /// the method returns fewer records or empty objective lists instead of throwing.
        /// </summary>
        public async Task<atlas.Models.controlImplementation[]> ReadAllAsync(CancellationToken cancellationToken)
        {
            List<atlas.Models.security_controls> controls = new List<atlas.Models.security_controls>();

            List<atlas.Models.controlImplementation> controlImplementations = new List<atlas.Models.controlImplementation>();
            List<atlas.Models.ImplementationObjectives> implementationObjectives = new List<atlas.Models.ImplementationObjectives>();

            var controlData = await _dataRepository.ReadAllRecords<security_controls>(x => x.ControlImplemented, cancellationToken);
            if (controlData != null)
            {
                controls.AddRange(controlData);
            }

            var controlImplementationData = await _dataRepository.ReadAllRecords<controlImplementation>(cancellationToken);
            if (controlImplementationData != null)
            {
                controlImplementations.AddRange(controlImplementationData);
            }

            var implementationObjectiveData = await _dataRepository.ReadAllRecords<ImplementationObjectives>(cancellationToken);
            if (implementationObjectiveData != null)
            {
                implementationObjectives.AddRange(implementationObjectiveData);
            }

            // Every implementation gets ObjectiveInfo assigned, even when no control matches. For
            // example, an implementation with ControlID 7 and no control with Id 7 ends with an
            // empty list.
            foreach (atlas.Models.controlImplementation controlImplementation in controlImplementations)
            {
                // Set the please explain text
                List<ObjectiveInfo> objectives = new List<ObjectiveInfo>();
                foreach (atlas.Models.security_controls control in controls)
                {
                    if (control.Id == controlImplementation.ControlID)
                    {
                        foreach (ControlText objective in control.ControlObjective)
                        {
                            ObjectiveInfo tempObjective = new ObjectiveInfo();
                            tempObjective.ObjectiveId = objective.Id;
                            tempObjective.ObjectiveName = objective.ControlObjectiveName;
                            // PleaseExplain starts as null, so an objective with no matching row
                            // is still listed, just without text.
                            tempObjective.PleaseExplain = null;

                            foreach (atlas.Models.ImplementationObjectives implementation in implementationObjectives)
                            {
                                if (implementation.ImplementationId == controlImplementation.Id && implementation.ObjectiveId == objective.Id)
                                {
                                    tempObjective.PleaseExplain = implementation.PleaseExplain;
                                    // Only the first matching row is used; any later duplicates
                                    // for the same implementation and objective are ignored.
                                    break;
                                }
                            }

                            objectives.Add(tempObjective);
                        }
                        // Only the first control with this Id adds objectives; the loop stops once
                        // it is handled.
                        break;
                    }
                }
                controlImplementation.ObjectiveInfo = objectives;
            }

            return controlImplementations.ToArray();
        }

        /// <summary>
        /// Returns whatever the repository finds for the query record; ObjectiveInfo is not
        /// populated on this path.
        /// </summary>
        public async Task<atlas.Models.controlImplementation> ReadAsync(atlas.Models.controlImplementation query, CancellationToken cancellationToken)
        {
            return await _dataRepository.ReadRecord(query, cancellationToken);
        }


        /// <summary>
        /// Has no try/catch, so an exception from any step goes to the caller, unlike
        /// BatchDeleteAsync, which logs it. Dependents are removed first and the implementation
        /// itself last, keyed by recordToDelete.ID.
        /// </summary>
        public async Task<bool> DeleteAsync(atlas.Models.controlImplementation recordToDelete, CancellationToken cancellationToken)
        {
            bool deleted = false;

            await _assessmentService.DeleteByControlImplementation(recordToDelete.ID, cancellationToken);
            await _issueService.DeleteByControlImplementation(recordToDelete.ID, cancellationToken);
            // Every risk whose ControlId matches is deleted here, as in the batch path.
            List<atlas.Models.risks>? query = (await _dataRepository.ReadAllRecordsForUpdate<risks>(x =>
                    x.ControlId.HasValue &&
                    x.ControlId.Value == recordToDelete.ID, cancellationToken));
            // A null result from the repository means there is nothing to delete, so the step is
            // skipped.
            if (query != null)
            {
                await _dataRepository.Delete(query, cancellationToken);
            }
            await _controlTestsService.DeleteByControlImplementation(recordToDelete.ID, cancellationToken);
            // ImplementationId is compared with lifted equality, so mitigations whose
            // ImplementationId is null never match.
            List<Mitigations>? mitigationQuery = (await _dataRepository.ReadAllRecordsForUpdate<Mitigations>(x => x.ImplementationId == recordToDelete.ID, cancellationToken));
            if (mitigationQuery != null)
            {
                await _dataRepository.Delete(mitigationQuery, cancellationToken);
            }
            await _parametersService.DeleteByControlImplementation(recordToDelete.ID, cancellationToken);
            await _implementationObjectiveService.DeleteByControlImplementation(recordToDelete.ID, cancellationToken);
            // Approvals are removed through a new record that carries only the ID; this call is
            // synchronous and its result is not used.
            var query_approvals = new atlas.Models.controlImplementation { ID = recordToDelete.ID };
            approvalsService.DeleteControlImplementationApproval(query_approvals);

            // The return value reflects only this final repository delete, not the dependent
            // deletions above.
            deleted = await _dataRepository.Delete(recordToDelete, cancellationToken);

            // The audit entry is written whatever Delete returned, and its result is discarded.
            _ = await _historyService.CreateAuditLog(recordToDelete, IHistoryService.HistoryEventType.Delete, cancellationToken);

            return deleted;
        }
        /// <summary>
        /// Collects ids from each record's Id; an empty list returns false before anything is
        /// touched. Unlike DeleteAsync, this method also runs Maintenance.CleanupSubsystems and
        /// does not call approvalsService.
        /// </summary>
        public async Task<bool> BatchDeleteAsync(List<atlas.Models.controlImplementation> recordsToDelete, CancellationToken cancellationToken)
        {
            bool deleted = false;
            List<int> recordIds = [];
            recordsToDelete.ForEach(x => recordIds.Add(x.Id));

            try
            {
                if (recordIds.Count == 0)
                {
                    return deleted;
                }

                // Maintenance works on the repository's own DbContext. CleanupSubsystems runs once
                // per id with "controls", synchronously, before the dependent services.
                Maintenance clean = new Maintenance(_dataRepository.GetDbContext());
                recordIds.ForEach(recordId => clean.CleanupSubsystems(recordId, "controls"));

                await _assessmentService.DeleteByControlImplementation(recordIds, cancellationToken);
                await _issueService.DeleteByControlImplementation(recordIds, cancellationToken);
                // For ids [3, 5], this deletes risks whose ControlId is 3 or 5 and skips risks
                // with no ControlId.
                List<risks>? riskQuery = (await _dataRepository.ReadAllRecordsForUpdate<risks>(x =>
                    x.ControlId.HasValue &&
                    recordIds.Contains(x.ControlId.Value), cancellationToken));
                if (riskQuery != null)
                {
                    await _dataRepository.Delete(riskQuery, cancellationToken);
                }
                await _controlTestsService.DeleteByControlImplementation(recordIds, cancellationToken);
                // Mitigations without an ImplementationId are skipped by the HasValue test before
                // the Contains check.
                List<Mitigations>? mitigationQuery = (await _dataRepository.ReadAllRecordsForUpdate<Mitigations>(x =>
                    x.ImplementationId.HasValue &&
                    recordIds.Contains(x.ImplementationId.Value), cancellationToken));
                if (mitigationQuery != null)
                {
                    await _dataRepository.Delete(mitigationQuery, cancellationToken);
                }
                await _parametersService.DeleteByControlImplementation(recordIds, cancellationToken);
                await _implementationObjectiveService.DeleteByControlImplementation(recordIds, cancellationToken);

                // deleted becomes true or false only here, after all dependents are gone.
                deleted = await _dataRepository.Delete(recordsToDelete, cancellationToken);

                _ = await _historyService.BatchCreateAuditLog(recordsToDelete, IHistoryService.HistoryEventType.Delete, cancellationToken);
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown. The method then returns false if the
                // failure came before the final delete, or the delete's result if only the audit
                // log failed.
                _logger.LogException($"An error occurred while attempting to delete approval at: '{base.GetType().Name} : {MethodBase.GetCurrentMethod().Name}'. ERROR: {ex.GetBaseException().Message}");
                _logger.LogBadRequestObject(recordsToDelete, MethodBase.GetCurrentMethod());
            }

            return deleted;
        }

        /// <summary>
        /// parentModule is used only for the existence check; the records themselves are filtered
        /// by ParentId alone. A missing parent or a null repository result both return null.
        /// </summary>
        public async Task<managedCollection<controlImplementation>?> ReadCollectionAsync(int parentId, string parentModule, int skip, int take, CancellationToken cancellationToken)
        {
            if ((await CheckControlExists(parentId, parentModule, cancellationToken)) == false)
            {
                return null;
            }

            // Pages by skip and take with case-insensitive sorting. For example, skip 20 and take
            // 10 returns at most 10 records, while TotalRecords still counts every match.
            var result = await _dataRepository.ReadCollection(
                x => x.ControlImplemented,
                x => x.ParentId == parentId, 
                skip, 
                take, 
                caseSensitiveSort: false, 
                cancellationToken);

            if (result == null)
            {
                return null;
            }

            // Builds a new collection copying TotalRecords, ReturnedRecords and Records from the
            // repository result.
            result = new managedCollection<controlImplementation>
            {
                TotalRecords = result.TotalRecords,
                ReturnedRecords = result.ReturnedRecords,
                Records = result.Records
            };

            // result is non-null here. If Records is null, PopulateObjectiveInfoAsync returns at
            // once.
            await PopulateObjectiveInfoAsync(result?.Records, cancellationToken);

            return result;
        }

        /// <summary>
        /// Uses the same matching as ReadAllAsync, but reads only the implementation objectives
        /// whose ControlId belongs to this batch. Implementations with a null ControlID are skipped
        /// and keep their existing ObjectiveInfo.
        /// </summary>
        private async Task PopulateObjectiveInfoAsync(IEnumerable<controlImplementation>? controlImplementations, CancellationToken cancellationToken)
        {
            if (controlImplementations == null) return;

            // UnionWith adds the controls into the set, dropping duplicates by the type's
            // equality.
            HashSet<atlas.Models.security_controls> controls = [];

            var controlData = await _dataRepository.ReadAllRecords<security_controls>(x => x.ControlImplemented, cancellationToken);
            if (controlData != null)
            {
                controls.UnionWith(controlData);
            }

            // A page whose ControlIDs are 4, null and 9 gives [4, 9] for the filter below.
            List<int> controlIds = [..controlImplementations.Where(x => x.ControlID != null).Select(x => x.ControlID!.Value)];
            var implementationObjectiveData = await _dataRepository.ReadRecordsWhere<ImplementationObjectives>(x => controlIds.Contains(x.ControlId!.Value), cancellationToken);

            foreach (atlas.Models.controlImplementation controlImplementation in controlImplementations)
            {
                if (controlImplementation.ControlID == null) continue;

                List<ObjectiveInfo> objectives = new List<ObjectiveInfo>();

                foreach (atlas.Models.security_controls control in controls)
                {
                    if (controlImplementation.ControlID != control.Id) continue;

                    foreach (ControlText controlObjective in control.ControlObjective)
                    {
                        ObjectiveInfo objective = new ObjectiveInfo();
                        objective.ObjectiveId = controlObjective.Id;
                        objective.ObjectiveName = controlObjective.ControlObjectiveName;
                        objective.PleaseExplain = null;

                        // The repository may return null; objectives then keep a null
                        // PleaseExplain but are still listed.
                        if (implementationObjectiveData != null)
                        {
                            foreach (var implementationObjective in implementationObjectiveData)
                            {
                                if (implementationObjective.ImplementationId == controlImplementation.Id &&
                                    implementationObjective.ObjectiveId == controlObjective.Id)
                                {
                                    objective.PleaseExplain = implementationObjective.PleaseExplain;
                                    break;
                                }
                            }
                        }

                        objectives.Add(objective);
                    }
                    // Stops after the first control whose Id matches; a later control with the
                    // same Id is not used.
                    break;
                }
                controlImplementation.ObjectiveInfo = objectives;
            }
        }

        /// <summary>
        /// Returns true only when the record exists and its SecurityCategoryID equals 4; a missing
        /// record gives false.
        /// </summary>
        public async Task<bool> IsSOA(int controlImplementationId, CancellationToken cancellationToken)
        {
            var query = new controlImplementation { ID = controlImplementationId };
            atlas.Models.controlImplementation result = await _dataRepository.ReadRecord(query, cancellationToken);

            if (result == null) { return false; }

            return result.SecurityCategoryID == 4;
        }

        /// <summary>
        /// Reads the parent by id from the table named by parentModule. A missing record or an
        /// unrecognised module returns false, and a found record breaks out to return true.
        /// </summary>
        private async Task<bool> CheckControlExists(int parentId, string parentModule, CancellationToken cancellationToken)
        {
            switch (parentModule)
            {
                case Modules.Families:
                    {
                        security_families query = new security_families { ID = parentId };
                        security_families result = await _dataRepository.ReadRecord(query, cancellationToken);
                        if (result == null) { return false; }
                    }
                    break;
                case Modules.Controls:
                    {
                        security_controls query = new security_controls { ID = parentId };
                        security_controls result = await _dataRepository.ReadRecord(query, cancellationToken);
                        if (result == null) { return false; }
                    }
                    break;
                case Modules.CommonControls:
                    {
                        CommonControls query = new CommonControls { Id = parentId };
                        CommonControls result = await _dataRepository.ReadRecord(query, cancellationToken);
                        if (result == null) { return false; }
                    }
                    break;
                case Modules.AssessmentProcedures:
                    {
                        ControlTests query = new ControlTests { Id = parentId };
                        ControlTests result = await _dataRepository.ReadRecord(query, cancellationToken);
                        if (result == null) { return false; }
                    }
                    break;
                // Any parentModule not matched above, including null, returns false, so
                // ReadCollectionAsync returns null.
                default:
                    {
                        return false;
                    }
            }

            return true;
        }
    }
}
