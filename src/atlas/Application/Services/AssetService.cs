/*
 * Manages asset records for the current request: it creates, updates and deletes them singly or in
 * batches, and answers read queries for reports, searches, dashboards and security-plan views.
 * Creates and updates follow the same order: validate with ValidateAsset, save through the data
 * repository, write an audit entry through the history service, read the stored row back with its
 * related entities, then store a JSON snapshot of the mapped response through TimeTravelService.
 * Batch writes and deletes run inside the repository's transaction wrapper. Batch writes validate
 * every item before the single save. Most reads start from GetAssetsForUser, an untracked query
 * with related entities included, and return IQueryable so callers can add filters. The request
 * context is captured once in the constructor and supplies the tenant and user ids stamped on
 * writes.
 */
#nullable enable

using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Text;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using Atlas.Models;
using atlas.Services;
using AutoMapper;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using static Atlas.ServiceContracts.IHistoryService;
namespace Atlas.Application.Services
{
    public class AssetService : IAssetService
    {
        #region Constructor
        /// <summary>
        /// All data access goes through this repository, including the DbContext it hands to
        /// TimeTravelService and Maintenance.
        /// </summary>
        private readonly RepositoryContracts.IAtlasDataRepository _dataRepository;
        private readonly IMapper _mapper;
        private readonly ILogger<AssetService> _logger;
      
        /// <summary>
        /// Read once from the accessor at construction; every tenant and user id this service
        /// writes comes from this object.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly ServiceContracts.IValidatorService _validatorService;
        private readonly ServiceContracts.IHistoryService _historyService;

        public AssetService(
            RepositoryContracts.IAtlasDataRepository dataRepository,
            IMapper mapper,
            RequestContextAccessor requestContextAccessor,
            ILogger<AssetService> logger,
            ServiceContracts.IValidatorService validatorService,
            ServiceContracts.IHistoryService historyService)
        {
            _requestContext = requestContextAccessor.RequestContext;
            // A null context and a null or empty UserName both fail this check, because the
            // null-conditional yields null. The exception is thrown before any dependency is
            // stored.
            if (string.IsNullOrEmpty(_requestContext?.UserName))
            {
                throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
            }
            _dataRepository = dataRepository;
            _mapper = mapper;
            _logger = logger;

            _validatorService = validatorService;
            _historyService = historyService;

        }

      
        #endregion

        #region Methods

        /// <summary>
        /// Base query for most reads. AsNoTracking keeps returned entities out of change tracking,
        /// so writes load their row separately through ReadRecordForUpdate. The Include calls load
        /// the owner, administrator, facility, org and the created-by and last-updated users. It
        /// adds no Where clause of its own and passes null through when the repository returns
        /// null, so callers must handle null.
        /// </summary>
        protected IQueryable<Atlas.Models.assets>? GetAssetsForUser()
        {
            IQueryable<Atlas.Models.assets>? assets = _dataRepository.Read<Atlas.Models.assets>();
            if (assets == null)
                return null;

            return assets.AsNoTracking()
            .Include(x => x.AssetOwner)
            .Include(x => x.SystemAdministrator)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .AsQueryable();

        }

        /// <summary>
        /// ValidateAsset returns an empty string when all checks pass; any other value becomes the
        /// ValidationException message, and nothing is saved. On success the record is read back
        /// through GetAssetByID, so the returned asset carries its included navigations rather than
        /// being the bare object built by CreateAssetFromModel.
        /// </summary>
        public async Task<Atlas.Models.assets> CreateAsset(Application.Models.AssetCreateModel createAsset, CancellationToken cancellationToken)
        {
            var validateAssetResult = ValidateAsset(createAsset);
            if (validateAssetResult == String.Empty)
            {
                Atlas.Models.assets newAssetObj = CreateAssetFromModel(createAsset);
                ///add in history
                await _dataRepository.AddOrUpdate(newAssetObj, cancellationToken);
                // The Id is read after AddOrUpdate, so it must hold the stored key by this point
                // for the audit row to point at the new asset.
                await _historyService.CreateAuditLog("assets", newAssetObj.Id, HistoryEventType.Create.ToString(), cancellationToken);
                newAssetObj = await GetAssetByID(newAssetObj.Id, cancellationToken);
                var atlasModel = _mapper.Map<ResponseModels.AssetResponseModel>(newAssetObj);

                // The snapshot is the mapped response model serialized with Json.NET and linked to
                // the user, the asset id, the "assets" module name and the tenant. This instance
                // is built without the request context, which is passed to CreateLinkAsync piece
                // by piece instead.
                atlas.Services.TimeTravelService _timetraveller = new(_dataRepository.GetDbContext());
                await _timetraveller.CreateLinkAsync(_requestContext.UserId, atlasModel.Id, "assets", JsonConvert.SerializeObject(atlasModel), _requestContext.TenantId, cancellationToken);
                return newAssetObj;
            }
            else
                throw new ValidationException(message: validateAssetResult);
        }

        /// <summary>
        /// Rejects a null or an empty list. Inside the transaction each model goes through
        /// UpdateAssetFromModel, which loads and validates its row. A missing row or an invalid
        /// model therefore throws before the single AddOrUpdate call, so this method saves nothing
        /// from that batch.
        /// </summary>
        public async Task<IList<Atlas.Models.assets>> BatchUpdate(List<Application.Models.AssetUpdateModel> assetsToUpdate, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(assetsToUpdate, nameof(assetsToUpdate));
            var numAssets = assetsToUpdate.Count;
            if (numAssets < 1)
            {
                throw new ArgumentException("assetsToUpdate must have at least one element");
            }
            // Captured by the delegate below and reassigned inside it, so the list returned after
            // the transaction is the re-read one.
            var updatedAssets = new List<Atlas.Models.assets>();

            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                for (int i = 0; i < numAssets; i++)
                {
                    // Awaited one at a time, so each row is loaded and validated before the next
                    // begins on the shared repository.
                    updatedAssets.Add(await UpdateAssetFromModel(assetsToUpdate[i], cancellationToken));
                }
                //batch update
                await _dataRepository.AddOrUpdate<assets>(updatedAssets, cancellationToken);
                var assetIds = updatedAssets.Select(x => x.Id).ToList();
                // All audit rows go in one call. The caller's token is not passed here;
                // CancellationToken.None is used instead.
                await _historyService.BatchCreateAuditLogs("assets", assetIds, HistoryEventType.Update.ToString(), CancellationToken.None);
                //now read them back
                updatedAssets = GetAssetsForUser()?
                    .Where(x => assetIds.Contains(x.Id))
                    .ToList();


                // updatedAssets now holds the re-read entities with navigations, in the query's
                // order rather than the input order. These, not the tracked rows from the loop,
                // feed the snapshots and the return value.
                var allResult = _mapper.Map<List<ResponseModels.AssetResponseModel>>(updatedAssets);
                // This instance receives the request context, unlike the single-asset paths.
                // BatchCreate then takes only the mapped models and the tenant.
                atlas.Services.TimeTravelService _timetraveller = new(_dataRepository.GetDbContext(), _requestContext);
                await _timetraveller.BatchCreate<Atlas.Models.assets, ResponseModels.AssetResponseModel>(allResult, _requestContext.TenantId, cancellationToken);
            });

            return updatedAssets;
        }
        /// <summary>
        /// Loads the row before opening the transaction. A missing id is logged and raised as
        /// DbUpdateException, so false is not returned for a missing asset. Inside the transaction,
        /// subsystem references are cleaned first, then the AssetMappings rows naming the asset are
        /// deleted, and only then the asset itself. The result is whatever the repository's Delete
        /// reports.
        /// </summary>
        public async Task<bool> Delete(int assetId, CancellationToken cancellationToken)
        {

            var isDeleted = false;
            var delAsset = await _dataRepository.ReadRecordForUpdate<Atlas.Models.assets>(assetId, cancellationToken: cancellationToken);


            if (delAsset == null)
            {
                _logger.LogWarning("AssetService.Delete: Asset #{id} not found", assetId);
                throw new DbUpdateException("Asset not found in database");
            }


            await _dataRepository.ExecuteInTransactionAsync(async () =>
               {
                   //need to clean up AssetMappings
                   //first need to clean SubSystem ID
                   var maint = new atlas.Helpers.Maintenance(_dataRepository.GetDbContext());
                   maint.CleanupSubsystems(assetId, "assets");
                   // Mapping rows are loaded into a list and passed together to the repository's
                   // Delete.
                   var assetMappings = await _dataRepository.Read<atlas.Models.AssetMappings>(default).Where(x => x.AssetId == assetId).ToListAsync();
                   await _dataRepository.Delete<atlas.Models.AssetMappings>(assetMappings);

                   isDeleted = await _dataRepository.Delete(delAsset!, cancellationToken);
                   // The audit entry is built from the entity loaded before the transaction,
                   // because the row has just been removed.
                   await _historyService.CreateAuditLog(delAsset!, Atlas.ServiceContracts.IHistoryService.HistoryEventType.Delete);

               }
            );
            return isDeleted;
        }

        /// <summary>
        /// Public wrapper over GetAssetsForUser: same untracked query, same null case.
        /// </summary>
        public IQueryable<Atlas.Models.assets>? GetAssetsByUser()
        {
            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();
            return assets;
        }

        /// <summary>
        /// Returns null both when no asset has that id and when the base query is null.
        /// </summary>
        public async Task<Atlas.Models.assets> GetAssetByID(int assetId, CancellationToken cancellationToken)
        {
            var assets = GetAssetsForUser();

            if (assets != null)
            {
                var asset = await assets.Where(x => x.Id == assetId).FirstOrDefaultAsync(cancellationToken);
                return asset;
            }
            return null;
        }

        /// <summary>
        /// Only the categories "Purchased" and "End of Life" are matched, by exact, case-sensitive
        /// comparison. Any other category returns null, while a null base query returns an empty
        /// query. Empty or null arguments throw ArgumentNullException. monthAndYear is parsed with
        /// DateTime.Parse under the current culture, and only its month and year are compared. So a
        /// string naming any day in March of some year selects every asset whose chosen date falls
        /// anywhere in that March. An unparsable string makes DateTime.Parse throw FormatException.
        /// </summary>
        public IQueryable<Atlas.Models.assets> GetByCategoryAndMonth(string monthAndYear, string category)
        {
            if (string.IsNullOrEmpty(monthAndYear))
                throw new ArgumentNullException(nameof(monthAndYear));
            if (string.IsNullOrEmpty(category))
                throw new ArgumentNullException(nameof(category));

            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();
            if (assets == null)
                return Enumerable.Empty<Atlas.Models.assets>().AsQueryable();

            switch (category)
            {
                case "Purchased":
                    return assets.Where(t => t.PurchaseDate!.Value.Month == DateTime.Parse(monthAndYear).Month && t.PurchaseDate.Value.Year == DateTime.Parse(monthAndYear).Year);

                case "End of Life":
                    return assets.Where(t => t.EndOfLifeDate!.Value.Month == DateTime.Parse(monthAndYear).Month && t.EndOfLifeDate.Value.Year == DateTime.Parse(monthAndYear).Year);

            }

            return null;
        }

        /// <summary>
        /// Counts through the repository directly rather than through GetAssetsForUser, so it skips
        /// the includes and the base query's null case.
        /// </summary>
        public async Task<int> GetCount(CancellationToken cancellationToken)
        {
            return await _dataRepository.CountAsync<Atlas.Models.assets>(cancellationToken);
        }

        /// <summary>
        /// Matches assets that have a customFieldsData row whose fieldName and fieldValue equal the
        /// arguments exactly and whose moduleId is the one registered for the assets type. The
        /// module filter keeps a row whose parentId belongs to another module's record from
        /// matching an asset with the same id. An asset with several matching rows appears once per
        /// row, since a join yields one result per pair. Results are ordered by Name, and a null
        /// base query gives an empty query.
        /// </summary>
        public IQueryable<Atlas.Models.assets> GetAssetsByCustomField(string fieldName, string fieldValue)
        {
            IQueryable<Atlas.Models.assets>? userAssets = GetAssetsForUser();

            if (userAssets != null)
            {
                var customFieldsData = _dataRepository.Read<atlas.Models.customFieldsData>();
                // An empty asset is created only to get its runtime type for the module lookup.
                var moduleId = ModuleDefinition.GetModuleIdByType(new Atlas.Models.assets().GetType());

                //join assets
                var results = from assets in userAssets
                              join cfd in customFieldsData on assets.Id equals cfd.parentId
                              where cfd.fieldName == fieldName && cfd.fieldValue == fieldValue && cfd.moduleId == moduleId
                              orderby assets.Name
                              select assets;

                return results;
            }
            return Enumerable.Empty<Atlas.Models.assets>().AsQueryable();
        }

        /// <summary>
        /// An asset matches when either its purchase year or its end-of-life year equals
        /// searchYear. An asset bought in one year and retired in another therefore appears in the
        /// results for both years. A null base query gives an empty query.
        /// </summary>
        public IQueryable<Atlas.Models.assets> GetAssetsByYear(int searchYear)
        {
            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();
            if (assets == null)
                return Enumerable.Empty<Atlas.Models.assets>().AsQueryable();

            assets = assets.Where(x => x.PurchaseDate!.Value.Year == searchYear || x.EndOfLifeDate!.Value.Year == searchYear);
            return assets;
        }

        /// <summary>
        /// Applies an optional date-window filter, then the QueryHelper search, which yields
        /// matching ids and a total count. The returned items come from a fresh base query limited
        /// to those ids, so items carries no ordering of its own. Returns (null, -1) when the base
        /// query is null, so a count of -1 marks that case.
        /// </summary>
        public async Task<(IQueryable<Atlas.Models.assets>? items, int totalCount)> GetAssetsBySearch(
            ResponseModels.SearchModel searchOpt, DateTime? startDate = null, DateTime? endDate = null)
        {

            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();

            int totalCount;
            IQueryable<Atlas.Models.assets>? items;

            if (assets != null)
            {
                // Applied only when both bounds are given and lie strictly inside DateTime's
                // range; passing MinValue or MaxValue turns it off. An asset is dropped when both
                // its dates are on or before startDate, or both are on or after endDate. For a
                // window S to E, an asset bought before S and retired after E spans the window and
                // is kept. One bought and retired before S is dropped.
                if (startDate != null && endDate != null && startDate > DateTime.MinValue && endDate < DateTime.MaxValue)
                {
                    assets = assets.Where(x => !((x.PurchaseDate <= startDate.Value && x.EndOfLifeDate <= startDate.Value)
                    || (x.PurchaseDate >= endDate.Value && x.EndOfLifeDate >= endDate.Value)));
                }

                // Both helpers receive the date-filtered query, so the total count reflects the
                // window when one was applied.
                assets = QueryHelper.AssetBaseQuery(assets, searchOpt);
                (var ids, totalCount) = await QueryHelper.ExecuteParamSearch<Atlas.Models.assets>(assets, searchOpt, _dataRepository, "assets");

                // A second base query is built because assets has been narrowed above; from here
                // the ids alone decide which rows are returned.
                items = GetAssetsForUser()!.Where(x => ids.Contains(x.Id));
                return (items, totalCount);
            }

            return (null, -1);

        }

        /// <summary>
        /// Exactly "Most Recent Purchases" returns the 25 assets with the latest purchase dates,
        /// newest first. Any other name, including an unknown one, returns up to 25 assets whose
        /// status is exactly "Active (On Network)" and whose end-of-life date is before today,
        /// earliest first. DateTime.Today is the server's local date. When the base query is null,
        /// this method throws ArgumentException rather than returning null.
        /// </summary>
        public IQueryable<Atlas.Models.assets>? GetAssetsByReportName(string reportName)
        {
            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();
            if (assets != null)
            {
                IQueryable<Atlas.Models.assets>? taskResults = null;

                if (reportName == "Most Recent Purchases")
                {
                    taskResults = assets.Where(x => x.PurchaseDate != null).OrderByDescending(x => x.PurchaseDate).Take(25);
                }
                else
                {
                    taskResults = assets.Where(x => x.Status == "Active (On Network)" && x.EndOfLifeDate != null && x.EndOfLifeDate < DateTime.Today).OrderBy(x => x.EndOfLifeDate).Take(25);
                }

                return taskResults;

            }

            throw new ArgumentException("No assets for user");

        }
        /// <summary>
        /// Keeps assets whose chosen date falls in searchYear and counts them per month.
        /// assetDateQuery selects PurchaseDate, DateLastUpdated or EndOfLifeDate by exact name; any
        /// other value, including null, groups by DateCreated. The dt label is month then year with
        /// no zero padding, so month 3 yields "3/" followed by the year. Months with no assets
        /// produce no entry, and no ordering is applied. A null base query throws
        /// ArgumentException.
        /// </summary>
        public async Task<IList<Application.Models.AssetDateGroupCount>> GetAssetsGroupedByDate(int searchYear, string assetDateQuery, CancellationToken cancellationToken)
        {
            IList<Application.Models.AssetDateGroupCount> result;

            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();
            if (assets != null)
            {

                IQueryable<Application.Models.AssetDateGroupCount>? taskResults = null;

                switch (assetDateQuery)
                {
                    case "PurchaseDate":
                        taskResults = assets
                                .Where(x => x.PurchaseDate!.Value.Year == searchYear)
                                .GroupBy(x => new { x.PurchaseDate!.Value.Year, x.PurchaseDate!.Value.Month })
                                .Select(group => new Application.Models.AssetDateGroupCount
                                {
                                    dt = group.Key.Month.ToString() + "/" + group.Key.Year.ToString(),
                                    count = group.Count()
                                });
                        break;

                    case "DateLastUpdated":
                        taskResults = assets
                                                .Where(x => x.DateLastUpdated!.Value.Year == searchYear)
                                                .GroupBy(x => new { x.DateLastUpdated!.Value.Year, x.DateLastUpdated!.Value.Month })
                                                .Select(group => new Application.Models.AssetDateGroupCount
                                                {
                                                    dt = group.Key.Month.ToString() + "/" + group.Key.Year.ToString(),
                                                    count = group.Count()
                                                });
                        break;
                    case "EndOfLifeDate":
                        taskResults = assets
                                                .Where(x => x.EndOfLifeDate!.Value.Year == searchYear)
                                                .GroupBy(x => new { x.EndOfLifeDate!.Value.Year, x.EndOfLifeDate!.Value.Month })
                                                .Select(group => new Application.Models.AssetDateGroupCount
                                                {
                                                    dt = group.Key.Month.ToString() + "/" + group.Key.Year.ToString(),
                                                    count = group.Count()
                                                });
                        break;
                    //Date Created is the default
                    default:
                        taskResults = assets
                                                .Where(x => x.DateCreated!.Value.Year == searchYear)
                                                .GroupBy(x => new { x.DateCreated!.Value.Year, x.DateCreated!.Value.Month })
                                                .Select(group => new Application.Models.AssetDateGroupCount
                                                {
                                                    dt = group.Key.Month.ToString() + "/" + group.Key.Year.ToString(),
                                                    count = group.Count()
                                                });
                        break;
                }

                // The query is built in the switch and run once here; every case, default
                // included, assigns it.
                result = await (taskResults!.ToListAsync(cancellationToken));

            }
            else
                throw new ArgumentException("No assets for user");

            return result;
        }
        /// <summary>
        /// Matches on both parent id and module name, since a parent is identified by the pair.
        /// When the base query is null, that null is returned.
        /// </summary>
        public IQueryable<Atlas.Models.assets> GetAssetsByParent(int parentId, string parentModule)
        {
            IQueryable<Atlas.Models.assets>? assets = GetAssetsForUser();
            if (assets != null)
            {
                assets = assets.Where(x => x.ParentId == parentId && x.ParentModule == parentModule);
            }
            return assets;
        }

        /// <summary>
        /// Builds a list whose first entry is always a pseudo-component titled "System" with
        /// ComponentId 0, counting assets parented directly by the security plan. After it come the
        /// components linked to the plan through ComponentMappings, ordered by title. Each carries
        /// the number of AssetMappings rows naming it. The GroupJoin keeps components with no
        /// mapping rows and gives them a count of 0. Reads go straight to the repository, not
        /// through GetAssetsForUser.
        /// </summary>
        public async Task<List<object>> GetAssetsGroupedByComponent(int securityPlanId)
        {
            List<object> result = new();

            //get count of assets by parent id

            // Free Asset Count
            var assetCount = await _dataRepository.Read<Atlas.Models.assets>().CountAsync(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans");
            result.Add(new
            {
                ComponentTitle = "System",
                ComponentId = 0,
                AssetMappingCount = assetCount
            });

            var queryHasAssetsMappings = _dataRepository.Read<atlas.Models.ComponentMappings>().Where(x => x.SecurityPlanId == securityPlanId);
            // The component query runs only when at least one mapping exists; otherwise the list
            // holds just the System entry.
            var hasAssetsMappings = await queryHasAssetsMappings.AnyAsync();

            if (hasAssetsMappings)
            {
                // Join ? Group in EF Core
                var components = await queryHasAssetsMappings
                .Select(x => x.ComponentId)
                .ToListAsync();

                var assetMappings = await _dataRepository.Read<atlas.Models.Components>().Where(component => components.Contains(component.Id))
                    .GroupJoin(_dataRepository.Read<atlas.Models.AssetMappings>(),
                        component => component.Id,
                        assetMapping => assetMapping.ComponentId,
                        (component, assetMappingsGroup) => new { component, assetMappingsGroup })
                    .OrderBy(x => x.component.Title)
                    .Select(x => new
                    {
                        ComponentTitle = x.component.Title,
                        ComponentId = x.component.Id,
                        AssetMappingCount = x.assetMappingsGroup.Count()
                    })
                    .ToListAsync();
                // Copies each row into an object with the same three property names as the System
                // entry, so all entries share one shape.
                foreach (var result2 in assetMappings)
                {
                    result.Add(new
                    {
                        ComponentTitle = result2.ComponentTitle,
                        ComponentId = result2.ComponentId,
                        AssetMappingCount = result2.AssetMappingCount
                    });
                }

            }

            return result;
        }

        //checking Asset Mappings

        public async Task<IEnumerable<int>> GetAllAssetIdsBySecurityPlanQuery(int securityPlanId)
        {
            // Collects the ids of every asset tied to the security plan by any of five paths. The
            // five are combined into one database query, which runs only at ToListAsync. First,
            // assets parented directly by the plan. Second, assets parented by a component whose
            // SecurityPlansId is the plan. Third, assets named in AssetMappings for those
            // components. Fourth, assets parented by a component linked through ComponentMappings.
            // Fifth, assets named in AssetMappings for those linked components.
            var assetIdsByParent =  _dataRepository.Read<Atlas.Models.assets>()
             .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans")
             .Select(x => x.Id);

             var componentIdsBySSP = _dataRepository.Read<atlas.Models.Components>()
                .Where(x => x.SecurityPlansId == securityPlanId)
                .Select(x => x.Id);

                var assetIdsByComponentParent =  _dataRepository.Read<Atlas.Models.assets>()
                .Where(a => a.ParentModule == "components" && componentIdsBySSP.Contains(a.ParentId))
                .Select(x => x.Id);

                // These mapping ids feed the next query rather than the union directly, so only
                // ids still present in the assets table are collected.
                var assetIdsByMappingsByComponent =  _dataRepository.Read<atlas.Models.AssetMappings>()
                .Where(x => componentIdsBySSP.Contains((int)x.ComponentId))
                .Select(x => x.AssetId);

                var assetIdsByMappingsByComponentParent =  _dataRepository.Read<Atlas.Models.assets>()
                .Where(x => assetIdsByMappingsByComponent.Contains(x.Id))
                .Select(x => x.Id);

            // Components linked to the plan through ComponentMappings, as distinct from those that
            // carry the plan's id in SecurityPlansId above.
            var componentMappingsBySSPQuery =  _dataRepository.Read<atlas.Models.ComponentMappings>()
                .Where(x => x.SecurityPlanId == securityPlanId)
                .Select(x => x.ComponentId);

                var assetsByComponentParentMappings =  _dataRepository.Read<Atlas.Models.assets>()
                .Where(x => x.ParentModule == "components" && componentMappingsBySSPQuery.Contains(x.ParentId))
                .Select(x => x.Id);

                var assetsMappingToComponentMapping =  _dataRepository.Read<atlas.Models.AssetMappings>()
                .Where(x => componentMappingsBySSPQuery.Contains((int)x.ComponentId))
                .Select(x => x.AssetId);

                var AssetsMappintToComponentMappingParent =  _dataRepository.Read<Atlas.Models.assets>()
                .Where(x => assetsMappingToComponentMapping.Contains(x.Id))
                .Select(x => x.Id);

            //aggregate all the assetIds
            var query = assetIdsByParent
                .Union(assetIdsByComponentParent)
                .Union(assetIdsByMappingsByComponentParent)
                .Union(assetsByComponentParentMappings)
                .Union(AssetsMappintToComponentMappingParent);


            // Union removes duplicates, so an asset reached by several paths appears once. No
            // ordering is applied to the ids.
            return await query.ToListAsync();
        }        
        /// <summary>
        /// Blocks on the async id query with GetAwaiter().GetResult(), so the ids are in memory
        /// before the returned query is built; the query then filters assets by that list. It
        /// starts from the repository rather than GetAssetsForUser, so related entities are not
        /// included.
        /// </summary>
        public IQueryable<Atlas.Models.assets> GetAllAssetsBySecurityPlanQuery(int securityPlanId)
        {

            var assetIds = GetAllAssetIdsBySecurityPlanQuery(securityPlanId).GetAwaiter().GetResult();
            return _dataRepository.Read<Atlas.Models.assets>()
                 .Where(x => assetIds.Contains(x.Id));
            
        }

        /// <summary>
        /// Runs the query from GetAllAssetsBySecurityPlanQuery. The token applies only to this
        /// final load, not to the id lookup that call triggers.
        /// </summary>
        public async Task<List<Atlas.Models.assets>> GetAssetsBySSP(int securityPlanId, CancellationToken cancellationToken = default)
        {
            var query = GetAllAssetsBySecurityPlanQuery(securityPlanId);
            return await query.ToListAsync(cancellationToken);
        }


        #endregion

        #region Helpers
        /// <summary>
        /// Collects every failing rule into one string instead of stopping at the first, so all
        /// problems are reported together. An empty string means valid, and every caller tests for
        /// exactly that. The parent check's text comes first. A name of 450 characters passes and
        /// one of 451 fails. An end-of-life date equal to the purchase date passes; only a strictly
        /// earlier end date fails, and the check is skipped when either date is missing.
        /// </summary>
        protected string ValidateAsset(Application.Models.AssetBaseModel asset)
        {
            var sbError = new StringBuilder();

            sbError.Append(_validatorService.ValidateParent(asset.ParentId, asset.ParentModule));
            // Name must be between 1 and 450 characters
            if (string.IsNullOrWhiteSpace(asset.Name))
                sbError.Append("Asset name is required.\n");
            else if (asset.Name.Length >= 451)
                sbError.Append("Asset Name must be less than 450 characters.\n");
            if (string.IsNullOrWhiteSpace(asset.AssetOwnerId))
                sbError.Append("Asset Owner is required.\n");
            if (string.IsNullOrWhiteSpace(asset.AssetCategory))
                sbError.Append("Asset Category is required.\n");
            if (string.IsNullOrWhiteSpace(asset.AssetType))
                sbError.Append("Asset Type is required.\n");
            if (string.IsNullOrWhiteSpace(asset.Status))
                sbError.Append("Asset Status is required.\n");
            if(asset.EndOfLifeDate!= null && asset.PurchaseDate!= null && asset.EndOfLifeDate < asset.PurchaseDate)
                sbError.Append("The end of life date must be after the purchase date.\n");

            return sbError.ToString();

        }

        /// <summary>
        /// Unlike BatchUpdate, this method does not reject an empty list. Every model is validated
        /// and built before the single save, so the first invalid one throws from inside the
        /// transaction delegate with nothing saved. The returned list holds the entities built
        /// here, not the re-read ones; the re-read list with navigations feeds only the snapshots.
        /// </summary>
        public async Task<IList<Atlas.Models.assets>> BatchCreate(List<Application.Models.AssetCreateModel> assets, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(assets, nameof(assets));
            var returnedAssets = new List<Atlas.Models.assets>();
            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                foreach (var asset in assets)
                {
                    var validateAssetResult = ValidateAsset(asset);
                    if (validateAssetResult != string.Empty)
                        throw new ValidationException(message: validateAssetResult);
                    var newAssetObj = CreateAssetFromModel(asset);
                    returnedAssets.Add(newAssetObj);
                }

                await _dataRepository.AddOrUpdate<assets>(returnedAssets, cancellationToken);
                var assetIds = returnedAssets.Select(x => x.Id).ToList();
                // The caller's token is not passed to the audit call; CancellationToken.None is
                // used instead.
                await _historyService.BatchCreateAuditLogs("assets", assetIds, HistoryEventType.Create.ToString(), CancellationToken.None);

                var updatedAssets = GetAssetsForUser()?
                    .Where(x => assetIds.Contains(x.Id))
                    .ToList();

                var allResult = _mapper.Map<List<ResponseModels.AssetResponseModel>>(updatedAssets);
                atlas.Services.TimeTravelService _timetraveller = new(_dataRepository.GetDbContext(), _requestContext);

                await _timetraveller.BatchCreate<Atlas.Models.assets, ResponseModels.AssetResponseModel>(allResult, _requestContext.TenantId, cancellationToken);
            });
            return returnedAssets;
        }
        /// <summary>
        /// The row to change is chosen by updateAsset.Id, both for loading and for the read-back.
        /// Steps run in this order: UpdateAssetFromModel loads the row, validates and copies
        /// fields; then come the save, an Update audit row, a re-read with navigations and the JSON
        /// snapshot. The returned asset is the re-read one.
        /// </summary>
        public async Task<Atlas.Models.assets> UpdateAsset(int assetId, Application.Models.AssetUpdateModel updateAsset, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(updateAsset, nameof(updateAsset));

            Atlas.Models.assets assetFromDb = await UpdateAssetFromModel(updateAsset, cancellationToken);
                
            await _dataRepository.AddOrUpdate(assetFromDb, cancellationToken);
            await _historyService.CreateAuditLog("assets", assetFromDb.Id, HistoryEventType.Update.ToString(), cancellationToken);
            assetFromDb = await GetAssetByID(updateAsset.Id, cancellationToken);
            var atlasModel = _mapper.Map<ResponseModels.AssetResponseModel>(assetFromDb);
            var userId = _requestContext.UserId;
            atlas.Services.TimeTravelService _timetraveller = new (_dataRepository.GetDbContext());
            await _timetraveller.CreateLinkAsync(userId, atlasModel.Id, "assets", JsonConvert.SerializeObject(atlasModel), _requestContext.TenantId, cancellationToken);
            return assetFromDb;

        }

        /// <summary>
        /// Loads the stored row for update and throws InvalidOperationException when it is missing.
        /// This check runs before validation, so a missing id is reported even when the model is
        /// also invalid. Each copied field is overwritten with the model's value, null included, so
        /// a partial model clears the fields it leaves out. Tenant, parent, creator, creation date
        /// and UUID are not assigned here. Nothing is saved; callers persist the returned entity.
        /// </summary>
        private async Task<Atlas.Models.assets> UpdateAssetFromModel(Application.Models.AssetUpdateModel updatedAsset, CancellationToken cancellationToken)
        {
            Atlas.Models.assets? assetFromDb = await _dataRepository.ReadRecordForUpdate<Atlas.Models.assets>(updatedAsset.Id, cancellationToken: cancellationToken);

            if (assetFromDb == null)
            {
                _logger.LogWarning("AssetService.Update: Asset #{id} not found", updatedAsset.Id);
                throw new InvalidOperationException($"Asset #{updatedAsset.Id} not found");
            }

            string validateAssetResult = ValidateAsset(updatedAsset);
            if (validateAssetResult != string.Empty)
            {
                throw new ValidationException(message: validateAssetResult);
            }
            var userId = _requestContext.UserId;

            // Stamped with UTC time and the request's user id before the field copy.
            assetFromDb.DateLastUpdated = DateTime.UtcNow;
            assetFromDb.LastUpdatedById = userId;

            assetFromDb.Name = updatedAsset.Name;
            assetFromDb.OtherTrackingNumber = updatedAsset.OtherTrackingNumber;
            assetFromDb.SerialNumber = updatedAsset.SerialNumber;
            assetFromDb.IPAddress = updatedAsset.IPAddress;
            assetFromDb.IPv6Address = updatedAsset.IPv6Address;
            assetFromDb.DiagramLevel = updatedAsset.DiagramLevel;
            assetFromDb.Location = updatedAsset.Location;
            assetFromDb.MACAddress = updatedAsset.MACAddress;
            assetFromDb.Manufacturer = updatedAsset.Manufacturer;
            assetFromDb.Model = updatedAsset.Model;
            assetFromDb.AssetOwnerId = updatedAsset.AssetOwnerId;
            assetFromDb.SystemAdministratorId = updatedAsset.SystemAdministratorId;
            assetFromDb.OperatingSystem = updatedAsset.OperatingSystem;
            assetFromDb.OSVersion = updatedAsset.OSVersion;
            assetFromDb.AssetType = updatedAsset.AssetType;
            assetFromDb.ManagementType = updatedAsset.ManagementType;
            assetFromDb.FirmwareVersion = updatedAsset.FirmwareVersion;
            assetFromDb.Purpose = updatedAsset.Purpose;
            assetFromDb.CPU = updatedAsset.CPU;
            assetFromDb.RAM = updatedAsset.RAM;
            assetFromDb.DiskStorage = updatedAsset.DiskStorage;
            assetFromDb.Description = updatedAsset.Description;
            assetFromDb.EndOfLifeDate = updatedAsset.EndOfLifeDate;
            assetFromDb.PurchaseDate = updatedAsset.PurchaseDate;
            assetFromDb.Status = updatedAsset.Status;
            assetFromDb.QualysId = updatedAsset.QualysId;
            assetFromDb.SicuraId = updatedAsset.SicuraId;
            assetFromDb.TenableId = updatedAsset.TenableId;
            assetFromDb.WizId = updatedAsset.WizId;
            assetFromDb.WizInfo = updatedAsset.WizInfo;
            assetFromDb.Notes = updatedAsset.Notes;
            assetFromDb.SoftwareVendor = updatedAsset.SoftwareVendor;
            assetFromDb.SoftwareName = updatedAsset.SoftwareName;
            assetFromDb.SoftwareAcronym = updatedAsset.SoftwareAcronym;
            assetFromDb.SoftwareVersion = updatedAsset.SoftwareVersion;
            assetFromDb.SoftwareFunction = updatedAsset.SoftwareFunction;
            assetFromDb.PatchLevel = updatedAsset.PatchLevel;
            assetFromDb.CPE = updatedAsset.CPE;
            assetFromDb.DADMSId = updatedAsset.DADMSId;
            assetFromDb.ApprovalStatus = updatedAsset.ApprovalStatus;
            assetFromDb.NetworkApproval = updatedAsset.NetworkApproval;
            assetFromDb.LastDateAllowed = updatedAsset.LastDateAllowed;
            assetFromDb.bFamAccepted = updatedAsset.bFamAccepted;
            assetFromDb.bExternallyAuthorized = updatedAsset.bExternallyAuthorized;
            assetFromDb.AssetCategory = updatedAsset.AssetCategory;
            assetFromDb.bVirtual = updatedAsset.bVirtual;
            assetFromDb.bPublicFacing = updatedAsset.bPublicFacing;
            assetFromDb.bAuthenticatedScan = updatedAsset.bAuthenticatedScan;
            assetFromDb.bLatestScan = updatedAsset.bLatestScan;
            assetFromDb.bIAEnabled = updatedAsset.bIAEnabled;
            assetFromDb.ProcessStatus = updatedAsset.ProcessStatus;
            assetFromDb.NetBIOS = updatedAsset.NetBIOS;
            assetFromDb.BaselineConfiguration = updatedAsset.BaselineConfiguration;
            assetFromDb.FQDN = updatedAsset.FQDN;
            assetFromDb.URI = updatedAsset.URI;
            assetFromDb.AssetTagNumber = updatedAsset.AssetTagNumber;
            assetFromDb.VLANId = updatedAsset.VLANId;
            assetFromDb.FacilityId = updatedAsset.FacilityId;
            assetFromDb.OrgId = updatedAsset.OrgId;
            //cmmc
            assetFromDb.CMMCAssetType = updatedAsset.CMMCAssetType;
            assetFromDb.AwsIdentifier = updatedAsset.AwsIdentifier;
            assetFromDb.AzureIdentifier = updatedAsset.AzureIdentifier;
            assetFromDb.GoogleIdentifier = updatedAsset.GoogleIdentifier;
            assetFromDb.OtherCloudIdentifier = updatedAsset.OtherCloudIdentifier;
            assetFromDb.ScanningTool = updatedAsset.ScanningTool;
            assetFromDb.bScanInfrastructure = updatedAsset.bScanInfrastructure;
            assetFromDb.bScanWeb = updatedAsset.bScanWeb;
            assetFromDb.bScanDatabase = updatedAsset.bScanDatabase;
            assetFromDb.EmassId = updatedAsset.EmassId;


            return assetFromDb;

        }

        #endregion

        /// <summary>
        /// Builds an unsaved entity; no Id is set, so the key comes from the save. The tenant id
        /// and both audit user ids come from the request context. DateCreated and DateLastUpdated
        /// are each set to UTC now. UUID keeps the caller's value unless it is null or empty, in
        /// which case a new GUID string is generated. All other fields are copied from the model as
        /// given.
        /// </summary>
        private Atlas.Models.assets CreateAssetFromModel(Application.Models.AssetCreateModel assetToCreate)
        {
            int tenantId = _requestContext.TenantId;
            string userId = _requestContext.UserId;

            var newAssetObj = new Atlas.Models.assets()
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = userId,
                LastUpdatedById = userId,
                UUID = !string.IsNullOrEmpty(assetToCreate.UUID) ? assetToCreate.UUID : Guid.NewGuid().ToString(),
                ParentId = assetToCreate.ParentId,
                ParentModule = assetToCreate.ParentModule,
                Name = assetToCreate.Name,
                OtherTrackingNumber = assetToCreate.OtherTrackingNumber,
                SerialNumber = assetToCreate.SerialNumber,
                IPAddress = assetToCreate.IPAddress,
                IPv6Address = assetToCreate.IPv6Address,
                DiagramLevel = assetToCreate.DiagramLevel,
                Location = assetToCreate.Location,
                MACAddress = assetToCreate.MACAddress,
                Manufacturer = assetToCreate.Manufacturer,
                Model = assetToCreate.Model,
                AssetOwnerId = assetToCreate.AssetOwnerId,
                SystemAdministratorId = assetToCreate.SystemAdministratorId,
                OperatingSystem = assetToCreate.OperatingSystem,
                OSVersion = assetToCreate.OSVersion,
                AssetType = assetToCreate.AssetType,
                ManagementType = assetToCreate.ManagementType,
                FirmwareVersion = assetToCreate.FirmwareVersion,
                Purpose = assetToCreate.Purpose,
                CPU = assetToCreate.CPU,
                RAM = assetToCreate.RAM,
                DiskStorage = assetToCreate.DiskStorage,
                Description = assetToCreate.Description,
                EndOfLifeDate = assetToCreate.EndOfLifeDate,
                PurchaseDate = assetToCreate.PurchaseDate,
                Status = assetToCreate.Status,
                TenableId = assetToCreate.TenableId,
                QualysId = assetToCreate.QualysId,
                SicuraId = assetToCreate.SicuraId,
                WizId = assetToCreate.WizId,
                WizInfo = assetToCreate.WizInfo,
                Notes = assetToCreate.Notes,
                DADMSId = assetToCreate.DADMSId,
                SoftwareVendor = assetToCreate.SoftwareVendor,
                SoftwareName = assetToCreate.SoftwareName,
                SoftwareAcronym = assetToCreate.SoftwareAcronym,
                SoftwareVersion = assetToCreate.SoftwareVersion,
                SoftwareFunction = assetToCreate.SoftwareFunction,
                PatchLevel = assetToCreate.PatchLevel,
                AssetCategory = assetToCreate.AssetCategory,
                bVirtual = assetToCreate.bVirtual,
                bPublicFacing = assetToCreate.bPublicFacing,
                bAuthenticatedScan = assetToCreate.bAuthenticatedScan,
                bLatestScan = assetToCreate.bLatestScan,
                bIAEnabled = assetToCreate.bIAEnabled,
                ProcessStatus = assetToCreate.ProcessStatus,
                CPE = assetToCreate.CPE,
                ApprovalStatus = assetToCreate.ApprovalStatus,
                NetworkApproval = assetToCreate.NetworkApproval,
                LastDateAllowed = assetToCreate.LastDateAllowed,
                bFamAccepted = assetToCreate.bFamAccepted,
                bExternallyAuthorized = assetToCreate.bExternallyAuthorized,
                NetBIOS = assetToCreate.NetBIOS,
                BaselineConfiguration = assetToCreate.BaselineConfiguration,
                FQDN = assetToCreate.FQDN,
                URI = assetToCreate.URI,
                AssetTagNumber = assetToCreate.AssetTagNumber,
                VLANId = assetToCreate.VLANId,
                FacilityId = assetToCreate.FacilityId,
                OrgId = assetToCreate.OrgId,
                CMMCAssetType = assetToCreate.CMMCAssetType,
                AwsIdentifier = assetToCreate.AwsIdentifier,
                AzureIdentifier = assetToCreate.AzureIdentifier,
                GoogleIdentifier = assetToCreate.GoogleIdentifier,
                OtherCloudIdentifier = assetToCreate.OtherCloudIdentifier,
                ScanningTool = assetToCreate.ScanningTool,
                bScanInfrastructure = assetToCreate.bScanInfrastructure,
                bScanWeb = assetToCreate.bScanWeb,
                bScanDatabase = assetToCreate.bScanDatabase,
                EmassId = assetToCreate.EmassId
            };
            return newAssetObj;
        }
  
    }
}
