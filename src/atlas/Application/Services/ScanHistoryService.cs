/*
 * Reads and writes scan history records for the current tenant. Reads collect the assets under a
 * parent record, then return the scan histories attached to those assets, mapped to view models.
 * For a security plan, assets of its components are added as well. Batch creation turns each
 * incoming model into an entity with tenant and audit fields taken from the request context, then
 * saves them all together.
 */
using atlas.ViewModels;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System.Linq;
namespace Atlas.Application.Services
{
    public class ScanHistoryService : IScanHistoryService
    {
        private readonly IUserService _userService;
        /// <summary>
        /// Writes go straight through this context, while reads use the repository.
        /// </summary>
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Captured once in the constructor; every call reads tenant and user ids from it.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;

        public ScanHistoryService(
            IUserService userService,
            IAtlasDataRepository dataRepository,
            ATLASDbContext dbContext,
            RequestContextAccessor requestContextAccessor,
            IMapper mapper)
        {
            _userService = userService;
            _dataRepository = dataRepository;
            _atlasDbContext = dbContext;
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
        }

        public async Task<IEnumerable<ScanHistoryViewModel>> GetAllByParentRecursive(int parentId, string parentModule, DateTime? filterDate)
        {
            var tenantId = _requestContext.TenantId;

            // Every query in this method is limited to the request's tenant.
            var assetList = await _dataRepository.Read<assets>().Where(x => x.TenantsId == tenantId && x.ParentId == parentId && x.ParentModule == parentModule).ToListAsync();

            // Only one extra level is followed: components whose SecurityPlansId matches the plan,
            // and assets whose parent is one of those components.
            if (parentModule == "securityplans")
            {
                var components = await _dataRepository.Read<Components>().Where(x => x.TenantsId == tenantId && x.SecurityPlansId == parentId).ToListAsync();
                var componentIds = components.Select(c => c.Id).ToList();
                var componentAssets = await _dataRepository.Read<assets>().Where(x => x.TenantsId == tenantId && componentIds.Contains(x.ParentId) && x.ParentModule == "components").ToListAsync();
                assetList.AddRange(componentAssets);
            }

            var assetIds = assetList.Select(a => a.Id).ToList();

            // Only scan histories whose parent is an asset are matched.
            var result = await _dataRepository.Read<ScanHistory>().Where(x => x.TenantsId == tenantId && x.ParentModule == "assets" && assetIds.Contains(x.ParentId)).ToListAsync();

            // The date filter is applied in memory after all matching rows are loaded; a scan
            // dated exactly at filterDate is kept.
            if (filterDate.HasValue)
            {
                result = result.Where(x => x.ScanDate >= filterDate).ToList();
            }

            return _mapper.Map<IEnumerable<ScanHistoryViewModel>>(result);
        }

        public async Task BatchCreate(string username, ScanHistoryCreateModel[] newScanHistories)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username cannot be null or empty");
            }

            if (newScanHistories == null)
            {
                throw new ArgumentNullException(nameof(newScanHistories));
            }

            // Checks run in order, so a missing username is reported before a null or empty array.
            if (newScanHistories.Length == 0)
            {
                throw new ArgumentException("newScanHistories cannot be empty");
            }

            // The tenant is always the request's tenant, not a value from the model.
            foreach (var model in newScanHistories)
            {
                var scanHistory = new ScanHistory()
                {
                    ScanningTool = model.ScanningTool,
                    SicuraId = model.SicuraId,
                    TenableId = model.TenableId,
                    ScanDate = model.ScanDate,
                    ScannedIPs = model.ScannedIPs,
                    Checks = model.Checks,
                    vInfo = model.vInfo,
                    vLow = model.vLow,
                    vMedium = model.vMedium,
                    vHigh = model.vHigh,
                    vCritical = model.vCritical,
                    ParentId = model.ParentId,
                    ParentModule = model.ParentModule,
                    TenantsId = _requestContext.TenantId,
                };

                // A null or empty UUID is replaced with a new GUID string; otherwise the caller's
                // value is kept as given.
                if (String.IsNullOrEmpty(model.UUID))
                { scanHistory.UUID = Guid.NewGuid().ToString(); }
                else
                { scanHistory.UUID = model.UUID; }


                scanHistory.CreatedById = _requestContext.UserId;
                scanHistory.LastUpdatedById = _requestContext.UserId;
                scanHistory.DateCreated = DateTime.UtcNow;
                scanHistory.DateLastUpdated = DateTime.UtcNow;

                // Entities are only tracked here; nothing reaches the database until the save
                // below.
                _atlasDbContext.ScanHistory.Add(scanHistory);
            }

            // One SaveChangesAsync call writes every entity added in the loop.
            await _atlasDbContext.SaveChangesAsync();
        }
    }
}
