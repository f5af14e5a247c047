/*
 * Serves read-only policy data under /api/policies to signed-in users in the listed roles. Most
 * endpoints start from the query that _rbacService.FindByUser returns for the caller, look up the
 * caller's tenant through _userSvc, and keep only that tenant's rows. The rows are then shaped
 * into anonymous objects or mapped to PolicyViewModel with AutoMapper. StatusBoard adds search, a
 * total count and paging, returned in a ListView. Graph groups rows by a property path the client
 * names, after IsMemberPath has vetted that path. GetScoreCounts is a non-action helper that
 * tallies control statuses and assessment results into StatusBoardCounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using AutoMapper;
using LinqKit;
using Newtonsoft.Json;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Atlas.ServiceContracts;
using System.Threading;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/policies")]
    public sealed partial class PoliciesController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;

        private readonly ILogger<PoliciesController> _logger;
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;
        private readonly RequestContext _requestContext;
        private readonly IAtlasDataRepository _atlasDataRepository;
        private readonly IHistoryService _historyService;
        private readonly IPolicyService _policyService;

        #region Constructor

        /// <summary>
        /// Stores the injected services; within the shown methods, _context is read only as the
        /// StatusBoard fallback source and _mapper only for PolicyViewModel lists.
        /// </summary>
        public PoliciesController(ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            ILogger<PoliciesController> logger,
            IRbacService rbacService,
            IValidatorService validatorService,
            IHistoryService historyService,
            RequestContext requestContext,
            IAtlasDataRepository atlasDataRepository,
            IPolicyService policyService)
        {
            this._context = context;
            _mapper = mapper;
            this._userSvc = userSvc;
            this._logger = logger;
            this._rbacService = rbacService;
            _validatorService = validatorService;
            _requestContext = requestContext;
            _atlasDataRepository = atlasDataRepository;
            this._historyService = historyService;
            this._policyService = policyService;
        }
        #endregion

        #region Getters

        /// <summary>
        /// Gets the policies.
        /// </summary>
        /// <returns>The policies.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("/api/policies/getList")]
        public async Task<IEnumerable<object>> GetList()
        {

            // FindByUser supplies the starting query for the caller; the tenant filter below
            // narrows it further.
            var data = this._rbacService.FindByUser<policies>(this.User.Identity.Name);
            // The tenant id is awaited before the query is built because the Where clause captures
            // it as a parameter.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The includes load owner, facility and organization so the in-memory projection below
            // can read them; AsNoTracking fits because nothing is saved.
            var model = await data
                .AsNoTracking()
                .Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(s => s.Title)
                .ToListAsync();

            // This Select runs over the loaded list, not in the database, and is deferred until
            // the result is enumerated. The null checks and ToShortDateString therefore run in
            // .NET with the server's current culture. A missing owner, facility, organization or
            // date becomes an empty string, and the owner shows as "Last, First". Both parentId
            // and id carry the policy Id.
            var result = model.ToList().Select(x => new
            {
                parentId = x.Id,
                id = x.Id,
                title = x.Title,
                version = x.Version,
                description = x.Description,
                type = x.Type,
                policyOwner = x.PolicyOwner == null ? "" : (x.PolicyOwner.Last_name + ", " + x.PolicyOwner.First_name),
                fname = x.Facility == null ? "" : x.Facility.FacilityName,
                facility = x.Facility,
                orgs = x.Org == null ? "" : x.Org.Title,
                organization = x.Org,
                parentType = "policies",
                parentName = x.Title,
                status = x.Status,
                creationDate = x.CreationDate.ToShortDateString(),
                type_of_set = x.TypeofSet,
                number_of_controls = x.NumberofControls,
                departments = x.Departments,
                effectiveDate = x.EffectiveDate == null ? "" : x.EffectiveDate.Value.ToShortDateString(),
                expirationDate = x.ExpirationDate == null ? "" : x.ExpirationDate.Value.ToShortDateString(),
                facilityDisplay = x.Facility == null ? "" : x.Facility.FacilityName,
                organizationDisplay = x.Org == null ? "" : x.Org.FacilityName,
                policyOwnerDisplay = x.PolicyOwner == null ? "" : x.PolicyOwner.LastName + ", " + x.PolicyOwner.FirstName

            });

            return result;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("/api/policies/getCount")]
        public async Task<int> GetCount()
        {
            var data = this._rbacService.FindByUser<policies>(this.User.Identity.Name);
            int c = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var tenantId = c;

            // Uses the same tenant filter as GetList, without includes, so the count matches the
            // length of GetList for the same caller.
            var count = await data.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            return count;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("/api/policies/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<PolicyViewModel>>> GetAllByParent(
            int intParentId, string strModule)
        {

            var data = this._rbacService.FindByUser<policies>(this.User.Identity.Name);


            List<policies> model;
            int c = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var tenantId = c;

            // A row must belong to the caller's tenant and carry exactly this ParentId and
            // ParentModule pair.
            model = await data.AsNoTracking()
               .Include(p => p.PolicyOwner)
               .Include(p => p.Facility)
               .Include(p => p.Org)
               .Where(x => x.TenantsId == tenantId)
               .Where(t => t.ParentId == intParentId && t.ParentModule == strModule)
               .OrderBy(s => s.Title)
               .ToListAsync();

            // Both branches answer 200, so no match yields an empty list rather than a not-found
            // status.
            if (model.Count > 0)
            {
                var x = _mapper.Map<List<PolicyViewModel>>(model);
                return Ok(x);
            }
            return Ok(new List<PolicyViewModel>());
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("/api/policies/getRelatedControls/{intPolicyId}")]
        public async Task<IEnumerable<object>> GetRelatedControls(int intPolicyId)
        {
            // Starts from safeguards rather than policies and selects rows by PolicyId alone.
            var data = this._rbacService.FindByUser<safeguards>(this.User.Identity.Name);

            // The exposed id is the control number, while parentId is the safeguard row Id. Rows
            // sort by the control's SortOrder, and Id breaks ties so controls sharing a SortOrder
            // keep a stable order.
            var result = await data.AsNoTracking().Include(x => x.Safeguards)
                    .Where(x => x.PolicyId == intPolicyId)
                    .OrderBy(c => c.Control.SortOrder).ThenBy(x => x.Id)
                    .Select(req => new
                    {
                        parentId = req.Id,
                        id = req.Control.Control_Number,
                        title = req.Control.Short_Description,
                        version = req.Control.Version,
                        safeguard = req.Safeguards.Title,
                        description = req.Control.Description,
                        status = req.Status,
                        notes = req.Note,
                        parentType = "request",
                        parentName = req.Control.Short_Description
                    }).ToListAsync();

            return result;
        }

        /// <summary>
        /// Gets the list calendar.
        /// </summary>
        /// <returns>The list calendar.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("/api/policies/calendarPolicies/{dtDate}/{fId}/{orgId}/{userId}")]
        public async Task<IEnumerable<PolicyViewModel>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
        {

            var data = this._rbacService.FindByUser<policies>(this.User.Identity.Name);


            IQueryable<policies> policyList = null;
            int c = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var tenantId = c;

            // Only the month and year of ExpirationDate are compared, so any day passed in dtDate
            // returns every policy expiring in that month. Results are ordered by expiration,
            // earliest first.
            policyList = data.AsNoTracking().Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId).
                Where(t => t.ExpirationDate.Value.Month == dtDate.Month && t.ExpirationDate.Value.Year == dtDate.Year)
                .OrderBy(s => s.ExpirationDate).AsQueryable();

            // A value of 0 means no facility filter; orgId below follows the same rule.
            if (fId != 0)
                policyList = policyList.Where(x => x.Facility.Id == fId);

            if (orgId != 0)
                policyList = policyList.Where(x => x.Org.Id == orgId);

            // The literal text "undefined", as the client sends it, means no owner filter; any
            // other value must equal PolicyOwnerId exactly.
            if (userId != "undefined")
                policyList = policyList.Where(x => x.PolicyOwnerId == userId);

            // The optional filters are composed onto the IQueryable before this call, so they all
            // run in the database.
            var model = await policyList.ToListAsync();

            var viewModel = _mapper.Map<List<PolicyViewModel>>(model);
            return viewModel;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("statusboard/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ListView<object>> StatusBoard(
            [FromServices] IRbacService rbacService,
            string strSearch, int intPage, int intPageSize, CancellationToken cancellationToken)
        {
            // Used only when no RBAC service is present; either branch is filtered by tenant below,
            // like the other endpoints.
            var db = _context.policies.Include(p => p.PolicyOwner).Include(p => p.Facility);

            IQueryable<policies> data;
            // With the RBAC service present, its query replaces the db query built above,
            // including that query's Include calls.
            if (_rbacService != null)
                data = _rbacService.FindByUser<policies>(User.Identity.Name);
            else
                data = db.AsQueryable();

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter is applied to whichever source was chosen.
            IQueryable<policies> query = data.Where(x => x.TenantsId == tenantId);

            if (!string.IsNullOrEmpty(strSearch))
            {
                // A search text matches when it occurs as a substring of the title or of the
                // owner's FullName.
                query = query.Where(q => q.Title.Contains(strSearch) || q.PolicyOwner.FullName.Contains(strSearch));
            }

            // The count is taken on the filtered query before paging, so it is the total number of
            // matches. Paging is zero-based: page 2 with size 10 skips 20 rows and returns rows 21
            // to 30. Ordering by title before Skip keeps page contents consistent between calls.
            int count = await query.CountAsync(cancellationToken);

            // list with paging
            var bundle = await query
                .OrderBy(s => s.Title)
                .Skip(intPage * intPageSize)
                .Take(intPageSize)
                .Select(record => new
                {
                    _meta = new
                    {
                        status = record.Status,
                        facility = record.Facility,
                        owner = record.PolicyOwner,
                        departments = record.Departments,
                        headers = new Dictionary<string, object>
                        {
                            {
                                "owner", new
                                {
                                    firstName = record.PolicyOwner == null || record.PolicyOwner.FirstName == null ? null : record.PolicyOwner.FirstName.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(),
                                    lastName = record.PolicyOwner.LastName
                                }
                            }
                        }
                    },
                    id = record.Id,
                    code = "PC." + record.Id,
                    title = record.Title,
                    name = record.Title,
                    description = record.Description,
                    facility = new
                    {
                        code = "F" + record.Facility.Id.ToString(),
                        name = record.Facility.FacilityName
                    },
                    departments = record.Departments,
                    dateEffective = record.EffectiveDate,
                    dateExpiration = record.ExpirationDate,
                    datePostponed = record.PostponementDate,
                    status = record.Status,
                    lastUpdate = record.LastUpdate,
                    owner = record.PolicyOwner.Last_name == null ? record.PolicyOwner.LastName : record.PolicyOwner.Last_name,
                    sortOrder = -1
                })
                .ToListAsync(cancellationToken);

            // In each row, code is "PC." plus the Id, so Id 42 gives "PC.42". The header firstName
            // keeps the text before the first ", ", so "Ann, Marie" gives "Ann". owner prefers
            // Last_name and falls back to LastName. sortOrder is fixed at -1.
            return new ListView<object>(intPageSize, intPage, count, bundle);
        }

        /// <summary>
        /// Hidden from routing and API docs, this helper tallies each item of reqs by its Status
        /// and LastAssessmentResult. Items are read through dynamic binding, so each one needs both
        /// members at run time or the access throws a RuntimeBinderException.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public StatusBoardCounts GetScoreCounts
            (IEnumerable<object> reqs, IEnumerable<object> risks = null, IEnumerable<object> issues = null)
        {
            var statusBoard = new StatusBoardCounts { TotalControls = 0 };

            // With null reqs every tally stays at its default and no percentage is computed.
            if (reqs != null)
            {
                statusBoard.TotalControls = reqs.Count();
                foreach (dynamic req in reqs) // controls
                {
                    var status = req.Status;
                    // Statuses outside the eight listed strings, null included, fall to
                    // ControlUnknown and are not added to ControlCount.
                    switch (status)
                    {
                        case "Fully Implemented":
                            statusBoard.ControlImplemented++;
                            statusBoard.ControlCount++;
                            break;
                        case "Partially Implemented":
                            statusBoard.ControlPartial++;
                            statusBoard.ControlCount++;
                            break;
                        case "Not Implemented":
                            statusBoard.ControlNot++;
                            statusBoard.ControlCount++;
                            break;
                        // Not Applicable is tallied on its own but left out of ControlCount, so it
                        // does not lower the percentages.
                        case "Not Applicable":
                            statusBoard.ControlNA++;
                            break;
                        case "In Remediation":
                            statusBoard.ControlRemediated++;
                            statusBoard.ControlCount++;
                            break;
                        case "Inherited":
                            statusBoard.ControlInherited++;
                            statusBoard.ControlCount++;
                            break;
                        case "Planned":
                            statusBoard.ControlPlanned++;
                            statusBoard.ControlCount++;
                            break;
                        case "Risk Accepted":
                            statusBoard.ControlRiskAccepted++;
                            statusBoard.ControlCount++;
                            break;
                        default:
                            statusBoard.ControlUnknown++;
                            break;
                    }

                    // Not Applicable and Inherited controls are skipped here. Inherited controls
                    // still count in ControlCount, the divisor for AssessmentPercent.
                    if (req.Status != "Not Applicable" && req.Status != "Inherited")
                    {
                        switch (req.LastAssessmentResult)
                        {
                            case "Pass":
                                statusBoard.AssessmentPass++;
                                break;
                            case "Partial Pass":
                                statusBoard.AssessmentPartial++;
                                break;
                            case "Fail":
                                statusBoard.AssessmentFail++;
                                break;
                            // A missing or unrecognized result counts as AssessmentNA.
                            default:
                                statusBoard.AssessmentNA++;
                                break;
                        }
                    }
                }
            }

            // The guard avoids dividing by zero when every control is Not Applicable or unknown.
            if (statusBoard.ControlCount > 0)
            {
                // Partial counts half and In Remediation a quarter; the double factors make the
                // division fractional before the cast to decimal. For example, 4 implemented, 2
                // partial and 2 in remediation, with ControlCount 8, give (4 + 1 + 0.5) / 8 * 100
                // = 68.75.
                statusBoard.ControlPercent =
                    ((decimal)((statusBoard.ControlImplemented + (0.5 * statusBoard.ControlPartial) + (0.25 * statusBoard.ControlRemediated)) / statusBoard.ControlCount) * 100);
                // A partial pass counts half. With 3 passes, 2 partial passes and ControlCount 8,
                // the result is (3 + 1) / 8 * 100 = 50.
                statusBoard.AssessmentPercent =
                    ((decimal)((statusBoard.AssessmentPass + (0.5 * statusBoard.AssessmentPartial)) / statusBoard.ControlCount) * 100);
            }

            return statusBoard;
        }

        /// <summary>
        /// The relative route joins the controller route, giving /api/policies/graph; the handler
        /// takes its criteria from the posted SearchModel.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            var data = this._rbacService.FindByUser<policies>(this.User.Identity.Name);


            IQueryable<policies> query = null;
            int c = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var tenantId = c;

            query = data.AsNoTracking().Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable<policies>();

            // Base criteria from the SearchModel are applied first, then its filters, each
            // returning the narrowed query.
            query = QueryHelper.PolicyBaseQuery(query, s);
            query = QueryHelper.FilterQuery(query, s);

            // GroupBy is checked before it reaches Dynamic LINQ as a string expression; an empty
            // or unknown path, or one that reaches a property flagged as secret, answers 400.
            if (!IsMemberPath(typeof(policies), s.GroupBy))
                return BadRequest();

            // Each group yields its key as Name and its row count as Count. Groups are ordered by
            // Name, so the ten returned are the first ten alphabetically, not the ten largest.
            var sql = await query
                .GroupBy(s.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
            return sql;
        }

        /// <summary>
        /// Walks a dotted path such as "PolicyOwner.LastName" through public instance properties,
        /// matching each name case-insensitively. Each step moves to the found property's type, so
        /// LastName is looked up on the type of PolicyOwner. Returns true only when every part
        /// resolves and none is flagged by QueryHelper.IsSecret.
        /// </summary>
        private static bool IsMemberPath(Type type, string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return false;

            foreach (var part in path.Split('.'))
            {
                // Each part is trimmed; an empty part, as in "a..b", matches no property and fails
                // the check.
                var name = part.Trim();
                var prop = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                if (prop == null || QueryHelper.IsSecret(prop))
                    return false;
                // Moving to the property's type lets the next part be resolved against it.
                type = prop.PropertyType;
            }
            return true;
        }

        #endregion

    }
}
