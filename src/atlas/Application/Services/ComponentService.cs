/*
 * Manages components: it deletes a component together with everything that depends on it, searches
 * and pages component lists, lists the components mapped to a security plan, builds Gantt rows
 * from open issues, and assembles one aggregate of a component with its related records. Both list
 * searches run in two phases: ExecuteParamSearch returns the matching ids and the total count,
 * then a second query over those ids is sorted, paged and projected. Deletion hands assessment,
 * issue and control-implementation cleanup to their own services and deletes the other dependents
 * through the shared repository. All of these services are injected through the constructor and
 * shared by every method.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using LinqKit;
using Microsoft.Extensions.Logging;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using AutoMapper;
using atlas.Helpers;
using OneOf;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace Atlas.Application.Services
{
    public class ComponentService : IComponentService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IAssessmentService _assessmentService;
        private readonly IIssueService _issueService;
        private readonly IHistoryService _historyService;
        private readonly IControlImplementationService _controlImplementationService;
        private readonly IMapper _mapper;
        private readonly ILogger<ComponentService> _logger;

        public ComponentService(
            IAtlasDataRepository dataRepository,
            IAssessmentService assessmentService,
            IIssueService issueService,
            IControlImplementationService controlImplementationService,
            IHistoryService historyService,
            ILogger<ComponentService> logger,
            IMapper mapper
            )
        {
            _dataRepository = dataRepository;
            _assessmentService = assessmentService;
            _historyService = historyService;
            _issueService = issueService;
            _controlImplementationService = controlImplementationService;
            _logger = logger;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns false, without opening a transaction, when no component has this id. Otherwise
        /// all cleanup, the delete and the audit entry run inside the repository's
        /// ExecuteInTransactionAsync, and true is returned once that call completes.
        /// </summary>
        public async Task<bool> Delete(int recordId)
        {

            // This tracked instance is the one deleted at the end and the one passed to the audit
            // log, so the history entry records the component as it was loaded before deletion.
            var component = await _dataRepository.ReadRecordForUpdate<Components>(recordId);
            if (component == null)
            {
                return false;
            }

            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                // Clean up all the mappings
                var maintenance = new Maintenance(_dataRepository.GetDbContext());
                // The module name "components" tells the maintenance routine which kind of parent
                // record the subsystem cleanup is for.
                maintenance.CleanupSubsystems(recordId, "components");

                // The null checks guard the Delete calls in case the repository returns null
                // rather than an empty collection.
                var mappings = await _dataRepository.ReadAllRecordsForUpdate<ComponentMappings>(x => x.ComponentId == recordId);
                if (mappings != null)
                {
                    await _dataRepository.Delete<ComponentMappings>(mappings);
                }

                var assetMappings = await _dataRepository.ReadAllRecordsForUpdate<AssetMappings>(x => x.ComponentId == recordId);
                if (assetMappings != null)
                {
                    await _dataRepository.Delete<AssetMappings>(assetMappings);
                }

                // Cleanup child records
                await _assessmentService.DeleteByComponent(recordId);

                await _issueService.DeleteByComponent(recordId);

                // Risks that point at the component are deleted directly here, not through a
                // service like assessments and issues.
                var riskMappings = await _dataRepository.ReadAllRecordsForUpdate<risks>(x => x.ComponentId == recordId);
                if (riskMappings != null)
                {
                    await _dataRepository.Delete<risks>(riskMappings);
                }

                // Every dependent is removed before the component row, so no record handled here
                // still points at a component that no longer exists.
                await _controlImplementationService.DeleteByComponent(recordId);

                // Delete the component itself
                await _dataRepository.Delete<Components>(component);

                // Save history event
                await _historyService.CreateAuditLog(component, IHistoryService.HistoryEventType.Delete);
            });
            return true;
        }

        /// <summary>
        /// The first query only finds the matching ids and the total. The second query reloads
        /// those components with their owner, so sorting and paging run on a plain id filter.
        /// </summary>
        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            // AsSplitQuery loads the owner include in a separate SQL statement instead of joining
            // it into the search query.
            var query = _dataRepository.Read<Components>()
                .Include(component => component.ComponentOwner)
                .BaseQueryWithParent(search)
                .AsSplitQuery();

            // Item1 holds the matching ids and Item2 the total count across all pages. TotalItems
            // therefore reports every match, not just the rows on the returned page.
            var results = await query.ExecuteParamSearch(search, _dataRepository, "components");
            var ids = results.Item1;
            var totalItems = results.Item2;

            var newQuery = _dataRepository.Read<Components>()
                .Include(component => component.ComponentOwner)
                .Where(component => ids.Contains((component.Id)));

            var result = new ListView<object>
            {
                TotalItems = totalItems
            };
            // Each row is an anonymous object. The owner is flattened to "LastName, FirstName", so
            // a row carries a display name and not the owner entity.
            result.Items = await newQuery.SortAndPageQuery(search)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    ComponentOwner = x.ComponentOwner.LastName + ", " + x.ComponentOwner.FirstName,
                    x.ComponentOwnerId,
                    x.ComponentType,
                    x.Status,
                }).ToListAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// Looks up each mapped component one at a time, which costs one query per mapping. The
        /// list follows the mapping order, a component mapped twice appears twice, and a mapping
        /// whose component is missing adds a null entry.
        /// </summary>
        public async Task<List<Components>> GetComponentList(int sspId, CancellationToken cancellationToken = default)
        {
            // Only the component ids are projected, so no mapping rows are tracked or fully
            // loaded.
            var ids = await _dataRepository.Read<ComponentMappings>()
                .Where(x => x.SecurityPlanId == sspId)
                .Select(x => new { x.ComponentId })
                .ToListAsync(cancellationToken);

            var results = new List<Components>();
            foreach (var mapping in ids)
            {
                var component = await _dataRepository.Read<Components>()
                    .FirstOrDefaultAsync(x => x.Id == mapping.ComponentId, cancellationToken);

                results.Add(component);
            }

            return results;
        }

        /// <summary>
        /// The component dashboard's list: the search runs as in Filter; each row also carries the
        /// owner's avatar and the security plan the component belongs to.
        /// </summary>
        public async Task<ListView<object>> FilterDashboard(SearchModel search, CancellationToken cancellationToken = default)
        {
            var query = _dataRepository.Read<Components>()
                .Include(component => component.ComponentOwner)
                .BaseQueryWithParent(search)
                .AsSplitQuery();

            var results = await query.ExecuteParamSearch(search, _dataRepository, "components");
            var ids = results.Item1;

            // SecurityPlans is included here, unlike in Filter, because each row also shows the
            // plan's title.
            var newQuery = _dataRepository.Read<Components>()
                .Include(component => component.ComponentOwner)
                .Include(component => component.SecurityPlans)
                .Where(component => ids.Contains(component.Id));

            var result = new ListView<object>
            {
                TotalItems = results.Item2
            };
            // Apart from the Filter fields, each row carries the avatar, plan id and title, and
            // the created and last-updated dates.
            result.Items = await newQuery.SortAndPageQuery(search)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    ComponentOwner = x.ComponentOwner.LastName + ", " + x.ComponentOwner.FirstName,
                    OwnerAvatar = x.ComponentOwner.Avatar,
                    x.ComponentOwnerId,
                    x.ComponentType,
                    x.Status,
                    x.SecurityPlansId,
                    SecurityPlan = x.SecurityPlans.Title,
                    x.DateCreated,
                    x.DateLastUpdated,
                }).ToListAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// The component's open issues (not Closed, Cancelled, Backlog or Draft), by due date, as
        /// Gantt rows.
        /// </summary>
        public async Task<IEnumerable<object>> GetGanttChart(int intId, CancellationToken cancellationToken = default)
        {
            // A null query from the issue service yields an empty result rather than an exception.
            var issues = _issueService.GetAllIssuesQuery(intId, "components");
            if (issues == null) return Enumerable.Empty<object>();
            // Ordering by due date before Take(1000) keeps the 1000 issues due soonest. Any open
            // issues beyond that are left out of the chart.
            return await issues.Where(x => x.Status != "Closed" && x.Status != "Cancelled" &&
                                           x.Status != "Backlog" && x.Status != "Draft")
                .Select(x => new
                {
                    id = x.Id,
                    title = x.Title,
                    start = x.DateCreated,
                    end = x.DueDate,
                    status = x.Status,
                    severity = x.SeverityLevel,
                    owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                    module = "Issue",
                    idField = "issues" + x.Id
                }).OrderBy(x => x.end).Take(1000)
                .ToListAsync(cancellationToken);
        }

        // This service method returns an instance of the object, along with related data
        // Intended to support the "Mega" API call that will provide a more complete object.
        public async Task<ComponentAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default)
        {
            // Raises the command timeout on the shared DbContext to 600 seconds, so every later
            // command on that context, here and after this call, gets the longer limit.
            _dataRepository.GetDbContext().Database.SetCommandTimeout(600);

            try
            {
                Console.WriteLine("Beginning Mega API call for Components.  This is a large job that may take awhile to complete.  Detailed logging provided to show progress.");

                // Get the overall elapsed time of the whole operation
                Stopwatch swOverallTime = new Stopwatch();
                swOverallTime.Start();

                // Get the main record first
                var obj = await _dataRepository.Read<Components>()
                    .Include(x => x.ComponentOwner)
                    .Include(x => x.CreatedBy)
                    .Include(x => x.LastUpdatedBy)
                    .Include(x => x.SecurityPlans)
                    .FirstOrDefaultAsync(x => x.Id == intId, cancellationToken)
                    .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
                // The elapsed time is formatted as hours:minutes:seconds, for example 00:00:07, so
                // the console log shows how long each stage took.
                Console.WriteLine("Component retrieved, Time Elapsed: {0:hh\\:mm\\:ss}", swOverallTime.Elapsed);

                // Get Issues with sub-objects
                var issues = await _dataRepository.Read<issues>()
                    .Include(x => x.IssueOwner)
                    .Include(x => x.ControlImplementations)
                    .ThenInclude(x => x.Control)
                    .Where(x => x.ComponentId == intId)
                    .ToListAsync(cancellationToken);
                    
                Console.WriteLine("Issues retrieved, Time Elapsed: {0:hh\\:mm\\:ss}", swOverallTime.Elapsed);

                // Get Comments for Issues
                var issueIds = issues.Select(x => x.Id).ToList();
                var comments = await _dataRepository.Read<comments>()
                    .Where(x => issueIds.Contains((int)x.ParentId!) && x.ParentModule == "tasks")
                    .ToListAsync(cancellationToken);

                Console.WriteLine("Comments for Issues retrieved, Time Elapsed: {0:hh\\:mm\\:ss}", swOverallTime.Elapsed);

                // Get Risk Mappings with Risks
                var riskMappings = await _dataRepository.Read<RiskIssueMappings>()
                    .Where(x => ((x.IssueId.HasValue && issueIds.Contains(x.IssueId.Value))))
                    .Include(x => x.Risk)
                    .ToListAsync(cancellationToken);

                Console.WriteLine("Risk Mappings retrieved, Time Elapsed: {0:hh\\:mm\\:ss}", swOverallTime.Elapsed);

                // Get Assets where the Component is the parent
                var assetsSql = await _dataRepository.Read<assets>()
                    .Where(x => x.ParentId == intId && x.ParentModule == "components")
                    .ToListAsync(cancellationToken);

                // Assets are returned as AssetResponseModel, mapped by AutoMapper, rather than as
                // entities.
                var assets = _mapper.Map<List<AssetResponseModel>>(assetsSql);

                // Get Tasks where the Issue is the parent
                var tasks = await _dataRepository.Read<tasks>()
                    .Where(x => issueIds.Contains(x.ParentId) && x.ParentModule == "issues")
                    .ToListAsync(cancellationToken);

                // The component is checked only after every query has run, so a missing id still
                // costs all the related lookups before null is returned.
                if (obj == null)
                {
                    return default!;
                }

                var result = new ComponentAggregateResult
                {
                    Component = obj,
                    Tasks = tasks,
                    Issues = issues,
                    Risks = riskMappings,
                    Comments = comments,
                    Assets = assets,
                    SecurityPlan = obj.SecurityPlans
                };

                return result;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown with a bare throw, which keeps the
                // original exception and stack trace for the caller.
                _logger.LogError(ex, "Error in MegaAPI ComponentAggregateResult.");
                Console.WriteLine($"ERROR: Unable to export MegaAPI ComponentAggregateResult.  See server logs - {ex.Message}. {ex.InnerException?.ToString()}");
                throw;
            }
        }
    }
}
