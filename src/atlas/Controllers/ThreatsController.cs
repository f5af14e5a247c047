/*
 * Serves the tenant-scoped HTTP API for threat records: lists, lookups, searches, charts and
 * dashboards, plus create, update and delete. Most reads start from the threats query the RBAC
 * service returns for the signed-in user name and then narrow it to the tenant id the user service
 * returns for that name. Writes go through the database context directly. Create and update run
 * Validate, save, write an audit entry, then reload the record with Get and store its JSON through
 * TimeTravelService. Group-by endpoints take a property name from the caller and check it with
 * QueryHelper.IsPropertyPath before passing it to Dynamic LINQ.
 */
#nullable disable
using AutoMapper;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, and each endpoint adds its own role list. The
    /// write actions Create, Update and Delete leave out the ReadOnly role.
    /// </summary>
    [Authorize]
    [Route("/api/threats")]
    public class ThreatsController : Controller
    {
        /// <summary>
        /// Used directly for inserts, updates, deletes and the custom-field join. Read endpoints
        /// instead start from the RBAC service's query.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly Microsoft.Extensions.Logging.ILogger<ThreatsController> _logger;
        private readonly IValidatorService _validatorService;
        private readonly IRbacService _rbacService;
        private readonly IHistoryService _historyService;
        private readonly IThreatService _threatService;

        /// <summary>
        /// All dependencies come in through dependency injection and are only stored; the
        /// constructor does no other work.
        /// </summary>
        public ThreatsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, Microsoft.Extensions.Logging.ILogger<ThreatsController> logger, IRbacService rbacService, IValidatorService validatorService, IHistoryService historyService, IThreatService threatService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _threatService = threatService;
        }

        /// <summary>
        /// Counts the caller's tenant threats within the RBAC query. The count runs in the
        /// database, so no rows are loaded.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("/api/threats/getCount")]
        public async Task<int> GetCount()
        {
            // FindByUser gives the starting threats query for this user name. The tenant filter is
            // applied on top of it, so a row must pass both to be counted.
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            return await db.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
        }

        /// <summary>
        /// Lists threats attached to one parent record, with owner, last editor, creator, facility
        /// and organisation loaded so the mapper can fill the view model. When nothing matches it
        /// returns 200 with an empty list, while GetFilteredList, GetAllByParentModule and
        /// QueryByCustomField return null instead.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("/api/threats/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<ThreatViewModel>>> GetAllByParent(int intParentId, string strModule)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            List<threats> lst;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Parent id and module must both match, so the same id under a different module counts
            // as a different parent.
            lst = await db.AsNoTracking()
                .Include(x => x.ThreatOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule)
                 .OrderBy(s => s.Title).ToListAsync();

            if (lst.Count > 0)
            {
                List<ThreatViewModel> vm = _mapper.Map<List<ThreatViewModel>>(lst);
                return Ok(vm);
            }
            List<ThreatViewModel> vmEmpty = new List<ThreatViewModel>();
            return Ok(vmEmpty);
        }


        /// <summary>
        /// Picker lookup that returns only Id and Title for tenant threats whose Id, as text, or
        /// whose Title contains strFind, sorted by title. The Id test is a substring test, so
        /// strFind "12" matches Ids 12, 112 and 1203.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("/api/threats/getFilteredList/{strFind}")]
        public async Task<IEnumerable<object>> GetFilteredList(string strFind)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            List<threats> lst;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            lst = await db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(r => r.Id.ToString().Contains(strFind) == true || r.Title.Contains(strFind) == true)
                .OrderBy(s => s.Title).ToListAsync();

            if (lst.Count > 0)
            {
                var d = from f in lst
                        select new
                        {
                            f.Id,
                            f.Title
                        };
                return d.ToList();
            }

            // With no match this returns null, which ASP.NET Core's default output formatters send
            // as 204 No Content rather than an empty JSON array.
            return null;
        }

        /// <summary>
        /// Returns Id, Title and Checked for each tenant threat whose ParentModule equals
        /// strModule, whatever its parent id, ordered by title. Like GetFilteredList, it returns
        /// null when nothing matches.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("/api/threats/getAllByParentModule/{strModule}")]
        public async Task<IEnumerable<object>> GetAllByParentModule(string strModule)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            List<threats> lst;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            lst = await db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.ParentModule == strModule)
                 .OrderBy(s => s.Title).ToListAsync();

            if (lst.Count > 0)
            {
                var d = from r in lst
                        select new
                        {
                            r.Id,
                            r.Title,
                            r.Checked
                        };
                return d.ToList();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Counts threats per value of the property the caller names, after the search model has
        /// been applied through QueryHelper. It returns at most ten groups, ordered by group name.
        /// The GroupBy text goes straight into Dynamic LINQ, so a name that fails IsPropertyPath
        /// gets 400.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("graph")]
        public async Task<dynamic> Graph([Microsoft.AspNetCore.Mvc.FromBody] SearchModel s)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);
            IQueryable<threats> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = db.AsNoTracking()
                .Include(x => x.ThreatOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId).AsQueryable();
            // ThreatBaseQuery runs before FilterQuery, and each step receives the query the
            // previous step returned.
            q = QueryHelper.ThreatBaseQuery(q, s);
            q = QueryHelper.FilterQuery(q, s);
            // The check runs after the query is built but before it executes, so a rejected name
            // causes no threats query.
            if (!QueryHelper.IsPropertyPath(typeof(threats), s.GroupBy))
                return BadRequest();

            // Take(10) comes after ordering by Name, so the result is the first ten keys in order,
            // not the largest counts. For example, grouping by Status over Closed, Eliminated,
            // Mitigated and Open gives rows such as {Name: "Closed", Count: 4} in alphabetical
            // order.
            var r = await q.GroupBy(s.GroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();
            return r;
        }

        /// <summary>
        /// Same top-ten grouping as Graph, but with no search model and limited to threats whose
        /// DateCreated falls in the given year. A threat created late in one year and identified in
        /// the next counts under the creation year.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<dynamic> GraphByDate(string strGroupBy, int year)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);
            IQueryable<threats> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = db.AsNoTracking().Include(x => x.ThreatOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year).AsQueryable();
            if (!QueryHelper.IsPropertyPath(typeof(threats), strGroupBy))
                return BadRequest();

            var r = await q.GroupBy(strGroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();
            return r;
        }


        /// <summary>
        /// Hands the whole search to the threat service, passing default as its second argument.
        /// This method adds no RBAC query or tenant filter of its own.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("filterThreats")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {
            var lst = await _threatService.Filter(s, default);
            return lst;
        }

        /// <summary>
        /// Finds threats that have a custom-field row with exactly the given field name and value.
        /// The join matches the custom-field parentId to the threat Id. The tenant check applies to
        /// the custom-field row, and moduleId is fixed at 19.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("/api/threats/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<ThreatViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            List<threats> lst;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            lst = await db.AsNoTracking().Join(
                  _context.CustomFieldsData,
                  thr => thr.Id,
                  cfd => cfd.parentId,
                  (thr, cfd) => new { thr, cfd }
                )
                .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName
                    && x.cfd.fieldValue == strValue && x.cfd.moduleId == 19)
                .Select(joined => joined.thr)
                .OrderBy(s => s.Title).ToListAsync();

            if (lst.Count > 0)
            {
                List<ThreatViewModel> vm = _mapper.Map<List<ThreatViewModel>>(lst);
                return vm;
            }

            // Returns null when nothing matches, as GetFilteredList does.
            return null;
        }

        /// <summary>
        /// Adds a threat for the caller's tenant and user. Model-binding errors return 400 first.
        /// Validate's messages come next, and only an empty result builds and saves the entity. The
        /// save must come before the audit log and the snapshot, because both use t.Id, which is
        /// only known after the insert.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser")]
        public async Task<IActionResult> Create([FromBody] ThreatCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else
            {
                // Validate joins every failure message into one string, so an empty string is the
                // only passing result.
                string strValidationResult = Validate(d);
                if (strValidationResult == string.Empty)
                {
                    int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                    string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                    // Audit fields come from the server, never from the request: both timestamps
                    // share the current UTC time, the caller is both creator and last editor, and
                    // UUID is a new GUID string.
                    var t = new threats
                    {
                        TenantsId = tenantId,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        CreatedById = strUser,
                        LastUpdatedById = strUser,
                        UUID = Guid.NewGuid().ToString(),
                        ParentId = d.ParentId,
                        ParentModule = d.ParentModule,
                        Title = d.Title,
                        ThreatOwnerId = d.ThreatOwnerId,
                        ThreatType = d.ThreatType,
                        Exploitable = d.Exploitable,
                        DateIdentified = d.DateIdentified,
                        DateResolved = d.DateResolved,
                        Status = d.Status,
                        Source = d.Source,
                        Description = d.Description,
                        Targets = d.Targets,
                        VulnerabilityAnalysis = d.VulnerabilityAnalysis,
                        Mitigations = d.Mitigations,
                        Investigated = d.Investigated,
                        InvestigationResults = d.InvestigationResults,
                        Notes = d.Notes,
                        TargetType = d.TargetType,
                        FacilityId = d.FacilityId,
                        OrgId = d.OrgId,
                        ThreatTypeUnintentional = d.ThreatTypeUnintentional,
                        ThreatTypePurposeful = d.ThreatTypePurposeful,
                        ThreatTypeEnvironmental = d.ThreatTypeEnvironmental,
                        ThreatTypeInsider = d.ThreatTypeInsider,
                        ThreatImpactConfidentiality = d.ThreatImpactConfidentiality,
                        ThreatImpactIntegrity = d.ThreatImpactIntegrity,
                        ThreatImpactAvailability = d.ThreatImpactAvailability
                    };

                    _context.Threats.Add(t);
                    await _context.SaveChangesAsync();
                    await _historyService.CreateAuditLog("threats", t.Id, "Create");
                    //Entity to JSON string
                    ThreatViewModel vm = await Get(t.Id);
                    // A TimeTravelService is created for each call with the shared context and
                    // null. CreateLinkAsync receives the user id, the record id, the name
                    // "threats", the JSON and the tenant.
                    TimeTravelService tt = new TimeTravelService(_context, null);
                    await tt.CreateLinkAsync(strUser, t.Id, "threats", JsonConvert.SerializeObject(vm), tenantId);

                    return Ok(_mapper.Map<ThreatViewModel>(t));
                }
                else
                {
                    return BadRequest(strValidationResult);
                }
            }
        }

        /// <summary>
        /// Overwrites an existing threat's editable fields. The row is looked up by route id within
        /// the caller's tenant and is tracked so the edits can be saved; a missing row gives 404. A
        /// non-public row then needs CanUpdate, or the attempt is logged and 403 returned.
        /// Validation and the body Id check follow, but only the route id chooses the record.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser")]
        public async Task<IActionResult> Update(int id, [FromBody] ThreatCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else
            {
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                var t = await _context.Threats.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (t == null)
                {
                    return NotFound();
                }

                // Only an IsPublic of true skips the permission check; any other value goes
                // through CanUpdate.
                if (t.IsPublic != true)
                {
                    //Simple security check by User agains record owner if not record is public
                    if (!await _rbacService.CanUpdate<threats>(id, User.Identity.Name))
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Threat #" + t.Id.ToString() + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }

                string strValidationResult = Validate(d);

                // This check runs before the validation result is looked at. A body Id of zero or
                // less returns the ID error even when validation also failed, so those messages
                // are not sent.
                if (d.Id > 0)
                {
                    if (strValidationResult == string.Empty)
                    {
                        // Parent link, creation date, creator, UUID and IsPublic keep their stored
                        // values. Only the fields below and the last-update pair change.
                        t.TenantsId = tenantId;
                        t.DateLastUpdated = DateTime.UtcNow;
                        t.LastUpdatedById = strUser;
                        t.Title = d.Title;
                        t.ThreatOwnerId = d.ThreatOwnerId;
                        t.ThreatType = d.ThreatType;
                        t.Exploitable = d.Exploitable;
                        t.DateIdentified = d.DateIdentified;
                        t.DateResolved = d.DateResolved;
                        t.Status = d.Status;
                        t.Source = d.Source;
                        t.Description = d.Description;
                        t.Targets = d.Targets;
                        t.VulnerabilityAnalysis = d.VulnerabilityAnalysis;
                        t.Mitigations = d.Mitigations;
                        t.Investigated = d.Investigated;
                        t.InvestigationResults = d.InvestigationResults;
                        t.Notes = d.Notes;
                        t.TargetType = d.TargetType;
                        t.FacilityId = d.FacilityId;
                        t.OrgId = d.OrgId;
                        t.ThreatTypeUnintentional = d.ThreatTypeUnintentional;
                        t.ThreatTypePurposeful = d.ThreatTypePurposeful;
                        t.ThreatTypeEnvironmental = d.ThreatTypeEnvironmental;
                        t.ThreatTypeInsider = d.ThreatTypeInsider;
                        t.ThreatImpactConfidentiality = d.ThreatImpactConfidentiality;
                        t.ThreatImpactIntegrity = d.ThreatImpactIntegrity;
                        t.ThreatImpactAvailability = d.ThreatImpactAvailability;

                        // DbSet.Update marks the whole entity as modified, so every column is
                        // written, not only the ones that changed.
                        _context.Threats.Update(t);
                        await _context.SaveChangesAsync();
                        // As in Create, this writes an audit entry and then snapshots the reloaded
                        // view model through TimeTravelService.
                        await _historyService.CreateAuditLog("threats", t.Id, "Update");

                        //Entity to JSON string
                        ThreatViewModel vm = await Get(t.Id);
                        TimeTravelService tt = new TimeTravelService(_context, null);
                        await tt.CreateLinkAsync(strUser, t.Id, "threats", JsonConvert.SerializeObject(vm), tenantId);

                        return Ok(_mapper.Map<ThreatViewModel>(t));
                    }

                    return BadRequest(strValidationResult);
                }

                return BadRequest("Invalid ID provided for updating the record.");
            }
        }

        /// <summary>
        /// Builds one string of error messages and returns it empty when the model passes. It
        /// starts with whatever the validator service returns for the parent id and module. It then
        /// requires Title, ThreatOwnerId, ThreatType, Source, TargetType, DateIdentified and
        /// Status, and checks how Status and DateResolved fit together. NonAction keeps routing
        /// from exposing it as an endpoint.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ThreatCreateModel th)
        {
            string strValidateResult = string.Empty;

            strValidateResult += _validatorService.ValidateParent(th.ParentId, th.ParentModule);

            // Text fields are trimmed before the emptiness check, so a value of only spaces counts
            // as missing.
            if (string.IsNullOrEmpty(th.Title.Trim()))
            {
                strValidateResult += "Title is required.\n";
            }
            
            if (string.IsNullOrEmpty(th.ThreatOwnerId.Trim()))
            {
                strValidateResult += "Threat Owner is required.\n";
            }
            
            if (string.IsNullOrEmpty(th.ThreatType.Trim()))
            {
                strValidateResult += "Threat Type is required.\n";
            }

            if (string.IsNullOrEmpty(th.Source.Trim()))
            {
                strValidateResult += "Source is required.\n";
            }

            if (string.IsNullOrEmpty(th.TargetType.Trim()))
            {
                strValidateResult += "Target Type is required.\n";
            }

            if (th.DateIdentified is null)
            {
                strValidateResult += "Date identified is required.\n";
            }
            else if (th.DateIdentified is not null)
            {
                // Compares calendar dates in UTC. A DateIdentified later today still passes, and
                // one on the next UTC day fails.
                if (th.DateIdentified.Value.Date > DateTime.UtcNow.Date)
                {
                    strValidateResult += "The date identified must be on or before the current date.";
                }
            }

            if (string.IsNullOrEmpty(th.Status.Trim()))
            {
                strValidateResult += "Status is required.\n";
            }
            else
            {
                // Status is compared case-sensitively. "Mitigated" and "Eliminated" are the
                // resolved states and require DateResolved, and every other status forbids it. So
                // "Open" with a DateResolved set fails, and a lower-case "mitigated" is treated as
                // unresolved.
                if (th.Status == "Mitigated" ||th.Status == "Eliminated")
                {
                    if (th.DateResolved is null)
                    {
                        strValidateResult += "Date resolved is required if status is 'Mitigated' or 'Eliminated'.\n";
                    }
                }
                else
                {
                    if (th.Status != "Mitigated" && th.Status != "Eliminated")
                    {
                        if (th.DateResolved is not null)
                        {
                            strValidateResult += "Date resolved cannot be entered unless the status is 'Mitigated' or 'Eliminated'.\n";
                        }

                    }
                }
            }
            
            return strValidateResult;
        }

        /// <summary>
        /// Removes a threat only after three gates: it must exist in the caller's tenant (else
        /// 404), a non-public row needs CanUpdate (else logged and 403), and the caller must be its
        /// creator or an Administrator (else 403). The Administrator test uses the user service's
        /// role check on the identity, separate from the Roles attribute on the route.
        /// </summary>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            bool bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");

            var t = await _context.Threats.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            if (t.IsPublic != true)
            {
                //Simple security check by User agains record owner if not record is public

                if (!await _rbacService.CanUpdate<threats>(id, User.Identity.Name))
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Threat #" + t.Id.ToString() + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            if (t.CreatedById == strUser || bAdmin)
            {
                // CleanupSubsystems runs for this id and the name "threats" before the row is
                // removed and the context saved.
                var m = new Maintenance(_context);
                m.CleanupSubsystems(id, "threats");
                _context.Remove(t);
                await _context.SaveChangesAsync();
                // The 200 body carries the deleted id.
                return Ok(id);
            }
            else
            {
                return Forbid();
            }

        }

        /// <summary>
        /// Reads one threat by id through the RBAC query and tenant filter, with owner, editors,
        /// organisation and facility loaded for mapping. It returns 404 when the record is not
        /// visible. The "View" audit entry is written only after a successful lookup, so misses are
        /// not logged.
        /// </summary>
        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            threats t;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            t = await db.AsNoTracking().Include(x => x.ThreatOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .Include(x => x.Org).Include(x => x.Facility)
                .Where(d => d.Id == intId && d.TenantsId == tenantId).FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            ThreatViewModel vm = _mapper.Map<ThreatViewModel>(t);

            await _historyService.CreateAuditLog("threats", t.Id, "View");

            return Ok(vm);
        }

        /// <summary>
        /// Runs the same lookup as Find, but returns the view model or null instead of an HTTP
        /// result and writes no audit entry. Create and Update call it to take the snapshot of the
        /// saved record.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<ThreatViewModel> Get(int intId)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            threats t;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            t = await db.AsNoTracking().Include(x => x.ThreatOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .Include(x => x.Org).Include(x => x.Facility)
                .Where(d => d.Id == intId && d.TenantsId == tenantId).FirstOrDefaultAsync();

            if (t == null)
            {
                return null;
            }

            ThreatViewModel vm = _mapper.Map<ThreatViewModel>(t);

            return vm;
        }

        /// <summary>
        /// Returns a flat report of tenant threats: Id, Title, owner, Status, DateIdentified and
        /// Source. Only the name "Threats Under Investigation" changes the query: it keeps
        /// unresolved threats and orders them by DateIdentified. Any other name returns all tenant
        /// threats with no explicit order.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("report/{strReport}")]
        public async Task<dynamic> Report(string strReport)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            IQueryable<threats> q = db.AsNoTracking()
                .Include(x => x.ThreatOwner)
                .Where(x => x.TenantsId == tenantId).AsQueryable();

            if (strReport == "Threats Under Investigation")
            {
                q = q.Where(t => t.Status != "Mitigated" && t.Status != "Eliminated").OrderBy(t => t.DateIdentified);
            }

            var lst = from d in q
                      select new
                      {
                          d.Id,
                          d.Title,
                          ThreatOwner = d.ThreatOwner.LastName + ", " + d.ThreatOwner.FirstName,
                          d.Status,
                          d.DateIdentified,
                          d.Source
                      };

            return await lst.ToListAsync();
        }

        /// <summary>
        /// Counts tenant threats per month of the given year, using the date field named by dvar:
        /// DateIdentified, DateCreated or DateLastUpdated. Any other value falls back to
        /// DateCreated. Each row is {dt, count}, where dt is the month number without zero padding,
        /// a slash and the year, such as "3/" plus the year for March. Months with no threats
        /// produce no row.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("schedule/{year}/{dvar}")]
        public async Task<dynamic> Schedule(int year, string dvar)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            if (dvar == "DateIdentified")
            {
                var r = await db.AsNoTracking().Where(ts => ts.TenantsId == tenantId && ts.DateIdentified.Value.Year == year)
                .GroupBy(ts => new { month = ts.DateIdentified.Value.Month, year = ts.DateIdentified.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() }).ToListAsync();

                return r;
            }
            else
            {
                if (dvar == "DateCreated")
                {
                    var r = await db.AsNoTracking().Where(ts => ts.TenantsId == tenantId && ts.DateCreated.Value.Year == year)
                    .GroupBy(ts => new { month = ts.DateCreated.Value.Month, year = ts.DateCreated.Value.Year })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() }).ToListAsync();

                    return r;
                }
                else
                {
                    if (dvar == "DateLastUpdated")
                    {
                        var r = await db.AsNoTracking().Where(ts => ts.TenantsId == tenantId && ts.DateLastUpdated.Value.Year == year)
                        .GroupBy(ts => new { month = ts.DateLastUpdated.Value.Month, year = ts.DateLastUpdated.Value.Year })
                        .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() }).ToListAsync();

                        return r;
                    }
                    else
                    {
                        //No Date field provided - use DateCreated as the default
                        var r = await db.AsNoTracking().Where(ts => ts.TenantsId == tenantId && ts.DateCreated.Value.Year == year)
                        .GroupBy(ts => new { month = ts.DateCreated.Value.Month, year = ts.DateCreated.Value.Year })
                        .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() }).ToListAsync();

                        return r;
                    }

                }

            }

        }

        /// <summary>
        /// Builds dashboard data for threats created in intYear: resolved, current and outstanding
        /// totals, a pivot for the current month, and a twelve-month schedule. DateIdentified is
        /// read as DueDate throughout. A threat counts as resolved when its Status is "Mitigated"
        /// or "Eliminated".
        /// </summary>
        [HttpGet("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        public async Task<dynamic> MainDashboard(int intYear)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // q is not executed yet. It runs once for lstAll and, for a year other than the
            // current one, runs again with extra filters for the pivot.
            var q = db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == intYear);

            // The loop below runs from dtStart up to but not including dtEnd, which gives exactly
            // the twelve months of intYear.
            DateTime dtStart = new DateTime(intYear, 1, 1);
            DateTime dtEnd = new DateTime(intYear + 1, 1, 1);

            var lstDates = new List<Tuple<string, DateTime?>>();

            var lstAll = await q.Select(x => new
            {
                Status = x.Status,
                DueDate = x.DateIdentified
            })
            .ToListAsync();

            // lstDates is always empty. Projecting it only gives lstAllPivot the same anonymous
            // type as lstAll's rows, so either branch below can assign to it.
            var lstAllPivot = lstDates.Select(t => new
            {
                Status = t.Item1,
                DueDate = t.Item2
            }).ToList();

            // For the current year, the pivot comes from lstAll in memory: the rows whose
            // DateIdentified month equals the current UTC month, whatever the year of
            // DateIdentified.
            if (intYear == DateTime.UtcNow.Year)
            {
                //Get only the records this month
                lstAllPivot = lstAll.Where(x => x.DueDate.Value.Month == DateTime.UtcNow.Month).ToList();
            }
            else
            {
                // For any other year, a second database query requires DateIdentified to fall in
                // intYear and in the current UTC month, on top of q's DateCreated-year filter.
                lstAllPivot = await q.Where(x => x.DateIdentified.Value.Year == intYear && x.DateIdentified.Value.Month == DateTime.UtcNow.Month)
                .Select(x => new
                {
                    Status = x.Status,
                    DueDate = x.DateIdentified
                }).ToListAsync();
            }

            // Groups lstAll by the month, year and status of DateIdentified and labels each group
            // "MMM yyyy" in the current culture. The loop then matches groups by that text.
            var lstDatesGrouped = lstAll.GroupBy(x => new { month = x.DueDate.Value.Month, year = x.DueDate.Value.Year, status = x.Status })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1)), status = d.Key.status, count = d.Count() })
                .ToList();

            List<dynamic> lstData = new List<dynamic>();

            for (DateTime dt = dtStart; dt < dtEnd; dt = dt.AddMonths(1))
            {
                string month = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1));
                int cntTop = 0;
                int cntBot = 0;

                // For each month, cntTop takes its count from a group with an unresolved status,
                // and cntBot from a group with a resolved status. Both stay 0 when no group
                // matches. Groups whose DateIdentified falls outside intYear never match, because
                // the loop only builds labels for intYear.
                var filterTop = lstDatesGrouped.Where(x => x.dt == month && x.status != "Mitigated" && x.status != "Eliminated").MinBy(x => x.dt);
                if (filterTop != null) { cntTop = filterTop.count; };

                var filterBot = lstDatesGrouped.Where(x => x.dt == month && (x.status == "Mitigated" || x.status == "Eliminated")).MinBy(x => x.dt);
                if (filterBot != null) { cntBot = filterBot.count; };

                lstData.Add(new { dt = month, cntTop = cntTop, cntBot = cntBot });
            }

            // current counts unresolved rows whose DateIdentified is at or after the current UTC
            // time. outstanding counts unresolved rows whose DateIdentified is before
            // DateTime.Today. The two pivot counts look only at status.
            var retVal = new
            {
                resolved = lstAll.Count(x => x.Status == "Eliminated" || x.Status == "Mitigated"),
                current = lstAll.Count(x => x.Status != "Eliminated" && x.Status != "Mitigated" && x.DueDate >= DateTime.UtcNow),
                outstanding = lstAll.Count(x => x.DueDate < DateTime.Today && x.Status != "Eliminated" && x.Status != "Mitigated"),
                all = lstAll.Count(),
                resolvedPivot = lstAllPivot.Count(x => x.Status == "Eliminated" || x.Status == "Mitigated"),
                currentPivot = lstAllPivot.Count(x => x.Status != "Eliminated" && x.Status != "Mitigated"),
                schedule = lstData
            };

            return retVal;
        }

        /// <summary>
        /// Splits threats created in the given year into resolved and unresolved totals. Counts per
        /// Status are taken in the database and then summed in memory, so Open 3, Mitigated 2 and
        /// Eliminated 1 give unResolved 3 and resolved 3. A null Status counts as unresolved.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Route("mainDashboardChart/{year}")]
        public async Task<dynamic> MainDashboardChart(int year)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var q = await db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year)
                .GroupBy(u => u.Status)
                .Select(d => new { status = d.Key, count = d.Count() }).ToListAsync();

            return new {
                unResolved = q.Where(x => x.status != "Mitigated" && x.status != "Eliminated").Sum(x => x.count),
                resolved = q.Where(x => x.status == "Mitigated" || x.status == "Eliminated").Sum(x => x.count)
            };
        }

        /// <summary>
        /// Returns top-ten group counts over all tenant threats for the property the caller names,
        /// with no parent or date filter. A name that fails IsPropertyPath gets 400.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("dashboard/{strGroupBy}")]
        public async Task<dynamic> Dashboard(string strGroupBy)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);
            IQueryable<threats> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = db.AsNoTracking().Include(x => x.ThreatOwner).Where(x => x.TenantsId == tenantId).AsQueryable();
            if (!QueryHelper.IsPropertyPath(typeof(threats), strGroupBy))
                return BadRequest();

            var r = await q.GroupBy(strGroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();
            return r;
        }

        /// <summary>
        /// Same grouping as Dashboard, but limited to the threats of one parent, matched by both id
        /// and module name.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        public async Task<dynamic> DashboardByParent(string strGroupBy, int intId, string strModule)
        {
            var db = this._rbacService.FindByUser<threats>(User.Identity.Name);
            IQueryable<threats> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = db.AsNoTracking().Include(x => x.ThreatOwner).Include(x => x.Facility).Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule).AsQueryable();
            if (!QueryHelper.IsPropertyPath(typeof(threats), strGroupBy))
                return BadRequest();

            var r = await q.GroupBy(strGroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();
            return r;
       }


    }
}
