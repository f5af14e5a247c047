/*
 * Serves the exceptions HTTP API: counts, lists, calendar and chart data, reports, and create,
 * update and delete. Nearly every read starts from the queryable returned by
 * _rbacService.FindByUser for the signed-in user name, then narrows it to the tenant id looked up
 * through _userSvc. Both lookups therefore run before any query executes. Writes go through
 * ATLASDbContext directly, then add an audit entry through IHistoryService and a history snapshot
 * through TimeTravelService, the snapshot read back with Get after the save. The dynamic group-by
 * endpoints pass a client string to System.Linq.Dynamic.Core only after IsPropertyPath accepts it,
 * and Validate holds the rules shared by Create and Update.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using atlas.Models;
using AutoMapper;
using atlas.Helpers;
using atlas.Services;
using Atlas.Application.Interfaces;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Newtonsoft.Json;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires a signed-in user for every action, and each action's role
    /// list narrows that further; the write actions leave out ReadOnly. Action routes that begin
    /// with "/" replace this prefix, while relative ones such as "graph" are appended to
    /// /api/exceptions.
    /// </summary>
    [Authorize]
    [Route("/api/exceptions")]
    public class ExceptionsController : Controller
    {
        /// <summary>
        /// Used directly for the tracked loads and saves in Update, Create and Delete, and handed
        /// to the TimeTravelService and Maintenance instances each of those calls creates.
        /// </summary>
        private readonly ATLASDbContext _context;
        /// <summary>
        /// Maps exception entities to ExceptionViewModel for every response that returns whole
        /// records.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        /// <summary>
        /// Only written to when an update or delete of a non-public record is refused.
        /// </summary>
        private readonly ILogger<ExceptionsController> _logger;
        /// <summary>
        /// Supplies the starting queryable for reads and the CanUpdate check that guards non-public
        /// records on update and delete.
        /// </summary>
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;
        /// <summary>
        /// Receives audit entries with the action names "Create", "Update" and "View".
        /// </summary>
        private readonly IHistoryService _historyService;
        /// <summary>
        /// Used only by the filterExceptions search, which passes the search model through
        /// unchanged.
        /// </summary>
        private readonly IExceptionService _exceptionService;

        public ExceptionsController(
            ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            ILogger<ExceptionsController> logger,
            IRbacService rbacService,
            IValidatorService validatorService,
            IHistoryService historyService,
            IExceptionService exceptionService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _exceptionService = exceptionService;
        }

        /// <summary>
        /// Counts the exceptions in the user's RBAC queryable that belong to the user's tenant,
        /// with no status or date filter.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("/api/exceptions/getCount")]
        public async Task<int> GetCount()
        {
            // The records queryable is only composed here; nothing runs until CountAsync, which
            // counts in the database without loading rows.
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            return await records
                        .AsNoTracking()
                        .Where(x => tenantId == x.TenantsId)
                        .CountAsync();
        }

        /// <summary>
        /// Counts approved exceptions whose expiration date is strictly before the server's local
        /// date. With today March 10, an expiration of March 9 counts and one of March 10 does not.
        /// A null expiration date never satisfies the comparison, so such records are left out.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("/api/exceptions/getExpired")]
        public async Task<int> GetExpired()
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Status is matched exactly against "Approved", so any other spelling or casing is not
            // counted.
            return await records
                .AsNoTracking()
                .Where(x => x.Status == "Approved" && x.ExpirationDate < DateTime.Today)
                .Where(x => x.TenantsId == tenantId)
                .CountAsync();
        }

        /// <summary>
        /// Lists the exceptions linked to one parent record, matched on both the parent id and the
        /// module name, sorted by title.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("/api/exceptions/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<ExceptionViewModel>>> GetAllByParent(int intParentId, string strModule)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The five Includes load the related users, facility and org so the mapper can fill
            // their fields in the view models.
            var exceptions = await records
                                    .AsNoTracking()
                                    .Include(x => x.LastUpdatedBy)
                                    .Include(x => x.CreatedBy)
                                    .Include(x => x.ExceptionOwner)
                                    .Include(x => x.Facility)
                                    .Include(x => x.Org)
                                    .Where(x => x.ParentId == intParentId && x.ParentModule == strModule)
                                    .Where(x => x.TenantsId == tenantId)
                                    .OrderBy(s => s.Title)
                                    .ToListAsync();

            // The empty branch returns a new empty list instead of mapping, so the client always
            // receives a JSON array.
            if (exceptions.Count > 0)
            {
                var exceptionViewModel = _mapper.Map<List<ExceptionViewModel>>(exceptions);

                return Ok(exceptionViewModel);
            }

            return Ok(new List<ExceptionViewModel>());
        }

        /// <summary>
        /// Builds twelve monthly entries for one calendar year, each counting submitted, expired
        /// and approved dates that fall in that month.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("graphStatusByMonth/{year}")]
        public async Task<object> GraphStatusByMonth(int year)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            // The tenant id is needed before the query below is composed, because it is captured
            // in the filter.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // A record matches if any of its three dates falls in the year; the monthly counts
            // then check each date separately, so one record can count as submitted in one month
            // and approved or expired in another.
            var query = records
                             .AsNoTracking()
                             .Where(x => x.TenantsId == tenantId)
                              .Where(x => x.DateSubmitted.Value.Year == year || x.DateApproved.Value.Year == year || x.ExpirationDate.Value.Year == year);


            // Holds anonymous objects, one per month, in calendar order.
            List<object> result = new List<object>();

            DateTime dt = new DateTime(year, 1, 1);
            // For 2024, dt takes the values 2024-01-01 through 2024-12-01; the next step gives
            // 2025-01-01, which is past end, so the loop stops.
            var end = new DateTime(year, 12, 31, 23, 59, 59);

            // Steps one month at a time from January 1 through December 31, giving exactly twelve
            // entries, with months that have no records returned as zeros.
            while (dt <= end)
            {
                // Labels use the "MMM yyyy" format, e.g. "Mar 2024", formatted with the server's
                // current culture.
                string mon = $"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}";

                // Each Count runs as its own query, so one call makes 36 round trips, three per
                // month.
                int numberSubmitted = query.Count(x => x.DateSubmitted.Value.Month == dt.Month && x.DateSubmitted.Value.Year == dt.Year);
                // Expirations are counted by expiration month whatever the status, so a
                // non-approved record with an expiration date still counts here.
                int numberExpired = query.Count(x => x.ExpirationDate.Value.Month == dt.Month && x.ExpirationDate.Value.Year == dt.Year);
                // Approvals are counted by the month of DateApproved only, with no check on the
                // current status.
                int numberApproved = query.Count(x => x.DateApproved.Value.Month == dt.Month && x.DateApproved.Value.Year == dt.Year);


                // The month label is kept in Name so the client can use it as the chart axis
                // value.
                result.Add(new
                {
                    Name = mon,
                    Submitted = numberSubmitted,
                    Expired = numberExpired,
                    Approved = numberApproved

                });

                // AddMonths keeps the day at 1, so every step lands on the first of the next
                // month.
                dt = dt.AddMonths(1);
            }

            return result;

        }

        /// <summary>
        /// Returns the exceptions whose expiration date falls in the month and year of dtDate; the
        /// day and time are ignored, so 2024-03-17 selects every expiration in March 2024.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("/api/exceptions/calendarExceptions/{dtDate}/{fId}/{orgId}/{userId}")]
        public async Task<IEnumerable<ExceptionViewModel>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Owner, facility and org are loaded both for mapping and because the optional filters
            // below test Facility.Id and Org.Id.
            var query = records
                        .AsNoTracking()
                        .Include(x => x.ExceptionOwner)
                        .Include(x => x.Facility)
                        .Include(x => x.Org)
                        .Where(x => x.ExpirationDate.Value.Month == dtDate.Month && x.ExpirationDate.Value.Year == dtDate.Year)
                        .Where(x => x.TenantsId == tenantId);

            // A facility or org id of 0 means no filter on that field.
            if (fId != 0) { query = query.Where(x => x.Facility.Id == fId); }
            // The org filter goes through the navigation property's id, so it compares against the
            // related org row rather than a plain column.
            if (orgId != 0) { query = query.Where(x => x.Org.Id == orgId); }
            // The route always carries a userId segment; the literal "undefined" sent by the
            // client means no owner filter.
            if (userId != "undefined") { query = query.Where(x => x.ExceptionOwnerId == userId); }


            // Results come back earliest expiration first.
            var result = await query.OrderBy(s => s.ExpirationDate).ToListAsync();

            return _mapper.Map<List<ExceptionViewModel>>(result);
        }

        /// <summary>
        /// Counts exceptions per value of a client-chosen field after applying the search model's
        /// base query and filters.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpPost("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            //Get the exception query
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            // The tenant id is captured in the base Where before the search model adds its own
            // conditions.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = records
                        .AsNoTracking()
                        .Include(x => x.Facility)
                        .Include(x => x.Org)
                        .Where(x => x.TenantsId == tenantId)
                        .AsQueryable();

            // The base query is applied before the generic filters; each step takes the composed
            // query and the search model and returns a further composed query.
            query = QueryHelper.ExceptionBaseQuery(query, s);
            query = QueryHelper.FilterQuery<atlas.Models.exceptions>(query, s);

            // The group-by field is checked only after the base query and filters are composed;
            // nothing has run against the database yet, so rejecting here still costs no query.
            if (!IsPropertyPath(s.GroupBy)) { return BadRequest("Invalid group by field."); }

            // Groups by the checked path, counts each group, sorts by the key and keeps the first
            // ten groups in key order, which need not be the ten largest.
            return await query
                             .GroupBy(s.GroupBy)
                             .Select("new(Key AS Name, COUNT() AS Count)")
                             .OrderBy("Name")
                             .Take(10).ToDynamicListAsync();
        }


        /// <summary>
        /// Counts one tenant's exceptions expiring in the given year, grouped by a client-chosen
        /// field, keeping ten groups in key order.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)
        {
            //Get the exception query
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = records
                        .AsNoTracking()
                        .Include(x => x.ExceptionOwner)
                        .Include(x => x.Facility)
                        .Include(x => x.Org)
                        .Where(x => x.TenantsId == tenantId
                           && x.ExpirationDate.Value.Year == year)
                        .AsQueryable();

            // The check runs before the grouping string is used; a path that fails returns 400 and
            // no query runs.
            if (!IsPropertyPath(strGroupBy)) { return BadRequest("Invalid group by field."); }

            return await query
                             .GroupBy(strGroupBy)
                             .Select("new(Key AS Name, COUNT() AS Count)")
                             .OrderBy("Name")
                             .Take(10).ToDynamicListAsync();
        }
        /// <summary>
        /// Hands the whole search to _exceptionService.Filter; this action looks up neither a
        /// tenant nor an RBAC queryable itself.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpPost("filterExceptions")]
        public async Task<ListView<Object>> Filter([FromBody] SearchModel s)
        {
            var listview = await _exceptionService.Filter(s);
            return listview;
        }

        /// <summary>
        /// Finds exceptions that have a custom field row with exactly the given field name and
        /// value.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("/api/exceptions/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<ExceptionViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The join pairs each exception with every custom field row whose parentId equals its
            // Id, so an exception with more than one matching row appears once per row. The tenant
            // test is applied to the custom field row, while the exception side comes from the
            // RBAC queryable. Module id 7 is fixed in the query and is not taken from the request.
            var list = await records
                         .AsNoTracking()
                         .Join(_context.CustomFieldsData, exc => exc.Id, cfd => cfd.parentId, (exc, cfd) => new { exc, cfd })
                         .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 7)
                         .OrderBy(x => x.exc.Title)
                         .Select(x => x.exc)
                         .ToListAsync();

            if (list.Count > 0)
            {
                return _mapper.Map<List<ExceptionViewModel>>(list);
            }

            // When nothing matches, the result is null rather than an empty list, unlike
            // GetAllByParent.
            return null;
        }

        /// <summary>
        /// Creates an exception from the request body; ReadOnly users are not allowed.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser")]
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] ExceptionCreateModel d)
        {
            // Model binding validation comes first, and a failure returns its ModelState errors
            // without reaching Validate.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validation runs before the tenant and user lookups so an invalid body returns
            // without any database work beyond the parent check.
            var strMessage = Validate(d);

            // Validate returns an empty string only when every check passes; any message blocks
            // the write, and all messages are returned together.
            if (strMessage == string.Empty)

            {
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                // The user id, not the user name, is stored as creator and last updater, and
                // Delete later compares against it.
                string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                // Both timestamps use UTC, and UUID gets a fresh GUID string for each new record.
                var ex = new exceptions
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
                    ExceptionOwnerId = d.ExceptionOwnerId,
                    TechnicalPocId = d.TechnicalPocId,
                    RiskAnalysis = d.RiskAnalysis,
                    Mitigations = d.Mitigations,
                    Description = d.Description,
                    Justification = d.Justification,
                    DateSubmitted = d.DateSubmitted,
                    Status = d.Status,
                    DateApproved = d.DateApproved,
                    ExpirationDate = d.ExpirationDate,
                    FacilityId = d.FacilityId,
                    OrgId = d.OrgId,
                };

                // A facility id of 0 from the client is stored as null, so no record points at a
                // nonexistent facility row.
                if (ex.FacilityId == 0) { ex.FacilityId = null; }

                // Adding marks the new entity for insertion; no row is written until
                // SaveChangesAsync.
                _context.Exceptions.Add(ex);
                // Saving first assigns ex.Id, which the audit log and the history link below both
                // need.
                await _context.SaveChangesAsync();

                // The audit entry uses the database-assigned id, which is why it follows the save.
                await _historyService.CreateAuditLog("exceptions", ex.Id, "Create");

                //Time Travel
                var newData = await Get(ex.Id);
                // The history snapshot is read back through Get, so it reflects the saved record
                // with its related entities, scoped to what this user can see; if Get finds
                // nothing, the serialized snapshot is the JSON null.
                var tt = new TimeTravelService(_context);
                // The snapshot is serialized with Newtonsoft.Json and stored for this user, record
                // id, module name and tenant.
                await tt.CreateLinkAsync(strUser, ex.Id, "exceptions", JsonConvert.SerializeObject(newData), tenantId);

                // The response is mapped from the saved entity ex, not from the newData snapshot.
                return Ok(_mapper.Map<ExceptionViewModel>(ex));
            }

            // On failure the body is the newline-separated list of every rule that failed.
            return BadRequest(strMessage);
        }

        /// <summary>
        /// Updates an existing exception by route id; ReadOnly users are not allowed.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser")]
        [HttpPut("{id}")]
        public async Task<IActionResult> Update(int id, [FromBody] ExceptionCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Both lookups run before the record is loaded, because the tenant id filters the load
            // and the user id is written as last updater.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            // Loaded with tracking so the field changes below are written by SaveChangesAsync; the
            // tenant filter keeps an id from another tenant returning NotFound.
            var item = await _context.Exceptions
                                  .AsTracking()
                                  .Include(x => x.LastUpdatedBy)
                                  .Include(x => x.CreatedBy)
                                  .Where(x => x.TenantsId == tenantId)
                                  .Where(x => x.Id == id)
                                  .OrderBy(x => x.Id)
                                  .FirstOrDefaultAsync();

            // A missing id and an id that belongs to another tenant both return 404.
            if (item == null) { return NotFound(); }


            //Check if record is public
            if (!item.IsPublic)
            {
                // Public records skip this check entirely; for a non-public record CanUpdate must
                // return true, otherwise a warning is logged and 403 is returned.
                if (!await _rbacService.CanUpdate<exceptions>(id, User.Identity.Name))
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Exception #" + item.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }


            // Validation runs only after the record is found and access is granted, so a missing
            // or forbidden record never reports validation errors.
            var strMessage = Validate(d);

            // The body id must be positive, but it is not compared with the route id; the record
            // changed is the one loaded by the route id, and the snapshot and history link below
            // use that record's id.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            // On success every editable field is overwritten from the body, including with null
            // values.
            if (strMessage == string.Empty)
            {
                // ParentId and ParentModule are not copied on update, so a record's parent is
                // fixed at creation even though Validate still checks the submitted parent.
                item.TenantsId = tenantId;
                // DateCreated and CreatedById are left unchanged, so only the last-updated pair
                // records this edit.
                item.DateLastUpdated = DateTime.UtcNow;
                item.LastUpdatedById = strUser;
                item.Title = d.Title;
                item.ExceptionOwnerId = d.ExceptionOwnerId;
                item.TechnicalPocId = d.TechnicalPocId;
                item.RiskAnalysis = d.RiskAnalysis;
                item.Mitigations = d.Mitigations;
                item.Description = d.Description;
                item.Justification = d.Justification;
                item.DateSubmitted = d.DateSubmitted;
                item.Status = d.Status;
                item.DateApproved = d.DateApproved;
                item.ExpirationDate = d.ExpirationDate;
                // As in Create, a facility id of 0 is stored as null.
                item.FacilityId = d.FacilityId;
                if (item.FacilityId == 0) { item.FacilityId = null; }
                item.OrgId = d.OrgId;


                // Update marks every property of the tracked entity as modified, so all columns
                // are written, not only the ones whose values changed.
                _context.Exceptions.Update(item);
                await _context.SaveChangesAsync();

                // The audit entry follows the save, so it is written only after the update has
                // been stored.
                await _historyService.CreateAuditLog("exceptions", item.Id, "Update");

                //Time Travel
                var newData = await Get(item.Id);
                var tt = new TimeTravelService(_context);
                // As in Create, the snapshot comes from Get, so it reflects the saved state with
                // related entities loaded.
                await tt.CreateLinkAsync(strUser, item.Id, "exceptions", JsonConvert.SerializeObject(newData), tenantId);

                // The response is mapped from the tracked entity after the save.
                return Ok(_mapper.Map<ExceptionViewModel>(item));
            }

            return BadRequest(strMessage);
        }

        /// <summary>
        /// NonAction keeps this public method from being routed as an endpoint, and IgnoreApi hides
        /// it from API descriptions.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ExceptionCreateModel ex)
        {
            // Messages are appended in a fixed order, each ending with "\n", and callers treat an
            // empty result as success.
            string valMessage = string.Empty;

            //Validate Parent
            valMessage += _validatorService.ValidateParent(ex.ParentId, ex.ParentModule);

            // Trim makes a whitespace-only title count as missing, and the same applies to the
            // other text fields below.
            if (string.IsNullOrEmpty(ex.Title.Trim()))
            {
                valMessage += "Exception title is required.\n";
            }

            if (string.IsNullOrEmpty(ex.Justification.Trim()))
            {
                valMessage += "Justification is required.\n";
            }

            if (string.IsNullOrEmpty(ex.RiskAnalysis.Trim()))
            {
                valMessage += "Risk Analysis is required.\n";
            }

            if (string.IsNullOrEmpty(ex.Mitigations.Trim()))
            {
                valMessage += "Mitigations are required.\n";
            }

            if (string.IsNullOrEmpty(ex.ExceptionOwnerId.Trim()))
            {
                valMessage += "Exception Owner is required.\n";
            }

            if (ex.DateSubmitted == null)
            {
                valMessage += "Date Submitted is required.\n";
            }

            // Status must equal "Approved" exactly, with matching case; any other non-empty value,
            // such as "approved" or "Pending", falls into the else branch, where both dates must
            // be empty.
            if (string.IsNullOrEmpty(ex.Status.Trim()))
            {
                valMessage += "Status is required.\n";
            }
            else if (ex.Status == "Approved")
            {
                // An approved record needs both an approval date and an expiration date; each
                // missing one adds its own message.
                if (ex.DateApproved == null)
                {
                    valMessage += "You must enter a date approved if the status is Approved.\n";
                }

                if (ex.ExpirationDate == null)
                {
                    valMessage += "You must enter an expiration date if the status is Approved.\n";
                }
            }
            else
            {
                if (ex.DateApproved != null)
                {
                    valMessage += "You cannot have a date approved unless the status is set to Approved.\n";
                }

                if (ex.ExpirationDate != null)
                {
                    valMessage += "You cannot have an expirate date unless teh status is set to Approved.\n";
                }
            }

            // Date order is compared on calendar dates only, so the same day with different times
            // is allowed; all three date order checks add their message on their own, so several
            // can be returned together.
            if (ex.DateApproved != null && ex.DateSubmitted != null)
            {
                if (ex.DateApproved.Value.Date < ex.DateSubmitted.Value.Date)
                {
                    valMessage += $"The date approved cannot be before the date submitted.\n";
                }
            }

            if (ex.ExpirationDate != null && ex.DateSubmitted != null)
            {
                // Submitted 2024-03-10 with an expiration of 2024-03-09 fails this check, while
                // the same day with any times passes.
                if (ex.ExpirationDate.Value.Date < ex.DateSubmitted.Value.Date)
                {
                    valMessage += $"The expiration date cannot be before the date submitted.\n";
                }
            }

            if (ex.DateApproved != null && ex.ExpirationDate != null)
            {
                // This check needs both dates present, so it is skipped for a non-approved record
                // with no dates.
                if (ex.ExpirationDate.Value.Date < ex.DateApproved.Value.Date)
                {
                    valMessage += $"The expiration date cannot be before the date approved.\n";
                }
            }

            // Combines the parent check's output with the field messages in the order they were
            // checked.
            return valMessage;
        }

        /// <summary>
        /// Deletes one exception and its dependent subsystem rows, returning the deleted id.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser")]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            // The user id is needed for the creator comparison below, and the tenant id scopes the
            // load.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Only administrators or the record's creator may delete, on top of the RBAC check
            // below.
            bool bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");

            // The entity is loaded from _context so that Remove below acts on this instance.
            var item = await _context.Exceptions
                             .Where(x => x.TenantsId == tenantId)
                             .Where(x => x.Id == id)
                            .OrderBy(x => x.Id)
                            .FirstOrDefaultAsync();

            // A missing id and an id from another tenant both return 404.
            if (item == null)
            {
                return NotFound();
            }

            //Check if record is public
            if (!item.IsPublic)
            {
                // This is the same public-or-CanUpdate gate as Update, with the same warning log
                // on refusal.
                if (!await _rbacService.CanUpdate<exceptions>(id, User.Identity.Name))
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Exception #" + item.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            // The creator check compares stored user ids, so a user who passes RBAC but neither
            // created the record nor is an administrator still gets 403.
            if (item.CreatedById == strUser || bAdmin)
            {
                //Cleanup
                var m = new Maintenance(_context);
                // Dependent subsystem rows are cleared before the exception is removed.
                int rowsAffected = m.CleanupSubsystems(id, "exceptions");

                // The exception is removed after the cleanup call and saved in its own
                // SaveChangesAsync. Unlike Create and Update, no audit entry or history link is
                // written here.
                _context.Exceptions.Remove(item);
                await _context.SaveChangesAsync();
                // The body is just the id that was deleted.
                return Ok(id);
            }

            return Forbid();
        }

        /// <summary>
        /// Returns one exception by id, limited to the user's RBAC queryable and tenant, and
        /// records the view in the audit log.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("{intId}")]
        public async Task<IActionResult> Find(int intId)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // OrderBy before FirstOrDefault gives the single-row query a defined order.
            var entity = await records
                                    .AsNoTracking()
                                    .Include(x => x.ExceptionOwner)
                                    .Include(x => x.LastUpdatedBy)
                                    .Include(x => x.CreatedBy)
                                    .Include(x => x.Facility)
                                    .Include(x => x.Org)
                                    .Where(x => x.TenantsId == tenantId && x.Id == intId)
                                    .OrderBy(x => x.Id)
                                    .FirstOrDefaultAsync();

            // A record outside the RBAC queryable or the tenant returns 404, the same as one that
            // does not exist.
            if (entity == null) { return NotFound(); }
            var result = _mapper.Map<ExceptionViewModel>(entity);

            // Every successful view through this endpoint writes an audit entry; Get does not, so
            // internal snapshot reads are not logged as views.
            await _historyService.CreateAuditLog("exceptions", entity.Id, "View");


            return Ok(result);

        }

        /// <summary>
        /// Runs the same lookup as Find but returns the view model or null instead of an HTTP
        /// result, and writes no audit entry; Create and Update use it to build history snapshots.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<ExceptionViewModel> Get(int intId)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var entity = await records
                                    .AsNoTracking()
                                    .Include(x => x.ExceptionOwner)
                                    .Include(x => x.LastUpdatedBy)
                                    .Include(x => x.CreatedBy)
                                    .Include(x => x.Facility)
                                    .Include(x => x.Org)
                                    .Where(x => x.TenantsId == tenantId && x.Id == intId)
                                    .OrderBy(x => x.Id)
                                    .FirstOrDefaultAsync();

            // A null here is serialized as the JSON null by the callers' snapshot step.
            if (entity == null) { return null; }

            var result = _mapper.Map<ExceptionViewModel>(entity);

            return result;

        }

        /// <summary>
        /// Returns a flat report row per exception for the named report.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("report/{strReport}")]
        public async Task<object> Report(string strReport)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = records
                                .AsNoTracking()
                                .Include(x => x.ExceptionOwner)
                                .Where(x => x.TenantsId == tenantId)
                                .AsQueryable();

            // Any other report name applies no extra filter and returns every exception in the
            // tenant, unordered.
            if (strReport == "Expired") { query = query.Where(t => t.ExpirationDate < DateTime.Today && t.Status == "Approved").OrderBy(t => t.ExpirationDate); }
            // "Due in 90 Days" covers today up to, but not including, the day 90 days ahead, for
            // approved records only.
            if (strReport == "Due in 90 Days") { query = query.Where(t => t.ExpirationDate < DateTime.Today.AddDays(90) && t.ExpirationDate >= DateTime.Today && t.Status == "Approved").OrderBy(t => t.ExpirationDate); }

            // The projection runs in the database and builds the owner label as "Last, First",
            // e.g. "Smith, Ann"; only these five fields are returned.
            var result = await query.Select(x => new
            {
                Id = x.Id,
                Title = x.Title,
                ExceptionOwner = x.ExceptionOwner.LastName + ", " + x.ExceptionOwner.FirstName,
                Status = x.Status,
                ExpirationDate = x.ExpirationDate,
            }).ToListAsync();

            return result;
        }

        /// <summary>
        /// Counts one tenant's exceptions per month for the chosen date field within one year.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("schedule/{year}/{dvar}")]
        public async Task<object> Schedule(int year, string dvar)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The returned query is not awaited here, so it runs when the response is serialized;
            // labels have the form "3/2024", month without padding. An unknown dvar groups by
            // DateCreated.
            switch (dvar)
            {
                // Because every case filters to a single year, the Year part of the key is the
                // same for all groups. There is one group per month that has data, months with no
                // data are absent unlike in GraphStatusByMonth, and no OrderBy fixes the order of
                // groups.
                case "ExpirationDate":
                    return records.AsNoTracking()
                    .Where(ex => ex.TenantsId == tenantId && ex.ExpirationDate.Value.Year == year)
                    .GroupBy(d => new { Month = d.ExpirationDate.Value.Month, Year = d.ExpirationDate.Value.Year })
                    .Select(d => new
                    {
                        dt = $"{d.Key.Month}/{d.Key.Year}",
                        count = d.Count()
                    });
                case "DateApproved":
                    return records.AsNoTracking()
                            .Where(ex => ex.TenantsId == tenantId && ex.DateApproved.Value.Year == year)
                            .GroupBy(d => new { Month = d.DateApproved.Value.Month, Year = d.DateApproved.Value.Year })
                            .Select(d => new
                            {
                                dt = $"{d.Key.Month}/{d.Key.Year}",
                                count = d.Count()
                            });
                case "DateCreated":
                    return records.AsNoTracking()
                            .Where(ex => ex.TenantsId == tenantId && ex.DateCreated.Value.Year == year)
                            .GroupBy(d => new { Month = d.DateCreated.Value.Month, Year = d.DateCreated.Value.Year })
                            .Select(d => new
                            {
                                dt = $"{d.Key.Month}/{d.Key.Year}",
                                count = d.Count()
                            });
                case "DateLastUpdated":
                    return records.AsNoTracking()
                          .Where(ex => ex.TenantsId == tenantId && ex.DateLastUpdated.Value.Year == year)
                          .GroupBy(d => new { Month = d.DateLastUpdated.Value.Month, Year = d.DateLastUpdated.Value.Year })
                          .Select(d => new
                          {
                              dt = $"{d.Key.Month}/{d.Key.Year}",
                              count = d.Count()
                          });
                case "DateSubmitted":
                    return records.AsNoTracking()
                            .Where(ex => ex.TenantsId == tenantId && ex.DateSubmitted.Value.Year == year)
                            .GroupBy(d => new { Month = d.DateSubmitted.Value.Month, Year = d.DateSubmitted.Value.Year })
                            .Select(d => new
                            {
                                dt = $"{d.Key.Month}/{d.Key.Year}",
                                count = d.Count()
                            });
                default:
                    return records.AsNoTracking()
                            .Where(ex => ex.TenantsId == tenantId && ex.DateCreated.Value.Year == year)
                            .GroupBy(d => new { Month = d.DateCreated.Value.Month, Year = d.DateCreated.Value.Year })
                            .Select(d => new
                            {
                                dt = $"{d.Key.Month}/{d.Key.Year}",
                                count = d.Count()
                            });
            }

        }

        /// <summary>
        /// Builds the home dashboard: twelve monthly counts of expirations, approvals and
        /// submissions, plus three expiration buckets.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("mainDashboard/{intYear}")]
        public async Task<Object> MainDashboard(int intYear)
        {
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            // The query below is run at once with a synchronous ToList, loading only four fields
            // into memory; every series and count after it is computed with LINQ to Objects on
            // that list.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            //Create the projection for a generic query
            var query = records
                             .AsNoTracking()
                             .Where(ex => (ex.DateApproved.Value.Year == intYear || ex.DateSubmitted.Value.Year == intYear || ex.ExpirationDate.Value.Year == intYear)
                                && ex.TenantsId == tenantId)
                             .Select(x => new
                             {
                                 ExpirationDate = x.ExpirationDate,
                                 ApprovalDate = x.DateApproved,
                                 DateSubmitted = x.DateSubmitted,
                                 Status = x.Status
                             }).ToList();

            //Get Exception Expirations Graph Data
            var expirationData = query
                        .Where(ex => ex.ExpirationDate != null && ex.ExpirationDate.Value.Year == intYear)
                        .GroupBy(d => new { Month = d.ExpirationDate.Value.Month, Year = d.ExpirationDate.Value.Year })
                        .Select(d => new
                        {
                            dt = $"{new DateTime(d.Key.Year, d.Key.Month, 1, 0, 0, 0, 0):MMM yyyy}",
                            count = d.Count()
                        })
                        .ToList();

            //Get Exception Approvals Graph Data
            var approvalData = query
                        .Where(ex => ex.ApprovalDate != null && ex.ApprovalDate.Value.Year == intYear)
                        .GroupBy(d => new { Month = d.ApprovalDate.Value.Month, Year = d.ApprovalDate.Value.Year })
                        .Select(d => new
                        {
                            dt = $"{new DateTime(d.Key.Year, d.Key.Month, 1, 0, 0, 0, 0):MMM yyyy}",
                            count = d.Count()
                        })
                        .ToList();


            // Submitted Graph Data
            var submittedData = query
                                   .Where(ex => ex.DateSubmitted.Value.Year == intYear)
                                   .GroupBy(d => new { Month = d.DateSubmitted.Value.Month, Year = d.DateSubmitted.Value.Year })
                                   .Select(d => new
                                   {
                                       dt = $"{new DateTime(d.Key.Year, d.Key.Month, 1, 0, 0, 0, 0):MMM yyyy}",
                                       count = d.Count()
                                   })
                                   .ToList();

            // Receives one entry per month, January through December.
            var homeGraphData = new List<object>();

            // The loop bound is the first instant of the next year, so dt takes the twelve
            // first-of-month values of intYear.
            DateTime dt = new DateTime(intYear, 1, 1, 0, 0, 0, 0);

            while (dt < new DateTime(intYear + 1, 1, 1, 0, 0, 0, 0))
            {
                // The label is built with the same "MMM yyyy" format as the three series, so the
                // string equality below lines them up; a month missing from a series keeps a count
                // of 0.
                string monthYear = $"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int expire = 0;
                int appr = 0;
                int sub = 0;

                // Each label occurs at most once per series because the grouping is by month and
                // year, so MinBy only picks that single entry, or null for a month with no data.
                var xp = expirationData.Where(x => x.dt == monthYear).MinBy(x => x.dt);
                if (xp != null)
                {
                    expire = xp.count;
                }

                var ax = approvalData.Where(x => x.dt == monthYear).MinBy(x => x.dt);
                if (ax != null)
                {
                    appr = ax.count;
                }

                var sx = submittedData.Where(x => x.dt == monthYear).MinBy(x => x.dt);
                if (sx != null)
                {
                    sub = sx.count;
                }


                // The client receives month, submitted, approved and expired for each month.
                homeGraphData.Add(new { month = monthYear, submitted = sub, approved = appr, expired = expire });

                dt = dt.AddMonths(1);
            }


            // The three counts run over the in-memory list, so they cover only records that
            // matched the year filter, with no status test. With today June 1 and midnight-valued
            // dates, July 1 is counted in expireSoon, July 2 in nearingExpiration, and May 31 in
            // beyondExpiration. A null expiration date fails every comparison and is counted in
            // none of them.
            return new
            {
                homeGraphData = homeGraphData,
                nearingExpiration = query.Count(x => x.ExpirationDate > DateTime.Today.AddDays(30)),
                beyondExpiration = query.Count(x => x.ExpirationDate < DateTime.Today),
                expireSoon = query.Count(x => x.ExpirationDate >= DateTime.Today && x.ExpirationDate <= DateTime.Today.AddDays(30))
            };

        }

        /// <summary>
        /// Counts all of the tenant's exceptions grouped by a client-chosen field, with no date
        /// filter, keeping the first ten groups in key order.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            //Get the exception query
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = records
                        .AsNoTracking()
                        .Include(x => x.ExceptionOwner)
                        .Where(x => x.TenantsId == tenantId)
                        .AsQueryable();

            // A path that fails the check returns 400 before any query runs.
            if (!IsPropertyPath(strGroupBy)) { return BadRequest("Invalid group by field."); }

            return await query
                             .GroupBy(strGroupBy)
                             .Select("new(Key AS Name, COUNT() AS Count)")
                             .OrderBy("Name")
                             .Take(10).ToDynamicListAsync();
        }

        /// <summary>
        /// Like Dashboard, but limited to exceptions linked to one parent record by id and module
        /// name.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ExceptionUser, ReadOnly")]
        [HttpGet("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        public async Task<object> DashboardByParent(string strGroupBy, int intId, string strModule)
        {
            //Get the exception query
            var records = _rbacService.FindByUser<atlas.Models.exceptions>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = records
                        .AsNoTracking()
                        .Include(x => x.ExceptionOwner)
                        .Include(x => x.Facility)
                        .Include(x => x.Org)
                        .Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule)
                        .AsQueryable();

            // The grouping string is checked the same way as in the other dynamic group-by
            // actions.
            if (!IsPropertyPath(strGroupBy)) { return BadRequest("Invalid group by field."); }

            // Grouping, counting, sorting and taking ten groups all run in the database through
            // the dynamic LINQ expressions.
            return await query
                            .GroupBy(strGroupBy)
                            .Select("new(Key AS Name, COUNT() AS Count)")
                            .OrderBy("Name")
                            .Take(10).ToDynamicListAsync();
        }

        /// <summary>
        /// Accepts only a dot-separated chain of public instance properties of the exceptions
        /// model, matched case-insensitively, each segment resolved on the type of the one before.
        /// Every dynamic GroupBy call runs this check before the string reaches
        /// System.Linq.Dynamic.Core, so only member paths such as "Status" or "Org.Name" get
        /// through.
        /// </summary>
        private static bool IsPropertyPath(string path)
        {
            // Null, empty or whitespace-only input fails here, so the dynamic GroupBy never
            // receives an empty expression.
            if (string.IsNullOrWhiteSpace(path)) { return false; }

            // Resolution starts on the exceptions model, the element type of every query that uses
            // this check.
            Type type = typeof(atlas.Models.exceptions);
            // Splitting on '.' handles both single names such as "Status" and nested paths one
            // segment at a time.
            foreach (var part in path.Split('.'))
            {
                // Each segment is trimmed, so "Org . Name" resolves the same as "Org.Name"; an
                // empty segment, as in "Org..Name", finds no property and fails.
                var name = part.Trim();
                // Names are matched case-insensitively against the public instance properties of
                // the current type only.
                var prop = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                               .FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                // A property for which QueryHelper.IsSecret returns true is rejected at any depth
                // of the path, as is a segment with no matching property.
                if (prop == null || QueryHelper.IsSecret(prop)) { return false; }
                // Walking into the property's type lets a path reach navigation members, e.g.
                // "Facility" then a property of the facility type.
                type = prop.PropertyType;
            }

            // Reaching this point means every segment resolved; "status" passes, while
            // "Status.Foo" fails at its second segment because string has no Foo property.
            return true;
        }
    }
}
