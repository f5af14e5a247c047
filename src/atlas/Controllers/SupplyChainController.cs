/*
 * Serves the supply chain HTTP API: tenant-scoped reads of contract records, chart aggregates, a
 * paged status board, a lookup by custom JSON field, and creation of new records. Reads start from
 * the queryable that the RBAC service returns for the signed-in user name, and most actions then
 * narrow it to the tenant id looked up from that same name. Chart actions that take a grouping
 * name from the request check it with IsPropertyPath before passing it to Dynamic LINQ. Create
 * validates the model and saves the entity, then writes an audit entry and a time-travel link,
 * both of which use the id the save assigned.
 */
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Dynamic;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/supplychain")]
    public partial class SupplyChainController : Controller
    {
        /// <summary>
        /// Used directly only by Create, to insert the new row and to build the TimeTravelService;
        /// every read goes through _rbacService instead.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILogger<SupplyChainController> _logger;
        /// <summary>
        /// FindByUser&lt;SupplyChain&gt; on this service gives the starting IQueryable for every
        /// read action here, so any per-user narrowing it applies is inherited by all of them.
        /// </summary>
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;
        private readonly IHistoryService _historyService;
        /// <summary>
        /// Filter hands its whole search to this service rather than building a query here.
        /// </summary>
        private readonly ISupplyChainService _supplyChainService;

        /// <summary>
        /// All collaborators come from dependency injection and are stored unchanged; the
        /// controller holds no other state between requests.
        /// </summary>
        public SupplyChainController(
            ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            ILogger<SupplyChainController> logger,
            IRbacService rbacService,
            IValidatorService validatorService,
            IHistoryService historyService,
            ISupplyChainService supplyChainService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _supplyChainService = supplyChainService;
        }
        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("/api/supplychain/getList")]
        public async Task<IEnumerable<object>> GetList()
        {
            // No AsNoTracking here, unlike the other reads, so the returned entities are tracked
            // by the context for the rest of the request.
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            return await db.Where(x => x.TenantsId == tenantId).ToArrayAsync();
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("/api/supplychain/getCount")]
        public async Task<int> GetCount()
        {
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // Counts in the database through CountAsync, so no rows are loaded; the filter is the
            // same as GetList's, so the two results agree.
            return await db.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("/api/supplychain/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<SupplyChainViewModel>>> GetAllByParent(int intParentId, string strModule)
        {
            // The user name drives both the RBAC query and the tenant lookup, so both scopes apply
            // to the rows returned.
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);

            List<SupplyChain> list;
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // The five Includes load the navigations the mapper needs for SupplyChainViewModel. A
            // record matches only if parent id, parent module text and tenant all match exactly.
            // Results are ordered by Title.
            list = await db.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.ContractOwner)
                    .Include(x => x.Facility).Include(x => x.Org).Where(t => t.ParentId == intParentId && t.ParentModule == strModule && t.TenantsId == tenantId).OrderBy(s => s.Title).ToListAsync();

            // Both branches return 200 OK. With no matches the caller gets an empty JSON array
            // rather than a 404 or null.
            if (list.Count > 0)
            {
                var result = _mapper.Map<List<SupplyChainViewModel>>(list);
                return Ok(result);
            }
            else
            {
                return Ok(new List<SupplyChainViewModel>());
            }
        }

        [HttpPost]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("graph")]
        public async Task<dynamic> Graph([FromBody] SearchModel s)
        {
            // GroupBy arrives as free text and is spliced into a Dynamic LINQ expression below.
            // Rejecting anything that is not a real, non-secret property path keeps the grouping
            // limited to SupplyChain's own data.
            if (!IsPropertyPath(typeof(SupplyChain), s.GroupBy))
            {
                return BadRequest();
            }
            
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);

            IQueryable<SupplyChain> issues;
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // The navigation Includes allow GroupBy paths such as a Facility or Org property to
            // resolve.
            issues = db.AsNoTracking().Include(x => x.ContractOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId).AsQueryable();

            // The base query is applied first, then the generic filters, both driven by the same
            // SearchModel.
            issues = QueryHelper.SupplyChainBaseQuery(issues, s);

            issues = QueryHelper.FilterQuery(issues, s);
            // Groups by the validated path and returns objects with Name (the group key) and
            // Count. Sorting by Name before Take(10) returns the first ten groups in name order,
            // not the ten largest groups.
            var data = await issues.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            
            return data;
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("graphContractAmount/{year}")]
        public async Task<dynamic> GraphContractAmount(int year)
        {
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // m runs from 1 to 12, one database query per month.
            var m = 1;
            var data = new List<object>();
            while (m<=12)
            {
                var startDate = new DateTime(year, m, 1, 0, 0, 0, 0);
                // Subtracting one millisecond from the next month's start gives an inclusive end.
                // For m = 2 the window runs from midnight on the first of February to one
                // millisecond before the first of March, whatever the month length.
                var endDate = startDate.AddMonths(1).AddMilliseconds(-1);
                // A contract counts toward a month if its start or its end falls inside the
                // window. If both fall in the same month it is summed once; if they fall in
                // different months its full ContractValue is added to both months. Months in
                // between get nothing.
                decimal cv = await db.AsNoTracking().Where(x => 
                    (x.StartDate.Value.CompareTo(startDate)>=0 && x.StartDate.Value.CompareTo(endDate)<=0) ||
                    (x.EndDate.Value.CompareTo(startDate)>= 0 && x.EndDate.Value.CompareTo(endDate)<=0))
                    .SumAsync(x => x.ContractValue
                    );
                // The label uses the "MMM yyyy" format, so month names follow the server's current
                // culture.
                data.Add(new { Month = new DateTime(year, m, 1, 0, 0, 0, 0).ToString("MMM yyyy"), ContractAmount = cv });
                m++;
            }
        
            

            return data;
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("graphStatusByMonth/{year}")]
        public async Task<dynamic> GraphStatusByMonth(int year)
        {
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // Pre-filters to records that start or end in the requested year. The monthly counts
            // below then run against this query, so each count is one more database round trip.
            IQueryable<SupplyChain> issues = db.AsNoTracking().Where(x => x.TenantsId == tenantId && (x.StartDate.Value.Year == year || x.EndDate.Value.Year == year)).AsQueryable();

            var data = new List<object>();
            // sd starts on January 1 and moves forward one month per pass. It passes ed after
            // December, so the loop always runs exactly twelve times.
            var sd = new DateTime(year, 1, 1);
            var ed = new DateTime(year, 12, 31, 23, 59, 59);
            while (sd <= ed)
            {
                string period = $"{new DateTime(sd.Year, sd.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                // Count is synchronous, so each of the 24 counts (two per month) blocks the
                // request thread while its query runs.
                var created = issues.Count(x => x.StartDate.Value.Month == sd.Month && x.StartDate.Value.Year == sd.Year);
                // Completed is based only on EndDate falling in the month, not on Status.
                var Completed = issues.Count(x => x.EndDate.Value.Month == sd.Month && x.EndDate.Value.Year == sd.Year);
                data.Add(new { Period = period, Created = created, Completed = Completed });
                sd = sd.AddMonths(1);
            }

            return data;
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<dynamic> GraphByDate(string strGroupBy, int year)
        {
            // Same path check as Graph, because strGroupBy comes straight from the route and is
            // used as a Dynamic LINQ expression.
            if (!IsPropertyPath(typeof(SupplyChain), strGroupBy))
            {
                return BadRequest();
            }
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);

            IQueryable<SupplyChain> issues;
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // Only records whose EndDate is in the given year are grouped. No SearchModel filters
            // apply here.
            issues = db.AsNoTracking().Include(x => x.ContractOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId && x.EndDate.Value.Year == year).AsQueryable();
            
            // Returns Name/Count pairs like Graph: at most ten groups, taken in key order.
            var data = await issues.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            
            return data;
        }

        [HttpPost]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("filterSupplyChain")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {   
            // No request cancellation token is passed, so the service query keeps running even if
            // the client disconnects.
            var result = await _supplyChainService.Filter(s, CancellationToken.None);
            return result;
        }
        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("/api/supplychain/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<SupplyChainViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            var db = _rbacService.FindByUser<SupplyChain>(this.User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // Every record for the tenant is loaded into memory, because the custom fields live in
            // the AdditionalData JSON text and are filtered in C#.
            var result = await db.AsNoTracking().Where(x => x.TenantsId == tenantId).ToListAsync();

            if(result!=null && result.Count()>0)
            {
                // A cheap substring test on the raw text discards rows that cannot match. It can
                // still keep false positives, for example when the name and value appear in
                // unrelated places, so each survivor is parsed below.
                var filtered = result.Where(x => !string.IsNullOrEmpty(x.AdditionalData) && x.AdditionalData.Contains(strFieldName) && x.AdditionalData.Contains(strValue)).ToList();
                
                if(filtered!=null && filtered.Count() > 0)
                {
                    
                    foreach (var f in filtered) 
                    {
                        if (!string.IsNullOrEmpty(f.AdditionalData))
                        {
                            // JObject.Parse throws if a surviving AdditionalData string is not a
                            // JSON object, and the exception ends the request.
                            var jsonData = JObject.Parse(f.AdditionalData);
                            if (jsonData != null)
                            {
                                // Only a top-level key with exactly this name and casing is
                                // checked; nested properties are not searched.
                                if (jsonData.ContainsKey(strFieldName))
                                {
                                    var strCurValue = Convert.ToString(jsonData[strFieldName]);
                                    if (!string.IsNullOrEmpty(strCurValue))
                                    {
                                        // Compares the token's string form ordinally and
                                        // case-sensitively. For a JSON string this is the raw text
                                        // without quotes.
                                        if (strCurValue == strValue)
                                        {
                                            // Returns as soon as the first matching record is
                                            // found, so the list never holds more than one item
                                            // even if several records match.
                                            return _mapper.Map<List<SupplyChainViewModel>>(new List<SupplyChain>() { f });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Any failure to match, including an empty tenant, produces an empty list rather than
            // an error.
            return _mapper.Map<List<SupplyChainViewModel>>(new List<SupplyChain>());
        }

        /// <summary>
        /// Walks a dotted path one property at a time. For "Facility.Title" it finds Facility on
        /// SupplyChain, then Title on that property's type. Lookup is case-insensitive over public
        /// instance properties. Any missing segment, any segment flagged by QueryHelper.IsSecret,
        /// or an empty segment from input like "a..b" makes the whole path invalid.
        /// </summary>
        private static bool IsPropertyPath(Type type, string path)
        {
            // Null, empty or whitespace paths are rejected before splitting.
            if (string.IsNullOrWhiteSpace(path)) return false;
            foreach (var part in path.Split('.'))
            {
                var prop = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null || QueryHelper.IsSecret(prop)) return false;
                // The next segment is looked up on this property's declared type, so collection
                // properties resolve against the collection type, not its elements.
                type = prop.PropertyType;
            }
            return true;
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("statusboard/{strSearch}/{strStatus}/{strType}/{strOwner}/{facilityId}/{intPage}/{intPageSize}")]
        public async Task<ListView<object>> StatusBoard([FromServices] IRbacService rbacService, string strSearch, string strStatus, string strType, string strOwner, int facilityId, int intPage, int intPageSize)
        {

            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // Each optional filter below is added only when its argument is set. They combine with
            // AND, with facilityId ignored unless it is positive.
            IQueryable<SupplyChain> issues = rbacService.FindByUser<SupplyChain>(this.User.Identity.Name).Where(x => x.TenantsId == tenantId);
            if (!string.IsNullOrEmpty(strSearch))
            {
                // Search matches a substring of Title or ContractNumber.
                issues = issues.Where(x => x.Title.Contains(strSearch)
                || x.ContractNumber.Contains(strSearch)
                );
            }

            if (facilityId > 0)
            {
                issues = issues.Where(x => x.FacilityId == facilityId);
            }

            if (!string.IsNullOrEmpty(strStatus))
            {
                issues = issues.Where(x => x.Status == strStatus);
            }

            if (!string.IsNullOrEmpty(strType))
            {
                issues = issues.Where(x => x.ContractType == strType);
            }

            if (!string.IsNullOrEmpty(strOwner))
            {
                issues = issues.Where(x => x.ContractOwnerId == strOwner);
            }

            // The total is counted after all filters and before paging, so TotalItems reflects the
            // whole filtered set.
            var totalCount = await issues.CountAsync();

            var data = new List<SupplyChain>();

            // Paging is applied only when the filtered total exceeds one page. Otherwise every row
            // is returned whatever intPage says.
            if (totalCount > intPageSize)
            {
                var paginationFilter = new PaginationModel
                {
                    Page = Convert.ToInt32(intPage),
                    PageSize = Convert.ToInt32(intPageSize)
                };
                // Projecting to an anonymous type with Lat/Long pairs loads only those two
                // coordinate columns, and the result is then rebuilt as a SupplyChain holding just
                // the listed fields. Skip uses (page − 1) × pageSize; with page 2 and size 10 it
                // skips 10 and takes 10. No OrderBy is applied before Skip, so the page boundaries
                // depend on the database's row order.
                data = (await issues
                 .Include(x => x.PrimaryFacilityLocation)
                 .Include(x => x.CreatedBy)
                 .Include(x => x.LastUpdatedBy)
                 .Include(x => x.ContractOwner)
                 .Select(x => new { SupplyChain = x, GeoCoordinates = x.GeoCoordinates.Select(x => new { x.Lat, x.Long }) }).Skip((paginationFilter.Page - 1) * paginationFilter.PageSize).Take(paginationFilter.PageSize)
                 .ToListAsync()).Select(f => new SupplyChain()
                 {
                     Id = f.SupplyChain.Id,
                     Title = f.SupplyChain.Title,
                     StrategicTier = f.SupplyChain.StrategicTier,
                     ContractNumber = f.SupplyChain.ContractNumber,
                     ContractType = f.SupplyChain.ContractType,
                     ContractOwner = f.SupplyChain.ContractOwner,
                     ContractValue = f.SupplyChain.ContractValue,
                     FundedAmount = f.SupplyChain.FundedAmount,
                     ActualCosts = f.SupplyChain.ActualCosts,
                     StartDate = f.SupplyChain.StartDate,
                     EndDate = f.SupplyChain.EndDate,
                     Status = f.SupplyChain.Status,
                     PrimaryFacilityLocation = f.SupplyChain.PrimaryFacilityLocation,
                     GeoCoordinates = f.GeoCoordinates.Select(x => new GeoCoordinates { Lat = x.Lat, Long = x.Long }).ToList()
                 }).ToList();

            }
            else
            {
                // Same projection as the paged branch but without Skip/Take, used when everything
                // fits on one page.
                data = (await issues
                 .Include(x => x.PrimaryFacilityLocation)
                 .Include(x => x.CreatedBy)
                 .Include(x => x.LastUpdatedBy)
                 .Include(x => x.ContractOwner)
                 .Select(x => new { SupplyChain = x, GeoCoordinates = x.GeoCoordinates.Select(x => new { x.Lat, x.Long }) })
                 .ToListAsync()).Select(f => new SupplyChain()
                 {
                     Id = f.SupplyChain.Id,
                     Title = f.SupplyChain.Title,
                     StrategicTier = f.SupplyChain.StrategicTier,
                     ContractNumber = f.SupplyChain.ContractNumber,
                     ContractType = f.SupplyChain.ContractType,
                     ContractOwner = f.SupplyChain.ContractOwner,
                     ContractValue = f.SupplyChain.ContractValue,
                     FundedAmount = f.SupplyChain.FundedAmount,
                     ActualCosts = f.SupplyChain.ActualCosts,
                     StartDate = f.SupplyChain.StartDate,
                     EndDate = f.SupplyChain.EndDate,
                     Status = f.SupplyChain.Status,
                     PrimaryFacilityLocation = f.SupplyChain.PrimaryFacilityLocation,
                     GeoCoordinates = f.GeoCoordinates.Select(x => new GeoCoordinates { Lat = x.Lat, Long = x.Long }).ToList()
                 }).ToList();
                
            }
            // More rows remain if the total exceeds the rows before this page plus the rows
            // returned. With 25 rows, size 10: page 2 gives 25 > 10 + 10, so true; page 3 returns
            // 5 rows and gives 25 > 20 + 5, so false.
            var hasMore = totalCount > (intPage - 1) * intPageSize + data.Count;
            // The final shape replaces a missing owner or facility location with an object of
            // empty strings (and Id 0 for the location), so clients always receive the same
            // fields.
            ListView<object> result = new()
            {
                Items = data.Select(h => new
                {
                    Id = h.Id,
                    Title = h.Title,
                    StrategicTier = h.StrategicTier,
                    ContractNumber = h.ContractNumber,
                    ContractType = h.ContractType,
                    ContractOwner = h.ContractOwner != null ? new { h.ContractOwner.Id, FullName = $"{h.ContractOwner.FirstName} {h.ContractOwner.LastName}".Trim(), h.ContractOwner.FirstName, h.ContractOwner.LastName, h.ContractOwner.Email } : new { Id = "", FullName = "", FirstName = "", LastName = "", Email = "" },
                    ContractValue = h.ContractValue,
                    FundedAmount = h.FundedAmount,
                    ActualCosts = h.ActualCosts,
                    StartDate = h.StartDate,
                    EndDate = h.EndDate,
                    Status = h.Status,
                    PrimaryFacilityLocation = h.PrimaryFacilityLocation != null ? new { Id = h.PrimaryFacilityLocation.Id, Title = h.PrimaryFacilityLocation.Title, Address = h.PrimaryFacilityLocation.Address, City = h.PrimaryFacilityLocation.city, State = h.PrimaryFacilityLocation.state, Coordinates = h.PrimaryFacilityLocation.Coordinates } : new { Id = 0, Title = "", Address = "", City = "", State = "", Coordinates = "" },
                    GeoCoordinates = h.GeoCoordinates.Select(x => new { Lat = x.Lat, Long = x.Long }).ToList()
                }).ToList(),
                TotalItems = totalCount,
                HasMore = hasMore
            };
            return result;
        }

        [HttpPost]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SupplyChainUser))]
        public async Task<IActionResult> Create([FromBody] SupplyChainCreateModel d)
        {
            // Model-binding errors are returned as they are, before the custom validation runs.
            if (!ModelState.IsValid) return BadRequest(ModelState);
            // here we do the validation
            var validate = Validate(d);
            // Validate signals success with an empty string. Any other text is sent back as the
            // BadRequest body.
            if (validate == string.Empty)
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
                var strUser = await _userSvc.GetUserIdByUserName(this.User.Identity.Name);
                // Creation and last-update stamps share one UTC "now" and the same user id. UUID
                // is a fresh GUID string, and tenant comes from the caller, not from the request
                // body.
                var newIssue = new SupplyChain
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,

                    UUID = Guid.NewGuid().ToString(),
                    parentId = d.parentId,
                    parentModule = d.parentModule,

                    ContractNumber = d.ContractNumber,
                    Title = d.Title,
                    FIPS = d.FIPS,
                    StrategicTier = d.StrategicTier,
                    ContractType = d.ContractType,
                    Scope = d.Scope,
                    StartDate = d.StartDate,
                    EndDate = d.EndDate,
                    ContractOwnerId = d.ContractOwnerId,
                    ContractValue = d.ContractValue,

                    FundedAmount = d.FundedAmount,
                    ActualCosts = d.ActualCosts,
                    Status = d.Status,
                    ViolationURL = d.ViolationURL,
                    StockURL = d.StockURL,
                    DUNS = d.DUNS,
                    EIN = d.EIN,
                    CageCodes = d.CageCodes,
                    NAICS = d.NAICS,
                    StockSymbol = d.StockSymbol,
                    AribaNetworkId = d.AribaNetworkId,


                    FacilityId = d.FacilityId,
                    OrgId = d.OrgId
                };

                _context.SupplyChain.Add(newIssue);
                // Saving first is required: newIssue.Id is assigned by this save, and the audit
                // log, the Get call and the time-travel link all use that id.
                await _context.SaveChangesAsync();
                await _historyService.CreateAuditLog("supplychain", newIssue.Id, "Create");
                // The record as returned by Get is serialized to JSON and stored as the link's
                // initial value.
                var initialValue = await Get(newIssue.Id);
                var service = new TimeTravelService(_context, null);
                await service.CreateLinkAsync(
                    strUser,
                    newIssue.Id,                // Id of the issue
                    "supplychain",                         // entity name
                    JsonConvert.SerializeObject(initialValue),
                    tenantId);


                // The response maps the in-memory entity, so navigation properties that were not
                // loaded are absent from the view model.
                return Ok(_mapper.Map<SupplyChainViewModel>(newIssue));
            }
            else
            {
                return BadRequest(validate);
            }
        }
    }
}
