/*
 * Compares an imported catalog with a stored one and turns the differences into create, update and
 * archive work against the database. Both catalogs are flattened by reflection into maps keyed by
 * bracketed UUID paths such as Catalog[c].SecurityControls[s].Title. The two maps are compared key
 * by key, and the resulting field-level differences are regrouped per record path and written onto
 * create and update models by RecordUpdater. ApplyDatabaseUpdates rejects UUID overlap, then runs
 * updates, creations and removals in one repository transaction, creating security controls before
 * their children so that uuidToIdMap can supply parent ids. A separate path matches UCF catalogs
 * by OtherId to report or apply changes, and ConvertToCsv renders a result as CSV text.
 */
using atlas.ViewModels;
using Atlas.Application.Entities;
using static Atlas.Application.Enums.AuditLog;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using atlas.Models;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;


namespace Atlas.Application.Services
{
    public class CatalogUpdateService : ICatalogUpdateService
    {
        /// <summary>
        /// Module name and child-type segment for external mappings. It is shared by the archive
        /// switch, the validation switch and both RecordUpdater switches, so all of them compare
        /// against the same collection segment of a flattened key.
        /// </summary>
        private const string ExternalMappingsType = "ExternalMappings";
        #region param

        /// <summary>
        /// Maps a security control UUID to its database id. UpdateUuidToIdMap fills it after the
        /// batch create and AssignParentIds reads it. Entries are overwritten but not removed, so
        /// on one service instance it keeps every control loaded by earlier calls.
        /// </summary>
        private readonly Dictionary<string, int> uuidToIdMap = new Dictionary<string, int>();
        private readonly ICatalogService _catalogService;
        private readonly ISecurityControlService _securityControlService;
        private readonly ICciService _cciService;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IControlObjectiveService _controlObjectiveService;
        private readonly IControlParameterService _controlParameterService;
        private readonly IControlTestPlanService _controlTestPlanService;
        private readonly IControlExternalMappingService _controlExternalMappingService;
        /// <summary>
        /// Read once in the constructor. Its tenant and user ids go into new UCF security controls
        /// and into the tenant filters of the UCF parent lookups.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly Atlas.ServiceContracts.IHistoryService _historyService;
        /// <summary>
        /// Per-type list of readable, non-indexed properties used while flattening. It is static
        /// and shared by every instance, and the two flatten tasks may call GetOrAdd on it at the
        /// same time.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, IEnumerable<PropertyInfo>> PropertyCache = new ConcurrentDictionary<Type, IEnumerable<PropertyInfo>>();

        #endregion

        /// <summary>
        /// Stores the collaborators. The request context is taken from the accessor here, so the
        /// service keeps the context that was current when it was built.
        /// </summary>
        public CatalogUpdateService(
            RequestContextAccessor requestContextAccessor,
            ICatalogService catalogService,
            ISecurityControlService securityControlService,
            IControlParameterService controlParameterService,
            IControlObjectiveService controlObjectiveService,
            IControlTestPlanService controlTestPlanService,
            IControlExternalMappingService controlExternalMappingService,
            ICciService cciService,
            IAtlasDataRepository dataRepository,
            Atlas.ServiceContracts.IHistoryService historyService)
        {
            _requestContext = requestContextAccessor.RequestContext;
            _catalogService = catalogService;
            _securityControlService = securityControlService;
            _controlParameterService = controlParameterService;
            _controlObjectiveService = controlObjectiveService;
            _controlTestPlanService = controlTestPlanService;
            _controlExternalMappingService = controlExternalMappingService;
            _cciService = cciService;
            _dataRepository = dataRepository;
            _historyService = historyService;
        }

        /// <summary>
        /// Asynchronously generates and processes the differences between an existing catalog and a new catalog.
        /// </summary>
        /// <param name="existingCatalogId">The id of the existing catalog.</param>
        /// <param name="newCatalogFile">The new catalog file to be compared.</param>
        /// <param name="mode">The difference mode specifying how the differences should be processed.</param>
        /// <param name="applyUpdates">A bool whether to apply the found updates to the existing catalog, or just generate a report of the changes that would be made.</param>
        /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the differences between the existing catalog and the new catalog.</returns>
        public async Task<DifferencesResult> GenerateAndProcessDifferences(
            int existingCatalogId,
            IFormFile newCatalogFile,
            DifferenceMode mode,
            bool applyUpdates,
            CancellationToken cancellationToken = default)
        {
            // The upload is deserialized as the new side and the stored catalog is exported as the
            // existing side. Both become object graphs that FlattenWithUuidContext can walk, so
            // the comparison treats them alike.
            var (newCatalog, existingCatalog) =
                await LoadAndDeserializeCatalogsAsync(existingCatalogId, newCatalogFile, cancellationToken);

            var differencesResult = await ProcessDifferencesCore(existingCatalog, newCatalog, mode, applyUpdates, cancellationToken);

            return differencesResult;
        }

        /// <summary>
        /// Overload for callers that already hold both catalog models. It skips loading and goes
        /// straight to ProcessDifferencesCore, with the same mode and apply behaviour as the
        /// file-based overload.
        /// </summary>
        public async Task<DifferencesResult> GenerateAndProcessDifferences(
            CatalogExportWrapper existingCatalogModel,
            CatalogImportWrapper newCatalogModel,
            DifferenceMode mode,
            bool applyUpdates,
            CancellationToken cancellationToken = default)
        {
            var differencesResult =
                await ProcessDifferencesCore(existingCatalogModel, newCatalogModel, mode, applyUpdates,
                    cancellationToken);

            return differencesResult;
        }

        /// <summary>
        /// Processes the differences between the existing catalog and the new catalog.
        /// </summary>
        /// <param name="existingCatalog">The existing catalog object.</param>
        /// <param name="newCatalog">The new catalog object.</param>
        /// <param name="mode">The difference mode specifying how the differences should be processed.</param>
        /// <param name="applyUpdates">Generate a mock updates report, or actually apply to the database.</param>
        /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        private async Task<DifferencesResult> ProcessDifferencesCore(CatalogExportWrapper existingCatalog,
            CatalogImportWrapper newCatalog,
            DifferenceMode mode,
            bool applyUpdates,
            CancellationToken cancellationToken = default)
        {
            // Each catalog gets its own map, written by only one flatten task. Keys are paths such
            // as Catalog[c].SecurityControls[s].Title, and values are the leaf values found there.
            var newCatalogMap = new ConcurrentDictionary<string, object>();
            var existingCatalogMap = new ConcurrentDictionary<string, object>();

            // Extract top-level UUIDs and set flattening context once
            var newCatalogUuid = ExtractUuid(newCatalog);
            var existingCatalogUuid = ExtractUuid(existingCatalog);
            // Both UUIDs are required because each becomes the root segment Catalog[uuid] of every
            // key in its map. A missing or blank one stops the run before any flattening or
            // database work.
            if (string.IsNullOrWhiteSpace(newCatalogUuid) || string.IsNullOrWhiteSpace(existingCatalogUuid))
            {
                throw new InvalidOperationException("Catalogs missing UUIDs.");
            }

            // Flatten the catalogs with the top-level UUID context
            var flattenNewCatalogTask = Task.Run(
                () => FlattenWithUuidContext(newCatalog, newCatalogMap, newCatalogUuid, 0), cancellationToken);
            // The two flattens run in parallel on thread pool threads. The token only keeps a task
            // from starting; the flattening itself does not check it.
            var flattenExistingCatalogTask =
                Task.Run(() => FlattenWithUuidContext(existingCatalog, existingCatalogMap, existingCatalogUuid, 0),
                    cancellationToken);

            // Compare needs both maps complete, so both tasks are awaited before any comparison.
            await Task.WhenAll(flattenNewCatalogTask, flattenExistingCatalogTask);

            // Compare the two flattened catalogs.
            var differences = Compare(newCatalogMap, existingCatalogMap);

            // Find all records we need to archive.
            var recordsToArchive = OrganizeRecordsToArchiveAsync(differences.existing);

            // The three modes share the same comparison and archive list and differ in what they
            // return and when the change models are built. Every valid mode writes an update audit
            // entry for the catalog, even when applyUpdates is false. An unknown mode throws
            // before any audit entry is written.
            switch (mode)
            {
                // Returns the raw added and modified differences. Create and update models are
                // built here only when changes are being applied.
                case DifferenceMode.HierarchicalByParent:

                    if (applyUpdates)
                    {
                        var processResult =
                            await ProcessCatalogChangesAsync(existingCatalogMap, differences, existingCatalog.Catalog.Id);

                        await ApplyDatabaseUpdates(processResult, existingCatalog.Catalog.Id, recordsToArchive,
                            cancellationToken);
                    }

                    await _historyService.CreateAuditLog("catalogues", existingCatalog.Catalog.Id, AuditTypes.Update.ToString(), cancellationToken);

                    return new DifferencesResult
                    {
                        ToCreate = differences.added,
                        ToUpdate = differences.modified,
                        ToRemove = recordsToArchive
                    };

                // Returns the modified differences arranged as a tree by OrganizeData. Added
                // differences do not appear in this result, although they are still created in the
                // database when applying.
                case DifferenceMode.HierarchicalByRecordId:

                    if (applyUpdates)
                    {
                        var processResult =
                            await ProcessCatalogChangesAsync(existingCatalogMap, differences, existingCatalog.Catalog.Id);

                        await ApplyDatabaseUpdates(processResult, existingCatalog.Catalog.Id, recordsToArchive,
                            cancellationToken);
                    }

                    await _historyService.CreateAuditLog("catalogues", existingCatalog.Catalog.Id, AuditTypes.Update.ToString(), cancellationToken);

                    return new DifferencesResult
                    {
                        OrganizedDifferences = OrganizeData(differences, existingCatalogUuid),
                        ToRemove = recordsToArchive
                    };

                // Sequential builds the create and update models even on a dry run. The report
                // therefore contains the same models that would be written.
                case DifferenceMode.Sequential:

                    var processResult2 =
                        await ProcessCatalogChangesAsync(existingCatalogMap, differences, existingCatalog.Catalog.Id);

                    if (applyUpdates)
                    {
                        await ApplyDatabaseUpdates(processResult2, existingCatalog.Catalog.Id, recordsToArchive,
                            cancellationToken);
                    }

                    await _historyService.CreateAuditLog("catalogues", existingCatalog.Catalog.Id, AuditTypes.Update.ToString(), cancellationToken);

                    // Item1 is the CreateModel and Item2 the UpdateModel from
                    // ProcessCatalogChangesAsync.
                    return new DifferencesResult
                    {
                        Archived = recordsToArchive,
                        Updated = processResult2.Item2,
                        Created = processResult2.Item1
                    };

                default:
                    throw new ArgumentException("Invalid difference mode specified.");
            }
        }

        /// <summary>
        /// Apply the updates passed into the method to the database
        /// </summary>
        /// <param name="processResult">Updates to apply to the database</param>
        /// <param name="existingCatalogId">The id of the existing catalog in the database.</param>
        /// <param name="recordsToArchive">Records to archive based on the passed in updates</param>
        /// <param name="cancellationToken">A cancellation token to cancel the operation.</param>
        private async Task ApplyDatabaseUpdates((CreateModel, UpdateModel) processResult, int existingCatalogId,
            Dictionary<string, List<int?>> recordsToArchive, CancellationToken cancellationToken)
        {
            // Validation runs before the transaction opens and reads each archived record by id.
            // An overlap therefore throws before anything is written.
            await ValidateChanges(processResult, recordsToArchive, cancellationToken);

            // Everything inside this delegate runs in one repository transaction, in a fixed
            // order: updates, then creations, then removals, then the catalog row. A failure
            // during creation also deletes the rows it created before the exception leaves the
            // delegate.
            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                // Updates...
                if (processResult.Item2.SecurityControls.Values.Count > 0)
                {
                    // Each batch update runs only when its dictionary has entries, so an empty
                    // change set makes no service calls.
                    await _securityControlService.BatchUpdate(
                        processResult.Item2.SecurityControls.Values, cancellationToken);
                }

                if (processResult.Item2.Parameters.Values.Count > 0)
                {
                    await _controlParameterService.BatchUpdate(
                        processResult.Item2.Parameters.Values, cancellationToken);
                }

                if (processResult.Item2.ControlObjectives.Values.Count > 0)
                {
                    await _controlObjectiveService.BatchUpdate(
                        processResult.Item2.ControlObjectives.Values, cancellationToken);
                }

                if (processResult.Item2.ControlTests.Values.Count > 0)
                {
                    await _controlTestPlanService.BatchUpdate(
                        processResult.Item2.ControlTests.Values, cancellationToken);
                }

                if (processResult.Item2.Ccis.Values.Count > 0)
                {
                    await _cciService.BatchUpdate(processResult.Item2.Ccis.Values, cancellationToken);
                }

                if (processResult.Item2.ExternalMappings.Values.Count > 0)
                {
                    await _controlExternalMappingService.BatchUpdate(
                        processResult.Item2.ExternalMappings.Values, cancellationToken);
                }

                // Creations...
                if (processResult.Item1 != null)
                {
                    // The catalog id is needed because new security controls are attached to it
                    // and then reloaded by catalog to learn their database ids.
                    await CreateSecurityControlsAndRelatedEntities(processResult.Item1, existingCatalogId,
                        cancellationToken);
                }

                // Removals...
                if (recordsToArchive.Count > 0)
                {
                    // Keys are module names from ExtractModule, which is the collection segment in
                    // front of a record UUID. Only the six names listed are archived, and any
                    // other module key is passed over without a call.
                    foreach (var record in recordsToArchive)
                    {
                        // The id lists never contain null here, because
                        // OrganizeRecordsToArchiveAsync keeps only differences that have an Id.
                        switch (record.Key)
                        {
                            case "Objectives":
                                await _controlObjectiveService.BatchDelete(record.Value);
                                break;
                            case "Ccis":
                                await _cciService.BatchDelete(record.Value, cancellationToken);
                                break;
                            case "Parameters":
                                await _controlParameterService.BatchDelete(record.Value);
                                break;
                            case "Tests":
                                await _controlTestPlanService.BatchDelete(record.Value);
                                break;
                            case ExternalMappingsType:
                                await _controlExternalMappingService.BatchDelete(record.Value);
                                break;
                            case "SecurityControls":
                                await _securityControlService.BatchDelete(record.Value);
                                break;
                        }
                    }
                }

                // Only the first catalog update model is used. It is written to existingCatalogId
                // whatever catalog UUID it was keyed under.
                var catalogUpdate =
                    processResult.Item2.CatalogData.Values.FirstOrDefault();
                if (catalogUpdate != null)
                {
                    await _catalogService.Update(existingCatalogId, catalogUpdate, cancellationToken);
                }
            });

            // Reached only when the transaction delegate completes without throwing. It logs to
            // the console.
            NotifyUpdateCompletion(existingCatalogId);
        }

        /// <summary>
        /// Gathers the UUIDs of every record to be created, updated or archived and throws if any
        /// UUID appears more than once in the combined list. Archived records are known only by id,
        /// so each one is loaded through its service to read its UUID. Because the lists are
        /// concatenated before Distinct, a repeat within a single list also counts as overlap.
        /// </summary>
        private async Task ValidateChanges((CreateModel, UpdateModel) processResult,
            Dictionary<string, List<int?>> recordsToArchive, CancellationToken cancellationToken)
        {
            // (Create, Update, Archive)
            // validate if a record with the same UUID is both updated and deleted.

            // Collect UUIDs for create actions
            var createUuids = new List<string>();
            createUuids.AddRange(processResult.Item1.Parameters.Values.Select(x => x.UUID).ToList());
            createUuids.AddRange(processResult.Item1.ControlObjectives.Values.Select(x => x.UUID).ToList());
            createUuids.AddRange(processResult.Item1.ControlTests.Values.Select(x => x.UUID).ToList());
            createUuids.AddRange(processResult.Item1.Ccis.Values.Select(x => x.UUID).ToList());
            createUuids.AddRange(processResult.Item1.ExternalMappings.Values.Select(x => x.UUID).ToList());
            createUuids.AddRange(processResult.Item1.SecurityControls.Values.Select(x => x.UUID).ToList());

            // Collect UUIDs for update actions
            var updateUuids = new List<string>();
            updateUuids.AddRange(processResult.Item2.Parameters.Values.Select(x => x.UUID).ToList());
            updateUuids.AddRange(processResult.Item2.ControlObjectives.Values.Select(x => x.UUID).ToList());
            updateUuids.AddRange(processResult.Item2.ControlTests.Values.Select(x => x.UUID).ToList());
            updateUuids.AddRange(processResult.Item2.Ccis.Values.Select(x => x.UUID).ToList());
            createUuids.AddRange(processResult.Item2.ExternalMappings.Values.Select(x => x.UUID).ToList());
            updateUuids.AddRange(processResult.Item2.SecurityControls.Values.Select(x => x.UUID).ToList());

            // Collect UUIDs for archive actions
            var archiveUuids = new List<string>();
            // Archive UUIDs cost one service read per archived record, so a large archive set
            // means as many reads before the transaction starts.
            if (recordsToArchive.Count > 0)
            {
                foreach (var record in recordsToArchive)
                {
                    switch (record.Key)
                    {
                        case "Objectives":
                            foreach (var id in record.Value)
                            {
                                // id.Value cannot throw here, since the archive lists only hold
                                // ids that had a value.
                                var controlObjective = await _controlObjectiveService.Find(id.Value);
                                archiveUuids.Add(controlObjective.UUID);
                            }

                            break;

                        case "Ccis":
                            foreach (var id in record.Value)
                            {
                                var cci = await _cciService.Get(id.Value, cancellationToken);
                                archiveUuids.Add(cci.UUID);
                            }

                            break;

                        case "Parameters":
                            foreach (var id in record.Value)
                            {
                                var parameters = await _controlParameterService.Find(id.Value);
                                archiveUuids.Add(parameters.UUID);
                            }

                            break;

                        case "Tests":
                            foreach (var id in record.Value)
                            {
                                var parameters = await _controlTestPlanService.Find(id.Value);
                                archiveUuids.Add(parameters.UUID);
                            }

                            break;

                        case ExternalMappingsType:
                            foreach (var id in record.Value)
                            {
                                if (id != null)
                                {
                                    var externalMapping = await _controlExternalMappingService.Find(id.Value);
                                    archiveUuids.Add(externalMapping.UUID);
                                }
                            }

                            break;

                        case "SecurityControls":
                            foreach (var id in record.Value)
                            {
                                var securityControl = await _securityControlService.Get(id.Value, false);
                                archiveUuids.Add(securityControl.UUID);
                            }

                            break;
                    }
                }
            }

            // Example: creating {a}, updating {b} and archiving {a} gives [a, b, a]. Distinct
            // leaves 2 entries against 3, so the run is rejected.
            var foundDuplicates = createUuids.Concat(updateUuids).Concat(archiveUuids).ToList();
            if (foundDuplicates.Distinct().Count() != foundDuplicates.Count)
            {
                throw new ArgumentException("Update process has overlap between create, update and delete records.");
            }
        }

        /// <summary>
        /// Saves changes to the database after they have been initially processed from an import Catalog.
        /// Ensures all entities are saved and their IDs are properly linked for hierarchical relationships.
        /// </summary>
        private async Task CreateSecurityControlsAndRelatedEntities(CreateModel processResultCreateRecords,
            int existingCatalogId, CancellationToken cancellationToken)
        {
            // On any failure the catch deletes, by UUID, every row this create model could have
            // produced. It then rethrows a plain Exception that carries the original as its inner
            // exception.
            try
            {
                // Create SecurityControls without assigning their parents
                if (processResultCreateRecords.SecurityControls.Count != 0)
                {
                    // Security controls go in first because their children need database ids,
                    // which exist only after this insert.
                    await _securityControlService.BatchCreate(
                        processResultCreateRecords.SecurityControls.Values.ToList());
                }

                // Make sure we store the IDs of created entities in our map
                var createdEntities = await _securityControlService.GetForCatalog(existingCatalogId);
                // The new rows are found by reloading all security controls of the catalog.
                // Because older controls come back too, the map can also resolve parents that
                // already existed.
                await UpdateUuidToIdMap(createdEntities);

                // Assign children their parent's IDs and save them
                await AssignParentIds(processResultCreateRecords);
                // Must follow AssignParentIds; children created before it would carry no parent
                // id.
                await CreateChildEntities(processResultCreateRecords, cancellationToken);
            }
            catch (Exception ex)
            {
                await RollBackSecurityControlsAndChildEntities(processResultCreateRecords, cancellationToken);
                throw new Exception("Failed to create security controls and related entities.", ex);
            }
        }

        /// <summary>
        /// Copies UUID to id for each loaded control, skipping rows with an empty UUID or an id of
        /// 0. A later row with the same UUID overwrites an earlier one. The work is synchronous and
        /// a completed task is returned.
        /// </summary>
        private Task UpdateUuidToIdMap(IEnumerable<security_controls> securityControls)
        {
            // Populate the map with created entities
            foreach (var entity in securityControls)
            {
                if (!string.IsNullOrEmpty(entity.UUID) && entity.Id != 0)
                {
                    uuidToIdMap[entity.UUID] = entity.Id;
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Sets each pending child's parent id through two lookups: child UUID to parent UUID in
        /// ChildToParentMap, filled by RecordUpdater.CreateRecords, then parent UUID to database id
        /// in uuidToIdMap. A child whose parent is missing from either map keeps the parent id it
        /// already had. External mappings receive ParentControlId and the other child types receive
        /// SecurityControlId.
        /// </summary>
        private Task AssignParentIds(CreateModel processResultCreateRecords)
        {
            // Now assign the parent IDs to all child records
            foreach (var parameter in processResultCreateRecords.Parameters.Values)
            {
                // Example: ChildToParentMap[o1] = s1 and uuidToIdMap[s1] = 42 give objective o1
                // the SecurityControlId 42.
                if (processResultCreateRecords.ChildToParentMap.TryGetValue(parameter.UUID, out var parentUuid) &&
                    uuidToIdMap.TryGetValue(parentUuid, out var parentId))
                {
                    parameter.SecurityControlId = parentId;
                }
            }

            foreach (var objective in processResultCreateRecords.ControlObjectives.Values)
            {
                if (processResultCreateRecords.ChildToParentMap.TryGetValue(objective.UUID, out var parentUuid) &&
                    uuidToIdMap.TryGetValue(parentUuid, out var parentId))
                {
                    objective.SecurityControlId = parentId;
                }
            }

            foreach (var test in processResultCreateRecords.ControlTests.Values)
            {
                if (processResultCreateRecords.ChildToParentMap.TryGetValue(test.UUID, out var parentUuid) &&
                    uuidToIdMap.TryGetValue(parentUuid, out var parentId))
                {
                    test.SecurityControlId = parentId;
                }
            }

            foreach (var cci in processResultCreateRecords.Ccis.Values)
            {
                if (processResultCreateRecords.ChildToParentMap.TryGetValue(cci.UUID, out var parentUuid) &&
                    uuidToIdMap.TryGetValue(parentUuid, out var parentId))
                {
                    cci.SecurityControlId = parentId;
                }
            }

            foreach (var mapping in processResultCreateRecords.ExternalMappings.Values)
            {
                if (processResultCreateRecords.ChildToParentMap.TryGetValue(mapping.UUID, out var parentUuid) &&
                    uuidToIdMap.TryGetValue(parentUuid, out var parentId))
                {
                    mapping.ParentControlId = parentId;
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Each non-empty child dictionary is created in its own batch, in the order parameters,
        /// objectives, tests, CCIs, external mappings. An empty dictionary is skipped without a
        /// call.
        /// </summary>
        private async Task CreateChildEntities(CreateModel processResultCreateRecords, CancellationToken cancellationToken)
        {
            // Create child entities now that they have correct parent IDs
            if (processResultCreateRecords.Parameters.Count != 0)
            {
                await _controlParameterService.BatchCreate(
                    processResultCreateRecords.Parameters.Values.ToList());
            }

            if (processResultCreateRecords.ControlObjectives.Count != 0)
            {
                await _controlObjectiveService.BatchCreate(
                    processResultCreateRecords.ControlObjectives.Values.ToList());
            }

            if (processResultCreateRecords.ControlTests.Count != 0)
            {
                await _controlTestPlanService.BatchCreate(
                    processResultCreateRecords.ControlTests.Values.ToList());
            }

            if (processResultCreateRecords.Ccis.Count != 0)
            {
                await _cciService.BatchCreate(processResultCreateRecords.Ccis.Values.ToList(), cancellationToken);
            }

            if (processResultCreateRecords.ExternalMappings.Count != 0)
            {
                await _controlExternalMappingService.BatchCreate(
                    processResultCreateRecords.ExternalMappings.Values.ToList());
            }
        }

        /// <summary>
        /// Removes, one at a time, any stored row whose UUID matches a pending create record,
        /// deleting children first and security controls last. A record that never reached the
        /// database finds no row and is skipped. Each lookup is a separate query, so cost grows
        /// with the number of pending records.
        /// </summary>
        private async Task RollBackSecurityControlsAndChildEntities(CreateModel processResultCreateRecords,
            CancellationToken cancellationToken)
        {
            // delete these records since they were created in error.
            foreach (var parameter in processResultCreateRecords.Parameters.Values)
            {
                var deleteParameter =
                    await _dataRepository.Read<ControlParameter>(cancellationToken: cancellationToken)
                        .FirstOrDefaultAsync(x => x.UUID == parameter.UUID, cancellationToken);
                if (deleteParameter != null)
                {
                    await _dataRepository.Delete(cancellationToken, deleteParameter);
                }
            }

            foreach (var objective in processResultCreateRecords.ControlObjectives.Values)
            {
                var deleteObjective =
                    await _dataRepository.Read<ControlObjective>(cancellationToken: cancellationToken)
                        .FirstOrDefaultAsync(x => x.UUID == objective.UUID, cancellationToken);
                if (deleteObjective != null)
                {
                    await _dataRepository.Delete(cancellationToken, deleteObjective);
                }
            }

            foreach (var test in processResultCreateRecords.ControlTests.Values)
            {
                var deleteTest =
                    await _dataRepository.Read<ControlTestPlan>(cancellationToken: cancellationToken)
                        .FirstOrDefaultAsync(x => x.UUID == test.UUID, cancellationToken);
                if (deleteTest != null)
                {
                    await _dataRepository.Delete(cancellationToken, deleteTest);
                }
            }

            foreach (var cci in processResultCreateRecords.Ccis.Values)
            {
                var deleteCci = await _dataRepository.Read<CCI>(cancellationToken: cancellationToken)
                    .FirstOrDefaultAsync(x => x.UUID == cci.UUID, cancellationToken);
                if (deleteCci != null)
                {
                    await _dataRepository.Delete(cancellationToken, deleteCci);
                }
            }

            foreach (var externalMapping in processResultCreateRecords.ExternalMappings.Values)
            {
                var deleteExternalMapping =
                    await _dataRepository.Read<controlExternalMappings>(cancellationToken: cancellationToken)
                        .FirstOrDefaultAsync(x => x.UUID == externalMapping.UUID, cancellationToken);
                if (deleteExternalMapping != null)
                {
                    await _dataRepository.Delete(cancellationToken, deleteExternalMapping);
                }
            }

            foreach (var sc in processResultCreateRecords.SecurityControls.Values)
            {
                var deleteSc = await _dataRepository.Read<security_controls>(cancellationToken: cancellationToken)
                    .FirstOrDefaultAsync(x => x.UUID == sc.UUID, cancellationToken);
                if (deleteSc != null)
                {
                    await _dataRepository.Delete(cancellationToken, deleteSc);
                }
            }
        }

        /// <summary>
        /// Writes to the console only; the audit entry is written separately by
        /// ProcessDifferencesCore.
        /// </summary>
        private static void NotifyUpdateCompletion(int existingCatalogId)
        {
            Console.WriteLine("Database update completed successfully for catalog ID: " + existingCatalogId);
        }


        /// <summary>
        /// Converts the provided differences result into a CSV format.
        /// </summary>
        /// <param name="differencesResult">The differences result to convert.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a string representing the differences in CSV format.</returns>
        public async Task<string> ConvertToCsv(DifferencesResult differencesResult)
        {
            // ToRemove holds only ids grouped by module, so each id becomes a Removed difference
            // with just Id, Operation and Module set. Its field column comes out empty and its
            // value columns come out as empty quoted fields.
            var flatDifferences = new List<DetailedDifference>();
            flatDifferences.AddRange(differencesResult.ToCreate);
            flatDifferences.AddRange(differencesResult.ToUpdate);
            flatDifferences.AddRange(differencesResult.ToRemove.SelectMany(x=>x.Value.Select(id => new DetailedDifference{
                Id = id,
                Operation = Operation.Removed,
                Module = x.Key
            })));

            // The text is built on a thread pool thread. The resulting string is the same one a
            // plain loop would produce.
            var csvContent = await Task.Run(() =>
            {
                var csv = new StringBuilder();

                // Six quoted column names. Data rows follow in the same order: operation, id,
                // module, field, old value, new value.
                csv.AppendLine("\"Operation\",\"Integer ID Record #\",\"Record Type\",\"Field Changed\",\"Old Value\",\"New Value\"");

                if (flatDifferences == null)
                    return csv.ToString();

                foreach (var difference in flatDifferences)
                {
                    var operation = difference.Operation.ToString();
                    var id = difference.Id.ToString();
                    var module = difference.Module;
                    var fieldName = difference.FieldName;
                    var oldValue = Escape(difference.OriginalValue);
                    var newValue = Escape(difference.NewValue);

                    // Only the old and new values go through Escape; operation, id, module and
                    // field name are written as they are. A null Id prints as an empty field.
                    csv.AppendLine($"{operation},{id},{module},{fieldName},{oldValue},{newValue}");
                }

                return csv.ToString();
            });

            return csvContent;
        }

        /// <summary>
        /// One CSV field, quoted only when it holds a comma, quote or line break. The issues report
        /// writes its fields with it too.
        /// </summary>
        internal static string Escape(object value)
        {
            // A null value becomes a pair of quotes, which is an explicitly empty field.
            if (value == null)
            {
                return "\"\"";
            }

            // Strings pass through unchanged, and primitives, decimals and DateTimes use ToString.
            // Any other object is serialized to JSON, so a dictionary ends up as one JSON object
            // inside a single cell.
            var valueStr = value as string ?? (value.GetType().IsPrimitive || value is decimal or DateTime
                ? value.ToString()
                : JsonConvert.SerializeObject(value));

            // Quotes are doubled, and CRLF and lone CR become LF, so the quoting test below only
            // has to look for LF. Example: the text say "hi", bye becomes "say ""hi"", bye".
            valueStr = valueStr?.Replace("\"", "\"\"").Replace("\r\n", "\n").Replace("\r", "\n");

            // An empty string is returned as it is, which is an empty unquoted field.
            if (!string.IsNullOrEmpty(valueStr))
            {
                var containsComma = valueStr.Contains(',');
                var containsLineBreak = valueStr.Contains('\n');
                var containsQuote = valueStr.Contains('"');

                if (containsComma || containsLineBreak || containsQuote)
                {
                    valueStr = "\"" + valueStr + "\"";
                }
            }

            return valueStr;
        }

        /// <summary>
        /// Organizes the records to be archived based on the differences between catalogs.
        /// </summary>
        /// <param name="differences">The existing catalog differences.</param>
        /// <returns>A dictionary where the key is the module name and the value is a list of record IDs to be archived.</returns>
        private Dictionary<string, List<int?>> OrganizeRecordsToArchiveAsync(List<DetailedDifference> differences)
        {
            // Keeps removed differences that carry an id, groups them by module and drops repeated
            // ids within a module. Example: removed Objectives ids 5, 5 and 7 plus
            // SecurityControls id 3 give {Objectives: [5, 7], SecurityControls: [3]}. The method
            // runs synchronously despite its name.
            var archiveRecords = differences
                .Where(d => d.Operation == Operation.Removed && d.Id.HasValue)
                .GroupBy(d => d.Module)
                .ToDictionary(
                    group => group.Key,
                    group => group.Select(d => d.Id).Distinct().ToList()
                );
            return archiveRecords;
        }

        /// <summary>
        /// Asynchronously processes the changes between catalogs.
        /// </summary>
        /// <param name="existingCatalogMap">The existing catalog map.</param>
        /// <param name="differences">The differences between the catalogs.</param>
        /// <param name="existingCatalogId">The id of the existing catalog in the database.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a tuple containing the create model and update model.</returns>
        private static async Task<(CreateModel, UpdateModel)> ProcessCatalogChangesAsync(
            ConcurrentDictionary<string, object> existingCatalogMap,
            (List<DetailedDifference> added, List<DetailedDifference> modified, List<DetailedDifference> existing)
                differences, int existingCatalogId)
        {
            // Works on a copy because FindEntriesForRecord writes new values into the map it is
            // given, and existingCatalogMap must keep the stored values.
            var clonedCatalogMap = CloneCatalog(existingCatalogMap);

            // Creation runs before update on the same copy, so by the time updates are gathered
            // the copy also holds the added values.
            var createRecords = await CreateCatalog(clonedCatalogMap, differences.added, existingCatalogId);
            var updateRecords = await UpdateCatalog(clonedCatalogMap, differences.modified);

            return (createRecords, updateRecords);
        }

        /// <summary>
        /// Clones the catalog to avoid modifying the original catalog object.
        /// </summary>
        /// <param name="catalogMap">The catalog map to be cloned.</param>
        /// <returns>The cloned catalog map.</returns>
        private static ConcurrentDictionary<string, object> CloneCatalog(
            ConcurrentDictionary<string, object>? catalogMap)
        {
            // Copies the entries into a new map that compares keys ordinally. The value objects
            // themselves are shared with the source map. A null map returns null.
            if (catalogMap != null)
                return new ConcurrentDictionary<string, object>(catalogMap, StringComparer.Ordinal);
            return null;
        }


        /// <summary>
        /// Creates a catalog based on the cloned map and addition differences.
        /// </summary>
        /// <param name="clonedMap">The cloned catalog map.</param>
        /// <param name="addDifferences">The list of differences to be added.</param>
        /// <returns>A task representing the asynchronous operation. The task result contains the created records.</returns>
        private static Task<CreateModel> CreateCatalog(ConcurrentDictionary<string, object> clonedMap,
            List<DetailedDifference> addDifferences, int i)
        {
            // The models are keyed by record UUID, so the many field-level differences of one
            // record merge into a single creation model.
            var createRecords = new CreateModel
            {
                SecurityControls = new Dictionary<string, SecurityControlCreationModel>(),
                Parameters = new Dictionary<string, ControlParameterCreateModel>(),
                Ccis = new Dictionary<string, CciCreateModel>(),
                ControlObjectives = new Dictionary<string, ControlObjectiveCreationModel>(),
                ControlTests = new Dictionary<string, ControlTestPlanCreateModel>(),
            };

            // A record path is the difference path without its last field segment. For example,
            // Catalog[c].SecurityControls[s].Title gives Catalog[c].SecurityControls[s], so all
            // fields of s are handled in one pass.
            var distinctRecordPaths =
                addDifferences.Select(diff =>
                        diff.PropertyPath.Substring(0, diff.PropertyPath.LastIndexOf('.'))) // Extract distinct paths
                    .Distinct(); // Ensure each record is processed only once

            // Runs one record path at a time, unlike UpdateCatalog, and CreateModel uses plain
            // dictionaries.
            foreach (var recordPath in distinctRecordPaths)
            {
                var entriesForRecord = FindEntriesForRecord(clonedMap, addDifferences, recordPath);
                // i is the catalog id that every new security control model receives.
                RecordUpdater.CreateRecords(entriesForRecord, createRecords, i);
            }

            return Task.FromResult(createRecords);
        }

        /// <summary>
        /// Updates a catalog asynchronously based on a list of differences.
        /// </summary>
        /// <param name="clonedMap">The catalog to be updated.</param>
        /// <param name="updateDifferences">The list of differences to update the catalog with.</param>
        /// <returns>The updated catalog.</returns>
        private static Task<UpdateModel> UpdateCatalog(ConcurrentDictionary<string, object> clonedMap,
            List<DetailedDifference> updateDifferences)
        {
            // The models use ConcurrentDictionary because the record paths below are processed by
            // Parallel.ForEach, and several threads add to the same dictionaries.
            var modifications = new UpdateModel
            {
                CatalogData = new ConcurrentDictionary<string, CatalogUpdateModel>(),
                SecurityControls = new ConcurrentDictionary<string, SecurityControlUpdateModel>(),
                Parameters = new ConcurrentDictionary<string, ControlParameterUpdateModel>(),
                Ccis = new ConcurrentDictionary<string, CciUpdateModel>(),
                ControlObjectives = new ConcurrentDictionary<string, ControlObjectiveUpdateModel>(),
                ControlTests = new ConcurrentDictionary<string, ControlTestPlanUpdateModel>(),
                ExternalMappings = new ConcurrentDictionary<string, ControlExternalMappingUpdateModel>()
            };

            var distinctRecordPaths =
                updateDifferences
                    .Select(diff => diff.PropertyPath.Substring(0, diff.PropertyPath.LastIndexOf('.')))
                    .Distinct();

            // Process each unique record path with its associated differences
            Parallel.ForEach(distinctRecordPaths, recordPath =>
            {
                // Every call reapplies all update differences to the shared map before reading it.
                // Concurrent calls therefore write the same values to the same keys.
                var entriesForRecord = FindEntriesForRecord(clonedMap, updateDifferences, recordPath);
                // The entries include the record's unchanged fields from the stored map as well as
                // the changed ones. Each update model is thus filled with the record's full set of
                // direct fields, Id included.
                RecordUpdater.UpdateRecords(entriesForRecord, modifications);
            });

            return Task.FromResult(modifications);
        }

        /// <summary>
        /// Finds entries for a specific record path in a flat map.
        /// </summary>
        /// <param name="flatMap">A dictionary representing the flat map.</param>
        /// <param name="differences">The list of difference objects containing new objects.</param>
        /// <param name="recordPath">The record path to search for.</param>
        /// <returns>A dictionary of (key, value) pairs representing the found entries.</returns>
        private static Dictionary<string, object> FindEntriesForRecord(ConcurrentDictionary<string, object> flatMap,
            List<DetailedDifference> differences, string recordPath)
        {
            // Collect all new object entries from relevant differences
            foreach (var difference in differences)
            {
                // Writes every difference's NewObject entries into the map, then returns only the
                // direct fields of recordPath. In Compare the NewObject key equals the
                // PropertyPath, so fullKey is the path itself; the joined form applies only when
                // an entry key is not part of the path.
                if (difference.NewObject != null)
                {
                    foreach (var entry in difference.NewObject)
                    {
                        // Construct the full key by prefixing it with the PropertyPath
                        var fullKey = difference.PropertyPath.Contains(entry.Key)
                            ? difference.PropertyPath
                            : difference.PropertyPath + "." + entry.Key;

                        // Apply the new object entry
                        flatMap.AddOrUpdate(fullKey, entry.Value, (key, oldValue) => entry.Value);
                    }
                }
            }

            // Search the flat map for entries related to the specified record path
            var foundEntries = new Dictionary<string, object>();
            // The trailing dot keeps Catalog[c].SecurityControls[s1] from matching keys of
            // Catalog[c].SecurityControls[s10].
            var recordPathPrefix = recordPath + ".";

            foreach (var (key, value) in flatMap)
            {
                if (key.StartsWith(recordPathPrefix)) // Check if the key starts with the record path prefix
                {
                    // Ensure no further dots after the record path prefix to avoid deeper nesting
                    var keySuffix = key.Substring(recordPathPrefix.Length);
                    // Example: for recordPath Catalog[c].SecurityControls[s], the key …[s].Title
                    // is kept. The key …[s].Objectives[o].Name has a dot in its suffix and is left
                    // for the objective's own record path.
                    if (!keySuffix.Contains(".")) // No more dots, meaning it's a direct child of the recordPath
                    {
                        foundEntries[key] = value;
                    }
                }
            }

            return foundEntries;
        }

        #region Catalog Loading

        /// <summary>
        /// Loads and deserializes catalogs from files.
        /// </summary>
        /// <param name="existingCatalogId">The ID of the existing catalog.</param>
        /// <param name="newCatalogFile">The new catalog file.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A tuple containing the deserialized catalogs.</returns>
        private async Task<(CatalogImportWrapper?, CatalogExportWrapper?)> LoadAndDeserializeCatalogsAsync(
            int existingCatalogId, IFormFile? newCatalogFile, CancellationToken cancellationToken)
        {
            // Checked before either load starts, so no export runs when the file is missing.
            if (newCatalogFile == null)
            {
                throw new ArgumentNullException(nameof(newCatalogFile), "New catalog file must be provided.");
            }

            // Start both tasks and then await their completion together to enhance parallelism.
            var newCatalogTask =
                _catalogService.DeserializeFileContentAsync(newCatalogFile,
                    cancellationToken); // Load the new catalog asynchronously from a file
            // The two loads run at the same time. The awaits after WhenAll only unwrap results
            // that are already complete, and a failure in either load surfaces from WhenAll.
            var existingCatalogTask =
                _catalogService.ExportCatalog(existingCatalogId,
                    cancellationToken); // Export the existing catalog asynchronously

            // Wait for both tasks to complete
            await Task.WhenAll(newCatalogTask, existingCatalogTask);

            var newCatalog = await newCatalogTask;
            var existingCatalog = await existingCatalogTask;

            // The tuple order is new first and existing second, the reverse of the parameter
            // order.
            return (newCatalog, existingCatalog);
        }

        /// <summary>
        /// Reads obj.Catalog.UUID by reflection. It returns null when obj has no Catalog property
        /// or that property is null, and it returns the UUID in its string form.
        /// </summary>
        private static string ExtractUuid(object obj)
        {
            var catalogProperty = ReflectionUtils.GetPropertyValue(obj, "Catalog");
            if (catalogProperty == null)
            {
                return null;
            }

            var uuidProperty = ReflectionUtils.GetPropertyValue(catalogProperty, "UUID")?.ToString();
            return uuidProperty;
        }

        /// <summary>
        /// Reads properties by name through compiled getters that are cached per type and name.
        /// </summary>
        private static class ReflectionUtils
        {
            /// <summary>
            /// Keyed by runtime type and property name. A missing property caches a null getter, so
            /// later misses for the same pair skip the reflection lookup.
            /// </summary>
            private static readonly ConcurrentDictionary<(Type, string), Func<object, object>>
                GetterCache = new();

            /// <summary>
            /// Returns null when the type has no public instance property of that name. obj must
            /// not be null, because its runtime type is part of the cache key.
            /// </summary>
            public static object GetPropertyValue(object obj, string propertyName)
            {
                var getter = GetterCache.GetOrAdd((obj.GetType(), propertyName), k =>
                {
                    var property = k.Item1.GetProperty(k.Item2);
                    if (property == null) return null;

                    // Builds x => (object)((T)x).Property, so later reads avoid reflection; the
                    // final conversion boxes value types.
                    var param = Expression.Parameter(typeof(object), "x");
                    var cast = Expression.Convert(param, k.Item1);
                    var propertyAccess = Expression.Property(cast, property);
                    var castProperty = Expression.Convert(propertyAccess, typeof(object));
                    var lambda = Expression.Lambda<Func<object, object>>(castProperty, param);
                    return lambda.Compile();
                });

                return getter?.Invoke(obj);
            }
        }

        /// <summary>
        /// Readable properties without index parameters. The filter runs once per type and later
        /// calls reuse the cached list.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetPropertiesCached(Type type) =>
            PropertyCache.GetOrAdd(type, t => t.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList());

        /// <summary>
        /// Flattens an object with UUID context into a flat map.
        /// </summary>
        /// <param name="obj">The object to flatten.</param>
        /// <param name="flatMap">The flat map to store the flattened object.</param>
        /// <param name="basePath">The base path of the object.</param>
        /// <param name="depth">The current depth of the object.</param>
        private static void FlattenWithUuidContext(object obj, ConcurrentDictionary<string, object> flatMap,
            string basePath = "", int depth = 0)
        {
            // Anything nested deeper than ten levels is dropped without notice, which also ends
            // walks through self-referencing graphs.
            if (depth > 10 || obj == null) return;

            var type = obj.GetType();
            // Only the first call wraps the path: the top-level catalog UUID becomes
            // Catalog[uuid], and every deeper path already starts with that prefix.
            if (!string.IsNullOrEmpty(basePath) && !basePath.StartsWith("Catalog[")) basePath = "Catalog[" + basePath + "]";

            // Leaves are stored under their full path. Primitives, enums, strings, decimals, Guids
            // and dates are stored as they are, and every other type is walked further.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(Guid) || type == typeof(DateTime) || type == typeof(DateTimeOffset))
            {
                if(basePath != null) 
                    flatMap[basePath] = obj;
                return;
            }

            // Collection elements are keyed by their UUID property when it has a value, and
            // otherwise by position, as in [0] and [1]. Keying by UUID lets the same record match
            // across both catalogs whatever its position in the list.
            if (typeof(System.Collections.IEnumerable).IsAssignableFrom(type) && type != typeof(string))
            {
                int index = 0;
                foreach (var item in (System.Collections.IEnumerable)obj)
                {
                    var itemType = item.GetType();
                    var itemUuid = itemType.GetProperty("UUID")?.GetValue(item)?.ToString();
                    var itemPath = !string.IsNullOrEmpty(itemUuid) ? basePath + "[" + itemUuid + "]" : $"{basePath}[{index}]";
                    
                    FlattenWithUuidContext(item, flatMap, itemPath, depth + 1);
                    index++;
                }
            }

            else
            {
                var uuid = type.GetProperty("UUID")?.GetValue(obj)?.ToString();
                // Adds the object's own UUID to the path unless the path already holds it. That is
                // the case for collection elements keyed by UUID above and for the catalog object
                // under Catalog[uuid].
                if ((basePath != null && !string.IsNullOrEmpty(uuid)) && !basePath.Contains($"[{uuid}]")) basePath = basePath + "[" + uuid + "]";

                var properties = GetPropertiesCached(type);

                foreach (var property in properties)
                {
                    // The object counts as a CCI when its path lies under .Ccis[ or its type is
                    // CciImportModel. For a CCI, ControlType is kept instead of being skipped as
                    // metadata.
                    var entityType = DetermineEntityType(basePath, type);
                    if (IsMetadataField(property.Name, entityType) || !property.CanRead ||
                        property.GetIndexParameters().Length > 0) continue; // Check if it's an indexed property
                    var newVal = property.GetValue(obj);
                    // Example: basePath Catalog[c] and property Title give Catalog[c].Title, and
                    // the value is then flattened at that path.
                    var newPath = ConstructNewPath(basePath, property.Name);
                    FlattenWithUuidContext(newVal, flatMap, newPath, depth + 1);
                }
            }
        }

        /// <summary>
        /// Returns "CCI" for CCI records and an empty string for everything else; IsMetadataField
        /// uses it to decide on ControlType.
        /// </summary>
        private static string DetermineEntityType(string basePath, MemberInfo type)
        {
            if (basePath.Contains(".Ccis[") || type.Name.Equals("CciImportModel"))
                return "CCI";
            return string.Empty;
        }

        /// <summary>
        /// A property named Catalog under a path whose last segment starts with Catalog keeps the
        /// same path, so wrapper.Catalog.Title becomes Catalog[c].Title rather than
        /// Catalog[c].Catalog.Title. Otherwise a dot is inserted when basePath is empty or ends
        /// with ']', and in every other case the name is appended with no separator.
        /// </summary>
        private static string ConstructNewPath(string basePath, string propertyName)
        {
            var segments = basePath.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            var isLastSegmentCatalog = segments.Length > 0 &&
                                       segments.Last()
                                           .StartsWith("Catalog") &&
                                       propertyName.Equals("Catalog", StringComparison.OrdinalIgnoreCase);
            if (!isLastSegmentCatalog)
            {
                var dotSeparator = !string.IsNullOrEmpty(basePath) && !basePath.EndsWith("]") ? "" : ".";
                return basePath + dotSeparator + propertyName;
            }

            return basePath;
        }
        
        /// <summary>
        /// Audit and bookkeeping properties that flattening skips, so they do not show up in either
        /// map or produce differences.
        /// </summary>
        private static readonly HashSet<string> MetadataFields = new()
        {
            "DateCreated", "DateLastUpdated", "CreatedBy", "LastUpdatedBy",
            "CreatedById", "LastUpdatedById", "ControlType", "Archived"
        };

        /// <summary>
        /// ControlType counts as metadata except on CCI records, and every other name is checked
        /// against the set. Example: ("ControlType", "CCI") gives false and ("ControlType", "")
        /// gives true.
        /// </summary>
        private static bool IsMetadataField(string propertyName, string entityType = "")
        {
            if (propertyName == "ControlType" && entityType == "CCI")
            {
                return false;
            }

            if (propertyName == "ControlType")
            {
                return true;
            }
            
            return MetadataFields.Contains(propertyName);
        }

        /// <summary>
        /// The key-based counterpart of DetermineEntityType, used on flattened keys where no type
        /// is available.
        /// </summary>
        private static string DetermineEntityTypeFromKey(string key)
        {
            var entityType = key.Contains(".Ccis[") ? "CCI" : string.Empty;
            return entityType;
        }
        #endregion

        #region Catalog Comparing

        /// <summary>
        /// Compares two catalogs and returns the differences between them.
        /// </summary>
        /// <param name="newCat">The new catalog to compare.</param>
        /// <param name="existingCat">The existing catalog to compare.</param>
        /// <returns>A tuple containing the added, modified, and existing differences between the catalogs.</returns>
        private static (List<DetailedDifference> added, List<DetailedDifference> modified,
            List<DetailedDifference> existing) Compare(
                ConcurrentDictionary<string, object> newCat, ConcurrentDictionary<string, object> existingCat)
        {
            // Differences are driven by .UUID keys. A new UUID key found in no existing key marks
            // an added record, and one that is found marks a record whose fields are compared. An
            // existing UUID key found in no new key marks a removal.
            var addedDifferences = new List<DetailedDifference>();
            var modifiedDifferences = new List<DetailedDifference>();
            var existingDifferences = new List<DetailedDifference>();

            var existingKeyUUIDs = existingCat.Keys.Where(x => x.EndsWith(".UUID")).ToList();
            // Records that have no UUID value are keyed by index, and their fields are not looked
            // at directly by the loops below.
            var newKeyUUIDs = newCat.Keys.Where(x => x.EndsWith(".UUID")).ToList();

            var possiblyMissingUUIDs = new List<string>();
            var retainedKeyUUIDs = new List<string>();

            // A key counts as retained when any existing key contains it as a substring, so
            // Catalog[c].SecurityControls[s].UUID is retained if s exists under the same catalog
            // path. Each test scans every key of the other map.
            foreach (var key in newKeyUUIDs)
            {
                var contains = existingCat.Keys.Any(x => x.Contains(key));
                if (!contains)
                {
                    possiblyMissingUUIDs.Add(key);
                }
                else
                {
                    retainedKeyUUIDs.Add(key);
                }
            }

            // Added records: each direct field of the new record becomes an Added difference,
            // except .Id keys and keys already present in the existing map.
            foreach (var item in possiblyMissingUUIDs)
            {
                var keyWithoutUuid = item.Replace(".UUID", "");
                var possibleAdds = newCat
                    .Where(x => x.Key.StartsWith(keyWithoutUuid)).ToList();
                // Keeps only keys with as many '[' as the record path, which are the record's own
                // fields. For Catalog[c].SecurityControls[s], the key …[s].Title (2) passes and
                // …[s].Objectives[o].Name (3) does not; child records are handled through their
                // own UUID keys.
                var missingUuids = possibleAdds.Where(x =>
                    x.Key.Count(ch => ch.ToString() == "[") == keyWithoutUuid.Count(ch => ch.ToString() == "["))
                    .ToList();

                foreach (var missingUuid in missingUuids)
                {
                    var entityType = DetermineEntityTypeFromKey(missingUuid.Key);
                    if (IsMetadataField(missingUuid.Key, entityType) == true && !item.EndsWith(".Id")) continue;
                    var value2 = newCat.TryGetValue(missingUuid.Key, out var val2) ? val2 : null;
                    var id = ExtractIdFromKey(missingUuid.Key, existingCat);
                    
                    // Exclude ".Id" properties
                    if (!existingCat.ContainsKey(missingUuid.Key) && !missingUuid.Key.EndsWith(".Id"))
                    {
                        // The value is carried in NewObject under its own key, and
                        // FindEntriesForRecord later writes it into the copied map.
                        var diff = CreateDifferenceObject(missingUuid.Key, value2, null, id, Operation.Added,
                            null, new Dictionary<string, object> { { missingUuid.Key, value2 } });
                        diff.OriginalObject = null;
                        diff.NewObject = new Dictionary<string, object> { { missingUuid.Key, value2 } };
                        addedDifferences.Add(diff);                        
                    }
                }
            }

            // Retained records: each direct field of the new record is compared with the value
            // under the same key in the existing map.
            foreach (var item in retainedKeyUUIDs)
            {
                var keyWithoutUuid = item.Replace(".UUID", "");
                var possibleModifieds = newCat
                    .Where(x => x.Key.StartsWith(keyWithoutUuid)).ToList();
                var foundModifieds = possibleModifieds.Where(x =>
                        x.Key.Count(ch => ch.ToString() == "[") == keyWithoutUuid.Count(ch => ch.ToString() == "["))
                    .ToList();

                // WeightScale and IsPublic fields are never reported as modified.
                foundModifieds = foundModifieds.Where(x => !x.Key.EndsWith(".WeightScale") && !x.Key.EndsWith(".IsPublic")).ToList();

                foreach (var foundModified in foundModifieds)
                {
                    var entityType = DetermineEntityTypeFromKey(foundModified.Key);
                    if (IsMetadataField(foundModified.Key, entityType) == true && !foundModified.Key.EndsWith(".Id")) continue;
                    var value2 = newCat.TryGetValue(foundModified.Key, out var val2) ? val2 : null;
                    var value1 = existingCat.TryGetValue(foundModified.Key, out var val1) ? val1 : null;              
                    var id = ExtractIdFromKey(foundModified.Key, existingCat);

                    // Exclude ".Id" properties and skip unchanged values
                    if (!foundModified.Key.EndsWith(".Id") && !Equals(value2, value1))
                    {
                        // object.Equals compares boxed numbers and strings by value and type. An
                        // int 5 on both sides is no change, while an int 5 against a long 5 is
                        // reported.
                        var diff = CreateDifferenceObject(foundModified.Key, value2, value1, id, Operation.Modified,
                            new Dictionary<string, object> { { foundModified.Key, value1 } },
                            new Dictionary<string, object> { { foundModified.Key, value2 } });
                        // A field that is new on a retained record has no original value, so
                        // OriginalObject stays null for it.
                        diff.OriginalObject = existingCat.ContainsKey(foundModified.Key)
                            ? new Dictionary<string, object> { { foundModified.Key, value1 } }
                            : null;
                        diff.NewObject = new Dictionary<string, object> { { foundModified.Key, value2 } };
                        modifiedDifferences.Add(diff);
                    }
                }
            }

            var possiblyRemoved = new List<string>();

            // Removals are found in the other direction: an existing UUID key that no new key
            // contains.
            foreach (var key in existingKeyUUIDs)
            {
                var contains = newCat.Keys.Any(x => x.Contains(key));
                if (!contains)
                {
                    possiblyRemoved.Add(key);
                }
            }

            // Only the UUID key of a removed record becomes a difference, and its other fields are
            // not listed. The Module and Id derived from that key are all that archiving needs.
            foreach (var item in possiblyRemoved)
            {
                var entityType = DetermineEntityTypeFromKey(item);
                if (IsMetadataField(item, entityType) == true && !item.EndsWith(".Id")) continue;
                var id = ExtractIdFromKey(item, existingCat);
                // Exclude ".Id" properties
                if (!item.EndsWith(".Id"))
                {
                    // The value found is the record's UUID, stored as OriginalValue.
                    existingCat.TryGetValue(item, out var val1);
                    var diff = CreateDifferenceObject(item, null, val1, id, Operation.Removed, new Dictionary<string, object> { { item, val1 } });
                    diff.OriginalObject = new Dictionary<string, object> { { item, val1 } };
                    diff.NewObject = null;
                    existingDifferences.Add(diff);
                }
            }

            return (addedDifferences, modifiedDifferences, existingDifferences);
        }

        /// <summary>
        /// Looks up the Id field beside the key in the existing map; for example,
        /// Catalog[c].SecurityControls[s].Title gives Catalog[c].SecurityControls[s].Id. It returns
        /// null when there is no such entry or its text does not parse as an int.
        /// </summary>
        private static int? ExtractIdFromKey(string key, ConcurrentDictionary<string, object> existingCat)
        {
            if (existingCat == null) return null;

            var parentPath = ExtractParentPath(key);
            var idPath = parentPath + ".Id";

            if (existingCat.TryGetValue(idPath, out var idValue))
            {
                if (int.TryParse(idValue?.ToString(), out var id))
                {
                    return id;
                }
            }

            return null;
        }

        /// <summary>
        /// Drops the last dot segment: Catalog[c].Title gives Catalog[c], and a key with no dot
        /// gives an empty string.
        /// </summary>
        private static string ExtractParentPath(string combinedKey)
        {
            var trimmedKey = combinedKey.TrimStart('.'); // Remove leading '.' if it exists
            var parts = trimmedKey.Split('.');
            string propertyPath;

            switch (parts.Length)
            {
                case > 2:
                    propertyPath = string.Join(".", parts.Take(parts.Length - 1));
                    break;
                case 2:
                    propertyPath = parts[0];
                    break;
                default:
                    propertyPath = "";
                    break;
            }

            return propertyPath;
        }

        private static DetailedDifference CreateDifferenceObject(string key,
            object newValue, object existingValue, int? id,
            Operation operationType, Dictionary<string, object> originalObject = null,
            Dictionary<string, object> newObject = null)
        {
            // The values are stored as strings for reporting, while the two dictionaries keep the
            // raw values.
            var diff = new DetailedDifference
            {
                PropertyPath = key,
                FieldName = ExtractFieldName(key),
                Module = ExtractModule(key),
                Operation = operationType,
                OriginalValue = existingValue?.ToString(),
                NewValue = newValue?.ToString(),
                Id = id,
                OriginalObject = originalObject,
                NewObject = newObject
            };

            return diff;
        }


        /// <summary>
        /// Returns the name in front of the record UUID that precedes the last field. For example,
        /// Catalog[c].SecurityControls[s].Title gives SecurityControls and Catalog[c].Title gives
        /// Catalog. These names are the module keys used when archiving.
        /// </summary>
        private static string ExtractModule(string combinedKey)
        {
            var trimmedKey = combinedKey.TrimStart('.'); // Remove leading '.' if it exists

            try
            {
                // Regex to capture the word before the preceding [GUID]
                var regex =
                    new Regex(
                        @"(?:^|\.)((?:(?!\[).)+)(?:\[\w{8}-\w{4}-\w{4}-\w{4}-\w{12}\])(?=\.[^.]+?$)",
                        RegexOptions.None, TimeSpan.FromSeconds(5));
                // The bracketed part must have the 8-4-4-4-12 UUID shape and be followed by
                // exactly one more segment. Keys ending in index brackets or nested more deeply
                // return an empty module.
                var match = regex.Match(trimmedKey);
                return match.Success ? match.Groups[1].Value : string.Empty;
            }
            catch (RegexMatchTimeoutException)
            {
                // A match that runs past five seconds yields an empty module instead of an
                // exception.
                return string.Empty;
            }
        }

        private static string ExtractFieldName(string combinedKey)
        {
            // The text after the last dot, such as Title; empty when the key has no dot.
            var fieldNameIndex = combinedKey.LastIndexOf('.');
            if (fieldNameIndex != -1)
            {
                return combinedKey.Substring(fieldNameIndex + 1);
            }

            return string.Empty;
        }
        #endregion

        #region Update Logic

        /// <summary>
        /// Organizes the data based on the provided differences and catalog UUID.
        /// </summary>
        /// <param name="data">The differences data.</param>
        /// <param name="catalogUuid">The catalog UUID.</param>
        /// <returns>A dictionary representing the organized data.</returns>
        private static Dictionary<string, HierarchicalDifference> OrganizeData(
            (List<DetailedDifference> added, List<DetailedDifference> modified, List<DetailedDifference> existing)
                data, string catalogUuid)
        {
            // Builds a tree from modified differences that have an Id. Added and removed
            // differences are not included.
            var root = new HierarchicalDifference();

            // Process modified differences
            foreach (var item in data.modified)
            {
                if (item.Id != null)
                {
                    var currentNode = root;
                    // The first segment (Catalog[c]) is dropped because the result is wrapped
                    // under the catalog label. For Catalog[c].SecurityControls[s].Title the node
                    // path is SecurityControls[s], and the difference is filed there under
                    // Modified.
                    var pathParts = item.PropertyPath.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)
                        .Skip(1)
                        .ToList();
                    // Every segment except the last field becomes a nested node, created the first
                    // time it is seen; a catalog-level field lands on the root.
                    foreach (var part in pathParts.Take(pathParts.Count - 1))
                    {
                        if (!currentNode.Children.ContainsKey(part))
                        {
                            currentNode.Children[part] = new HierarchicalDifference();
                        }

                        currentNode = currentNode.Children[part];
                    }

                    if (!currentNode.CategorizedDifferences.ContainsKey(item.Operation))
                    {
                        currentNode.CategorizedDifferences[item.Operation] = new List<DetailedDifference>();
                    }

                    currentNode.CategorizedDifferences[item.Operation].Add(item);
                }
            }

            // Construct the final structured output
            var catalogLabel = $"Catalog[{catalogUuid}]";
            // The tree is returned under a single key, Catalog[uuid] of the existing catalog.
            var structuredOutput = new Dictionary<string, HierarchicalDifference>
            {
                { catalogLabel, root }
            };

            return structuredOutput;
        }


        /// <summary>
        /// Updates the UCF catalog asynchronously.
        /// </summary>
        /// <param name="existingCatalogModel">The existing catalog model.</param>
        /// <param name="newCatalogModel">The new catalog model.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public async Task UpdateUcfCatalog(catalogues existingCatalogModel,
            CatalogCreationModel newCatalogModel, CancellationToken cancellationToken)
        {
            // Works in two phases. A matching pass outside the transaction sorts security controls
            // and objectives into add, update and remove lists by OtherId, and one transaction
            // then applies them. Objective lists are keyed by the parent's OtherId because new
            // parents have no database id until they are inserted.
            var securityControlsToAdd = new List<SecurityControlCreationModel>();
            var securityControlsToUpdate = new List<SecurityControlCreationModel>();
            var securityControlsToRemove = new List<security_controls>();
            var objectivesToAdd = new Dictionary<string, List<ControlObjectiveCreationModel>>();
            var objectivesToUpdate = new Dictionary<string, List<ControlObjectiveCreationModel>>();
            var objectivesToRemove = new List<ControlObjective>();


            foreach (var securityControl in newCatalogModel.SecurityControls)
            {
                // First match by OtherId, so duplicate OtherIds in the stored catalog resolve to
                // the first control.
                var existingSecurityControl =
                    existingCatalogModel.SecurityControls.FirstOrDefault(x =>
                        x.OtherId == securityControl.OtherId);

                if (existingSecurityControl == null)
                {
                    securityControlsToAdd.Add(securityControl);
                }
                else
                {
                    securityControlsToUpdate.Add(securityControl);
                }

                // For a new security control, existingSecurityControl is null, so all of its
                // objectives land in objectivesToAdd under the control's OtherId.
                foreach (var objective in securityControl.Objectives)
                {
                    var existingObjective = existingSecurityControl?.ControlObjectives.FirstOrDefault(x =>
                        x.OtherId == objective.OtherId);

                    if (existingObjective == null)
                    {
                        if (objectivesToAdd.TryGetValue(securityControl.OtherId, out var value))
                        {
                            value.Add(objective);
                        }
                        else
                        {
                            objectivesToAdd.Add(securityControl.OtherId, new List<ControlObjectiveCreationModel> { objective });
                        }
                    }
                    else
                    {
                        if (objectivesToUpdate.TryGetValue(securityControl.OtherId, out var value))
                        {
                            value.Add(objective);
                        }
                        else
                        {
                            objectivesToUpdate.Add(securityControl.OtherId,
                                new List<ControlObjectiveCreationModel> { objective });
                        }
                    }
                }

                // Stored objectives whose OtherId is absent from the imported control are removed.
                // Stored controls missing from the import entirely are handled by the next loop.
                if (existingSecurityControl?.ControlObjectives != null)
                    foreach (var existingObjective in existingSecurityControl.ControlObjectives)
                    {
                        var objective = securityControl.Objectives.FirstOrDefault(x =>
                            x.OtherId == existingObjective.OtherId);

                        if (objective == null)
                        {
                            objectivesToRemove.Add(existingObjective);
                        }
                    }
            }

            // Stored controls with no OtherId match in the import are deleted along with the
            // objective removals.
            foreach (var existingSecurityControl in existingCatalogModel.SecurityControls)
            {
                var securityControl = newCatalogModel.SecurityControls.FirstOrDefault(x =>
                    x.OtherId == existingSecurityControl.OtherId);

                if (securityControl == null)
                {
                    securityControlsToRemove.Add(existingSecurityControl);
                }
            }

            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                // Controls are inserted before objectivesToAdd is processed, because objectives of
                // new controls find their parent in the database by OtherId.
                foreach (var securityControl in securityControlsToAdd)
                {
                    // this needs to be added individually to avoid an autonumber record constraint breach with the import data's record id. 
                    // Adding in batch will cause the ids to not match up and result in an exception on some catalogs with record id's present.
                    var newscim = new security_controls
                    {
                        UUID = securityControl.UUID,
                        Title = securityControl.Title,
                        Description = securityControl.Description,
                        ControlId = securityControl.ControlId,
                        SortId = securityControl.SortId,
                        CatalogueID = existingCatalogModel.Id,
                        TenantsId = _requestContext.TenantId,
                        CreatedById = _requestContext.UserId,
                        DateCreated = DateTime.UtcNow,
                        LastUpdatedById = _requestContext.UserId,
                        DateLastUpdated = DateTime.UtcNow,
                        ControlType = "Stand-Alone",
                        OtherId = securityControl.OtherId
                    };

                    _dataRepository.GetDbContext().SecurityControls.Add(newscim);
                    await _dataRepository.GetDbContext().SaveChangesAsync(cancellationToken);
                }

                foreach (var newSecurityControl in objectivesToAdd)
                {
                    // The parent is looked up in the database rather than in the models, so
                    // controls inserted just above are found. The query is limited to this
                    // catalog, the current tenant and rows not marked deleted, and a missing
                    // parent throws.
                    var existingSecurityControl_ =
                        _dataRepository.GetDbContext().SecurityControls
                            .Where(x => x.CatalogueID == existingCatalogModel.Id
                                        && !x.IsDeleted
                                        && x.TenantsId == _requestContext.TenantId)
                            .AsNoTracking()
                            .FirstOrDefault(x => x.OtherId == newSecurityControl.Key);

                    if (existingSecurityControl_ == null)
                    {
                        throw new ArgumentException(
                            "The parent security control for the objective was not found.");
                    }

                    foreach (var objective in newSecurityControl.Value)
                    {
                        objective.SecurityControlId = existingSecurityControl_.Id;
                        await _controlObjectiveService.Create(objective);
                    }
                }

                // Identity and flags come from the stored catalog and descriptive fields from the
                // import. An import therefore cannot change UUID, IsPublic, Master or the other
                // stored settings.
                var catalogUpdateModel = new CatalogUpdateModel
                {
                    Id = existingCatalogModel.Id,
                    UUID = existingCatalogModel.UUID,
                    SourceOscalURL = existingCatalogModel.SourceOscalURL,
                    Abstract = existingCatalogModel.Abstract,
                    Keywords = existingCatalogModel.Keywords,
                    Master = existingCatalogModel.Master,
                    IsPublic = existingCatalogModel.IsPublic,
                    Originator = existingCatalogModel.Originator,
                    DefaultName = existingCatalogModel.DefaultName,
                    RequireUniqueControlId = existingCatalogModel.RequireUniqueControlId,
                    Title = newCatalogModel.Title,
                    Description = newCatalogModel.Description,
                    URL = newCatalogModel.URL,
                    DatePublished = newCatalogModel.DatePublished,
                    LastRevisionDate = newCatalogModel.LastRevisionDate,
                    ExternalId = newCatalogModel.ExternalId,
                    RegulationDatePublished = newCatalogModel.RegulationDatePublished,
                    RegulationDateModified = newCatalogModel.RegulationDateModified,
                    DownloadURL = newCatalogModel.DownloadURL,
                };

                var securityControlUpdateList = new List<SecurityControlUpdateModel>();

                // Each control in the update list already matched by OtherId during planning; the
                // lookup is repeated to get the stored entity.
                foreach (var securityControl in securityControlsToUpdate)
                {
                    var existingSecurityControl =
                        existingCatalogModel.SecurityControls.FirstOrDefault(x =>
                            x.OtherId == securityControl.OtherId);


                    if (existingSecurityControl == null)
                    {
                        throw new ArgumentException(
                            "Error when updating security controls: The security control was not found in the existing catalog.");
                    }

                    // Only Title, Description, ControlId and SortId come from the import, and
                    // every other field keeps its stored value.
                    var update = new SecurityControlUpdateModel
                    {
                        CatalogueId = existingCatalogModel.Id,
                        Id = existingSecurityControl.Id,
                        Title = securityControl.Title,
                        Description = securityControl.Description,
                        ControlId = securityControl.ControlId,
                        SortId = securityControl.SortId,
                        UUID = existingSecurityControl.UUID,
                        ControlType = existingSecurityControl.ControlType,
                        References = existingSecurityControl.References,
                        SubControls = existingSecurityControl.SubControls,
                        Mappings = existingSecurityControl.Mappings,
                        AssessmentPlan = existingSecurityControl.AssessmentPlan,
                        Weight = existingSecurityControl.Weight,
                        PracticeLevel = existingSecurityControl.PracticeLevel,
                        OtherId = existingSecurityControl.OtherId,
                        IsPublic = existingSecurityControl.IsPublic
                    };

                    securityControlUpdateList.Add(update);
                }

                // Called even when the list is empty.
                await _securityControlService.BatchUpdate(securityControlUpdateList, cancellationToken);
                
                var controlObjectiveUpdateList = new List<ControlObjectiveUpdateModel>();
                
                foreach (var objective in objectivesToUpdate)
                {
                    // Reloads the parent with its objectives so that each objective to update gets
                    // its database id and UUID.
                    var existingSecurityControl =
                        _dataRepository.GetDbContext().SecurityControls
                            .Where(x => x.CatalogueID == existingCatalogModel.Id
                                        && !x.IsDeleted
                                        && x.TenantsId == _requestContext.TenantId)
                            .Include(x => x.ControlObjectives)
                            .AsNoTracking()
                            .FirstOrDefault(x => x.OtherId == objective.Key);

                    if (existingSecurityControl == null)
                    {
                        throw new ArgumentException(
                            "The parent security control for the objective was not found.");
                    }

                    foreach (var cObjective in objective.Value)
                    {
                        if (existingSecurityControl.ControlObjectives.Count == 0)
                        {
                            throw new ArgumentException(
                                "The objective to update was not found in the existing catalog.");
                        }

                        ControlObjective? existingObjective = null;
                        // Several stored objectives can share an OtherId. The first one not yet in
                        // the update list is used, so the n-th imported duplicate updates the n-th
                        // stored one. Example: stored ids 10 and 11 share OtherId A, and two
                        // imported A objectives update 10 and then 11; a third A finds none and
                        // throws.
                        var foundObjectives =
                            existingSecurityControl.ControlObjectives.Where(x => x.OtherId == cObjective.OtherId)
                                .ToList();
                        if (foundObjectives.Count > 1)
                        {
                            foreach (var foundObjective in foundObjectives.Where(candidate =>
                                         controlObjectiveUpdateList.All(x => x.Id != candidate.Id)))
                            {
                                existingObjective = foundObjective;
                                break;
                            }
                        }
                        else
                        {
                            existingObjective = foundObjectives.FirstOrDefault();
                        }

                        if (existingObjective == null)
                        {
                            throw new ArgumentException(
                                "The objective to update was not found in the existing catalog.");
                        }

                        // Name, Description and ObjectiveType come from the import, while ids,
                        // UUID, OtherId and parent objective keep their stored values.
                        var update = new ControlObjectiveUpdateModel
                        {
                            SecurityControlId = existingObjective.SecurityControlId,
                            Id = existingObjective.Id,
                            Name = cObjective.Name,
                            Description = cObjective.Description,
                            ObjectiveType = cObjective.ObjectiveType,
                            UUID = existingObjective.UUID,
                            OtherId = existingObjective.OtherId,
                            ParentObjectiveId = existingObjective.ParentObjectiveId,
                        };

                        controlObjectiveUpdateList.Add(update);
                    }
                }

                await _controlObjectiveService.BatchUpdate(controlObjectiveUpdateList, cancellationToken);

                // Objectives are deleted before security controls, and the catalog row is updated
                // last.
                var controlObjectiveIdsToRemove =
                    objectivesToRemove.Select(objective => (int?)objective.Id).ToList();
                if (controlObjectiveIdsToRemove.Count > 0)
                {
                    await _controlObjectiveService.BatchDelete(controlObjectiveIdsToRemove);
                }

                var securityControlIdsToRemove =
                    securityControlsToRemove.Select(securityControl => (int?)securityControl.Id).ToList();
                if (securityControlIdsToRemove.Count > 0)
                {
                    await _securityControlService.BatchDelete(securityControlIdsToRemove);
                }

                await _catalogService.Update(existingCatalogModel.Id, catalogUpdateModel, cancellationToken);
            });
        }

        /// <summary>
        /// Updates the UCF report based on the existing catalog model and the new catalog model.
        /// </summary>
        /// <param name="existingCatalogModel">The existing catalog model.</param>
        /// <param name="newCatalogModel">The new catalog model.</param>
        /// <returns>The UCF report containing the differences between the existing catalog model and the new catalog model.</returns>
        public DifferencesResult UcfUpdateReport(catalogues existingCatalogModel,
            CatalogCreationModel newCatalogModel)
        {
            // Dry-run counterpart of UpdateUcfCatalog. It uses the same OtherId matching but
            // produces differences instead of database writes.
            var updateRecords = new List<DetailedDifference>();
            var createRecords = new List<DetailedDifference>();
            var archiveRecords = new List<DetailedDifference>();

            // update the easy fields first
            List<string> fieldsToCheck = new()
            {
                "Title", "Description", "URL", "DatePublished", "LastRevisionDate", "ExternalId",
                "RegulationDatePublished", "RegulationDateModified", "DownloadURL"
            };

            foreach (var field in fieldsToCheck)
            {
                // Fields are read by name through ReflectionUtils, so a name missing on either
                // type reads as null.
                var existingValue = ReflectionUtils.GetPropertyValue(existingCatalogModel, field);
                var newValue = ReflectionUtils.GetPropertyValue(newCatalogModel, field);

                // Use Equals to compare values, considering both can be null
                if (existingValue != null && newValue != null && !existingValue.Equals(newValue))
                {
                    // A catalog change is reported only when both values are non-null, so a field
                    // that is set or cleared on one side is not listed. The control and objective
                    // checks below use Equals and do report those cases. Paths here take the form
                    // Catalog.[uuid].Field, which differs from the flattened keys.
                    var diff = new DetailedDifference
                    {
                        PropertyPath = $"Catalog.[{existingCatalogModel.UUID}].{field}",
                        FieldName = field,
                        Module = "Catalog",
                        Operation = Operation.Modified,
                        OriginalValue = existingValue.ToString(),
                        NewValue = newValue.ToString(),
                        Id = existingCatalogModel.Id
                    };

                    updateRecords.Add(diff);
                }
            }

            // check the security controls next
            foreach (var securityControl in newCatalogModel.SecurityControls)
            {
                var existingSecurityControl = existingCatalogModel.SecurityControls.FirstOrDefault(x =>
                    x.OtherId == securityControl.OtherId);

                if (existingSecurityControl == null)
                {
                    // A new control is reported as one row, with its title as the new value and no
                    // id; its objectives are listed separately below.
                    var diff = new DetailedDifference
                    {
                        PropertyPath =
                            $"Catalog.[{existingCatalogModel.UUID}].SecurityControls.[{securityControl.UUID}]",
                        FieldName = "New Record",
                        Module = "SecurityControl",
                        Operation = Operation.Added,
                        OriginalValue = null,
                        NewValue = securityControl.Title,
                        Id = null
                    };

                    createRecords.Add(diff);
                }
                else
                {
                    // Only these four fields are compared for matched controls.
                    var fieldsToCheck2 = new List<string>
                    {
                        "Title", "Description", "ControlId", "SortId"
                    };

                    foreach (var field in fieldsToCheck2)
                    {
                        var existingValue = ReflectionUtils.GetPropertyValue(existingSecurityControl, field);
                        var newValue = ReflectionUtils.GetPropertyValue(securityControl, field);

                        if (!Equals(existingValue, newValue))
                        {
                            var diff = new DetailedDifference
                            {
                                PropertyPath =
                                    $"Catalog.[{existingCatalogModel.UUID}].SecurityControls.[{securityControl.UUID}].{field}",
                                FieldName = field,
                                Module = "SecurityControl",
                                Operation = Operation.Modified,
                                OriginalValue = existingValue?.ToString(),
                                NewValue = newValue?.ToString(),
                                Id = existingSecurityControl.Id
                            };

                            updateRecords.Add(diff);
                        }
                    }
                }

                // check the objectives take care of any that are new or removed
                foreach (var objective in securityControl.Objectives)
                {
                    // For a new control this lookup gives null, so every one of its objectives is
                    // reported as added too.
                    var existingObjective =
                        existingSecurityControl?.ControlObjectives.FirstOrDefault(x => x.OtherId == objective.OtherId);

                    if (existingObjective == null)
                    {
                        var diff = new DetailedDifference
                        {
                            PropertyPath =
                                $"Catalog.[{existingCatalogModel.UUID}].SecurityControls.[{securityControl.UUID}].Objectives.[{objective.UUID}]",
                            FieldName = "New Record",
                            Module = "Objective",
                            Operation = Operation.Added,
                            OriginalValue = null,
                            NewValue = objective.Name,
                            Id = null
                        };

                        createRecords.Add(diff);
                    }
                    else
                    {
                        var fieldsToCheck2 = new List<string>
                        {
                            "Name", "Description", "ObjectiveType"
                        };

                        foreach (var field in fieldsToCheck2)
                        {
                            var existingValue = ReflectionUtils.GetPropertyValue(existingObjective, field);
                            var newValue = ReflectionUtils.GetPropertyValue(objective, field);

                            if (!Equals(existingValue, newValue))
                            {
                                var diff = new DetailedDifference
                                {
                                    PropertyPath =
                                        $"Catalog.[{existingCatalogModel.UUID}].SecurityControls.[{securityControl.UUID}].Objectives.[{objective.UUID}].{field}",
                                    FieldName = field,
                                    Module = "Objective",
                                    Operation = Operation.Modified,
                                    OriginalValue = existingValue?.ToString(),
                                    NewValue = newValue?.ToString(),
                                    Id = existingObjective.Id
                                };

                                updateRecords.Add(diff);
                            }
                        }
                    }
                }

                // check for archives
                if (existingSecurityControl?.ControlObjectives != null)
                    foreach (var existingObjective in existingSecurityControl.ControlObjectives)
                    {
                        var objective = securityControl.Objectives.FirstOrDefault(x =>
                            x.OtherId == existingObjective.OtherId);

                        if (objective == null)
                        {
                            // OriginalValue holds the entity's ToString text.
                            var diff = new DetailedDifference
                            {
                                PropertyPath =
                                    $"Catalog.[{existingCatalogModel.UUID}].SecurityControls.[{securityControl.UUID}].Objectives.[{existingObjective.UUID}]",
                                FieldName = "Record Removal",
                                Module = "Objective",
                                Operation = Operation.Removed,
                                OriginalValue = existingObjective.ToString(),
                                NewValue = null,
                                Id = existingObjective.Id
                            };

                            archiveRecords.Add(diff);
                        }
                    }
            }

            // check for archives
            foreach (var existingSecurityControl in existingCatalogModel.SecurityControls)
            {
                // Stored controls with no OtherId match in the import are reported as removals.
                var securityControl = newCatalogModel.SecurityControls.FirstOrDefault(x =>
                    x.OtherId == existingSecurityControl.OtherId);

                if (securityControl == null)
                {
                    var diff = new DetailedDifference
                    {
                        PropertyPath =
                            $"Catalog.[{existingCatalogModel.UUID}].SecurityControls.[{existingSecurityControl.UUID}]",
                        FieldName = "Record Removal",
                        Module = "SecurityControl",
                        Operation = Operation.Removed,
                        OriginalValue = existingSecurityControl.ToString(),
                        NewValue = null,
                        Id = existingSecurityControl.Id
                    };

                    archiveRecords.Add(diff);
                }
            }

            // Removal rows are grouped by Module, which here is SecurityControl or Objective.
            var archiveRecordsOrganized = OrganizeRecordsToArchiveAsync(archiveRecords);
            return new DifferencesResult
            {
                ToCreate = createRecords,
                ToUpdate = updateRecords,
                ToRemove = archiveRecordsOrganized
            };
        }

        #endregion

        /// <summary>
        /// Turns flattened key/value entries into create and update models. Each key is split on
        /// '[', ']' and '.', and the number of pieces decides whether the value belongs to the
        /// catalog, a security control or a child record. Values are written onto model properties
        /// by case-insensitive name through SetProperty.
        /// </summary>
        private class RecordUpdater
        {
            /// <summary>
            /// Example: Catalog[c].SecurityControls[s].Title splits into Catalog, c,
            /// SecurityControls, s, Title (5 pieces) and sets Title on the model for s.
            /// Catalog[c].SecurityControls[s].Objectives[o].Name gives 7 pieces and sets Name on
            /// objective o.
            /// </summary>
            public static void CreateRecords(Dictionary<string, object> entriesForRecord, CreateModel modifications,
                int existingCatalogId)
            {
                if (entriesForRecord == null || !entriesForRecord.Any())
                {
                    Console.WriteLine("entriesForRecord is empty or null.");
                    return;
                }

                foreach (var entry in entriesForRecord)
                {
                    try
                    {
                        // Empty pieces from adjacent separators such as "]." are removed, so each
                        // bracket contributes only its content. UUIDs keep their hyphens because
                        // '-' is not a separator.
                        var parts = entry.Key.Split(new[] { ']', '[', '.' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts[0] != "Catalog" || parts.Length <= 4 || parts[2] != "SecurityControls")
                        {
                            // This returns instead of continuing, so the first entry that does not
                            // fit ends processing of the whole record. An exception in any entry
                            // is logged and rethrown.
                            return;
                        }

                        var securityControlUuid = parts[3];
                        if (parts.Length == 5)
                        {
                            CreateSecurityControlProperty(modifications, securityControlUuid, existingCatalogId,
                                parts.Skip(4).ToArray(), entry.Value);
                        }
                        else
                        {
                            var childType = parts[4];
                            if (parts.Length > 5)
                            {
                                var childUuid = parts[5];
                                var propertyPath = parts.Length > 6 ? parts.Skip(6).ToArray() : Array.Empty<string>();

                                // Child types other than the five listed are ignored.
                                switch (childType)
                                {
                                    case "Objectives":
                                        CreateObjectiveProperty(modifications, childUuid, propertyPath, entry.Value, securityControlUuid);
                                        // Each child records its parent's UUID, so AssignParentIds
                                        // can give it the parent's database id once the control
                                        // has been created.
                                        modifications.ChildToParentMap[childUuid] = securityControlUuid;
                                        break;
                                    case "Ccis":
                                        CreateCciProperty(modifications, childUuid, propertyPath, entry.Value, securityControlUuid);
                                        modifications.ChildToParentMap[childUuid] = securityControlUuid;
                                        break;
                                    case "Parameters":
                                        CreateParameterProperty(modifications, childUuid, propertyPath, entry.Value, securityControlUuid);
                                        modifications.ChildToParentMap[childUuid] = securityControlUuid;
                                        break;
                                    case "Tests":
                                        CreateTestProperty(modifications, childUuid, propertyPath, entry.Value, securityControlUuid);
                                        modifications.ChildToParentMap[childUuid] = securityControlUuid;
                                        break;
                                    case ExternalMappingsType:
                                        CreateExternalMappingProperty(modifications, childUuid, propertyPath, entry.Value);
                                        modifications.ChildToParentMap[childUuid] = securityControlUuid;
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Error: {ex}");
                        throw;
                    }
                }
            }

            /// <summary>
            /// Creates the model the first time a UUID is seen, with UUID and catalog id set, then
            /// sets one property per call. A record's fields accumulate across entries this way.
            /// </summary>
            private static void CreateSecurityControlProperty(CreateModel mods, string uuid, int id,
                IEnumerable<string> propertyPath, object val)
            {
                if (!mods.SecurityControls.ContainsKey(uuid))
                {
                    mods.SecurityControls[uuid] = new SecurityControlCreationModel
                    {
                        UUID = uuid,
                        CatalogueId = id
                    };
                }

                var record = mods.SecurityControls[uuid];
                var propertyName = propertyPath.Last();
                SetProperty(record, propertyName, val);
            }

            /// <summary>
            /// External mapping models are given no parent here; their parent is resolved only
            /// through ChildToParentMap.
            /// </summary>
            private static void CreateExternalMappingProperty(CreateModel mods, string uuid,
                IReadOnlyList<string> propertyPath, object val)
            {
                if (!mods.ExternalMappings.ContainsKey(uuid))
                {
                    mods.ExternalMappings[uuid] = new ControlExternalMappingCreationModel { UUID = uuid };
                }

                var record = mods.ExternalMappings[uuid];
                // Only the first segment after the child UUID is used as the property name. An
                // empty path throws IndexOutOfRangeException, which CreateRecords logs and
                // rethrows; the same holds for the other child types.
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void CreateCciProperty(CreateModel mods, string uuid, IReadOnlyList<string> propertyPath,
                object val, string securityControlUuid)
            {
                if (!mods.Ccis.ContainsKey(uuid))
                {
                    mods.Ccis[uuid] = new CciCreateModel { UUID = uuid };
                }

                var record = mods.Ccis[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void CreateParameterProperty(CreateModel mods, string uuid,
                IReadOnlyList<string> propertyPath, object val, string securityControlUuid)
            {
                if (!mods.Parameters.ContainsKey(uuid))
                {
                    mods.Parameters[uuid] = new ControlParameterCreateModel { UUID = uuid };
                }

                var record = mods.Parameters[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void CreateObjectiveProperty(CreateModel mods, string uuid,
                IReadOnlyList<string> propertyPath, object val, string securityControlUuid)
            {
                if (!mods.ControlObjectives.ContainsKey(uuid))
                {
                    mods.ControlObjectives[uuid] = new ControlObjectiveCreationModel { UUID = uuid };
                }

                var record = mods.ControlObjectives[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void CreateTestProperty(CreateModel mods, string uuid, IReadOnlyList<string> propertyPath,
                object val, string securityControlUuid)
            {
                if (!mods.ControlTests.ContainsKey(uuid))
                {
                    mods.ControlTests[uuid] = new ControlTestPlanCreateModel { UUID = uuid };
                }

                var record = mods.ControlTests[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            /// <summary>
            /// Unlike CreateRecords, an entry that does not fit is passed over and the loop goes on
            /// to the next one. Three-piece keys such as Catalog[c].Title update the catalog model,
            /// four-piece keys update nothing, and longer keys count only under SecurityControls.
            /// </summary>
            public static void UpdateRecords(Dictionary<string, object> entriesForRecord, UpdateModel modifications)
            {
                if (entriesForRecord == null || !entriesForRecord.Any())
                {
                    Console.WriteLine("entriesForRecord is empty or null.");
                    return;
                }

                foreach (var entry in entriesForRecord)
                {
                    try
                    {
                        var parts = entry.Key.Split(new[] { ']', '[', '.' }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts[0] != "Catalog")
                        {
                            continue;
                        }

                        if (parts.Length <= 4)
                        {
                            if (parts.Length == 3)
                            {
                                // Catalog data is keyed by the UUID taken from the key, and
                                // ApplyDatabaseUpdates writes it to the existing catalog id.
                                var catalogUuid = parts[1];
                                UpdateCatalogProperty(modifications, catalogUuid, parts.Skip(2).ToArray(), entry.Value);
                            }
                        }
                        else if (parts[2] == "SecurityControls")
                        {
                            var securityControlUuid = parts[3];
                            if (parts.Length == 5)
                            {
                                UpdateSecurityControlProperty(modifications, securityControlUuid,
                                    parts.Skip(4).ToArray(), entry.Value);
                            }
                            else
                            {
                                var childType = parts[4];
                                if (parts.Length > 5)
                                {
                                    var childUuid = parts[5];
                                    var propertyPath = parts.Length > 6 ? parts.Skip(6).ToArray() : Array.Empty<string>();

                                    switch (childType)
                                    {
                                        case "Objectives":
                                            UpdateObjectiveProperty(modifications, childUuid, propertyPath, entry.Value);
                                            break;
                                        case "Ccis":
                                            UpdateCciProperty(modifications, childUuid, propertyPath, entry.Value);
                                            break;
                                        case "Parameters":
                                            UpdateParameterProperty(modifications, childUuid, propertyPath, entry.Value);
                                            break;
                                        case "Tests":
                                            UpdateTestProperty(modifications, childUuid, propertyPath, entry.Value);
                                            break;
                                        case ExternalMappingsType:
                                            UpdateExternalMappingProperty(modifications, childUuid, propertyPath, entry.Value);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Error: {ex}");
                        throw;
                    }
                }
            }

            private static void UpdateSecurityControlProperty(UpdateModel mods, string uuid,
                IEnumerable<string> propertyPath, object val)
            {
                if (!mods.SecurityControls.ContainsKey(uuid))
                {
                    mods.SecurityControls[uuid] = new SecurityControlUpdateModel { UUID = uuid };
                }

                // The entries include the stored Id field, so the update model receives the
                // database id alongside the changed values.
                var record = mods.SecurityControls[uuid];
                var propertyName = propertyPath.Last();
                SetProperty(record, propertyName, val);
            }

            private static void UpdateCatalogProperty(UpdateModel mods, string uuid, IReadOnlyList<string> propertyPath,
                object val)
            {
                if (!mods.CatalogData.ContainsKey(uuid))
                {
                    mods.CatalogData[uuid] = new CatalogUpdateModel { UUID = uuid };
                }

                var record = mods.CatalogData[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void UpdateExternalMappingProperty(UpdateModel mods, string uuid,
                IReadOnlyList<string> propertyPath, object val)
            {
                if (!mods.ExternalMappings.ContainsKey(uuid))
                {
                    mods.ExternalMappings[uuid] = new ControlExternalMappingUpdateModel { UUID = uuid };
                }

                var record = mods.ExternalMappings[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void UpdateCciProperty(UpdateModel mods, string uuid, IReadOnlyList<string> propertyPath,
                object val)
            {
                if (!mods.Ccis.ContainsKey(uuid))
                {
                    mods.Ccis[uuid] = new CciUpdateModel { UUID = uuid };
                }

                var record = mods.Ccis[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void UpdateParameterProperty(UpdateModel mods, string uuid,
                IReadOnlyList<string> propertyPath, object val)
            {
                if (!mods.Parameters.ContainsKey(uuid))
                {
                    mods.Parameters[uuid] = new ControlParameterUpdateModel { UUID = uuid };
                }

                var record = mods.Parameters[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void UpdateObjectiveProperty(UpdateModel mods, string uuid,
                IReadOnlyList<string> propertyPath, object val)
            {
                if (!mods.ControlObjectives.ContainsKey(uuid))
                {
                    mods.ControlObjectives[uuid] = new ControlObjectiveUpdateModel { UUID = uuid };
                }

                var record = mods.ControlObjectives[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            private static void UpdateTestProperty(UpdateModel mods, string uuid, IReadOnlyList<string> propertyPath,
                object val)
            {
                if (!mods.ControlTests.ContainsKey(uuid))
                {
                    mods.ControlTests[uuid] = new ControlTestPlanUpdateModel { UUID = uuid };
                }

                var record = mods.ControlTests[uuid];
                var propertyName = propertyPath[0];
                SetProperty(record, propertyName, val);
            }

            /// <summary>
            /// Finds the property by name, ignoring case, among public instance properties. A
            /// missing or read-only property is logged to the console and its value dropped, so
            /// unknown fields do not stop the run.
            /// </summary>
            private static void SetProperty(object obj, string propertyName, object value)
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(nameof(obj), "The target object for setting property cannot be null.");
                }

                var property = obj.GetType().GetProperty(propertyName,
                    BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
                if (property != null && property.CanWrite)
                {
                    var convertedValue = ConvertToType(value, property.PropertyType);
                    property.SetValue(obj, convertedValue, null);
                    return;
                }

                Console.WriteLine(
                    $"Property '{propertyName}' not found or cannot be written to on object of type '{obj.GetType().Name}'.");
            }

            /// <summary>
            /// Nullable targets accept null and convert to their underlying type, and other targets
            /// go straight to Convert.ChangeType. Example: a long 3 written into an int? property
            /// becomes int 3, and the string "7" written into an int property becomes 7.
            /// </summary>
            private static object ConvertToType(object val, Type targetType)
            {
                if (targetType.IsGenericType && targetType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    if (val == null)
                    {
                        return null;
                    }

                    return Convert.ChangeType(val,
                        Nullable.GetUnderlyingType(targetType) ?? throw new InvalidOperationException());
                }

                return Convert.ChangeType(val, targetType);
            }
        }
    }
}
