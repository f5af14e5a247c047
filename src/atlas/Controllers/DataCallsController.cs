/*
 * Serves the data-call API: listing, counting, charting, calendar views, search, creation, and
 * batch generation of recurring data calls. Nearly every action starts from
 * _rbacService.FindByUser<datacalls> for the signed-in user's name and then narrows to the tenant
 * that _userSvc reports for that user, so results are scoped by both permission and tenant. Read
 * queries use AsNoTracking and are projected, or mapped through AutoMapper to DataCallViewModel,
 * before they are returned. The dynamic grouping endpoints accept a property path only after
 * IsGroupingPath has checked it against datacalls. Writes go through the shared ATLASDbContext and
 * are followed by history rows or audit logs.
 */
using System.Linq.Dynamic.Core;
using System.Reflection;
using atlas.Helpers;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using atlas.Models;
using atlas.Services;
using Atlas.Models;
using Atlas.ResponseModels;


namespace atlas.Controllers;

using Atlas.Application.Interfaces;
using atlas.ViewModels;

[Authorize()]
[Route("/api/datacalls")]
public partial class DataCallsController : Controller
{
    /// <summary>
    /// The context serves the one read done outside the RBAC scope (the Users table in
    /// UserOpenItemsDays) and every insert, and inserts are committed with SaveChangesAsync on this
    /// same instance.
    /// </summary>
    private readonly ATLASDbContext _context;
    private readonly IMapper _mapper;
    private readonly Atlas.ServiceContracts.IUserService _userSvc;
    private readonly Microsoft.Extensions.Logging.ILogger<DataCallsController> _logger;
    private readonly Atlas.ServiceContracts.IRbacService _rbacService;
    private readonly Atlas.ServiceContracts.IValidatorService _validatorService;
    private readonly Atlas.ServiceContracts.IHistoryService _historyService;
    private readonly IDataCallService _dataCallService;

    /// <summary>
    /// All collaborators come from dependency injection, and the constructor only stores them.
    /// </summary>
    public DataCallsController(
        ATLASDbContext context, 
        IMapper mapper, 
        Atlas.ServiceContracts.IUserService userSvc,
        Microsoft.Extensions.Logging.ILogger<DataCallsController> logger,
        Atlas.ServiceContracts.IRbacService rbacService,
        Atlas.ServiceContracts.IValidatorService validatorService,
        Atlas.ServiceContracts.IHistoryService historyService,
        IDataCallService dataCallService)
    {
        _context = context;
        _mapper = mapper;
        _userSvc = userSvc;
        _logger = logger;
        _rbacService = rbacService;
        _validatorService = validatorService;
        _historyService = historyService;
        _dataCallService = dataCallService;
    }

    /// <summary>
    /// Returns the requested user with a count of that user's in-progress data calls that the
    /// caller can see and that are due no later than intDays from now. There is no lower date
    /// bound, so calls that are already overdue are counted too. Example: with intDays 7, every
    /// visible in-progress call led by strUserId and due on or before the moment seven days ahead
    /// is counted.
    /// </summary>
    [HttpGet]
    [Route("/api/datacalls/userOpenItemsDays/{strUserId}/{intDays}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> UserOpenItemsDays(string strUserId, int intDays)
    {
        // Only the requested user is selected, with the count for lead strUserId within the
        // caller's visible set.
        var outterQuery = from u in _context.Users
                          where u.Id == strUserId
                          select new
                          {
                              //if there is a date between the current day and the previously specified number of days,
                              //a count will be given here.
                              Count = _rbacService.FindByUser<datacalls>(User.Identity.Name)
                                                  .Where(x => x.DataCallLeadId == strUserId
                                                           && x.Status == "In Progress"
                                                           && x.DateDue <= System.DateTime.Now.AddDays(intDays)).Count(),
                              u.Email,
                              u.FirstName,
                              u.LastName,
                              u.Id,
                              TenantId = 0,
                          };

        // Rows with a zero count are dropped, so the list is empty when strUserId leads no
        // matching calls or matches no user.
        var query = (from q in outterQuery
                     where q.Count > 0
                     select q).ToList();
        // The rows are wrapped in an object with a Result property, and TenantId in each row is
        // the constant 0, not a value read from the user.
        return new { Result = query };
    }
    /// <summary>
    /// Counts every data call the caller may see within the caller's tenant, with no status or date
    /// filter.
    /// </summary>
    [HttpGet]
    [Route("/api/datacalls/getCount")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<int> GetCount()
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking().Where(x => x.TenantsId == tenantId);
        return await query.CountAsync();
    }

    /// <summary>
    /// Overdue here means still "In Progress" and due before the start of today, so a call due at
    /// any time today is left out. Results are ordered earliest-due first and include facility, org
    /// and lead for the mapper.
    /// </summary>
    [HttpGet]
    [Route("/api/datacalls/getOverdueList")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<IEnumerable<DataCallViewModel>> GetOverdueList()
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId)
            .Where(t => t.Status == "In Progress" && t.DateDue < DateTime.Today)
            .OrderBy(t => t.DateDue);

        // AutoMapper enumerates the query here, and that is when the database is read.
        var model = _mapper.Map<List<DataCallViewModel>>(query);

        return model;
    }

    /// <summary>
    /// Produces chart-ready pairs, one {name, value} entry per Status, counting the tenant's calls
    /// requested in the given year. A year with no calls gives an empty list.
    /// </summary>
    [HttpGet]
    [Route("mainDashboardChart/{year}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> MainDashboardChart(int year)
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.DateRequested.Year == year);

        return await query.GroupBy(x => x.Status).Select(x => new { name = x.Key, value = x.Count() }).ToListAsync();
    }
    /// <summary>
    /// Counts in-progress calls whose due date falls anywhere in intYear, whether that date is past
    /// or still ahead.
    /// </summary>
    [HttpGet("mainDashboard/{intYear}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> MainDashboard(int intYear)
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.DateDue.Year == intYear && x.Status == "In Progress");

        return new { Count = await query.CountAsync() };
    }
    /// <summary>
    /// Unlike GetOverdueList, this compares against the current moment rather than the start of
    /// today, so a call due earlier today is counted here but is absent from that list.
    /// </summary>
    [HttpGet("mainDashboardOverdue")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> MainDashboardOverdue()
    {
        // Get all data calls that are "In Progress" and have a due date before today.
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.Status == "In Progress" && x.DateDue < DateTime.Now);
        return new { Count = await query.CountAsync() };
    }
    /// <summary>
    /// Counts calls due within the next seven days from now, whatever their status, because no
    /// Status filter is applied.
    /// </summary>
    [HttpGet("mainDashboardUpcoming")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> MainDashboardUpcoming()
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        // The upcoming window's start is the first of days 0..6 from now, so the current time
        // of day today.
        var nextWeekBegin = (from x in Enumerable.Range(0, 7) select System.DateTime.Now.AddDays(x)).First().ToString();
        // The window's end is the first of Range(7, 14), so seven days ahead; both bounds
        // round-trip through strings and are parsed back inside the query.
        var nextWeekEnd = (from x in Enumerable.Range(7, 14) select System.DateTime.Now.AddDays(x)).First().ToString();

        // Since nextWeekBegin is the current moment, the Today comparison adds nothing, and the
        // window runs from just after now up to and including seven days later. Example: at 10:00
        // on the 3rd, a call due at 09:00 on the 10th counts, and one due at 11:00 on the 10th
        // does not.
        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.DateDue > System.DateTime.Today &&
                        x.DateDue > DateTime.Parse(nextWeekBegin) &&
                        x.DateDue <= DateTime.Parse(nextWeekEnd));

        return new { Count = await query.CountAsync() };
    }
    /// <summary>
    /// Clones an existing data call (intId) into a series of new in-progress calls, one series per
    /// user id in the body, with each user becoming the DataCallLead of that user's copies.
    /// strFrequency is a number of days that picks the step: under 15 steps by days, 15 to 364
    /// steps by whole months (days / 30), and exactly 365 steps by one year. Anything larger
    /// creates only the copy at dtStart. The response is the total number of copies created.
    /// </summary>
    [HttpPost]
    [Route("/api/datacalls/batchRecurring/{intId}/{dtStart}/{dtEnd}/{strFrequency}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser")]
    public async Task<IActionResult> BatchRecurring(int intId, DateTime dtStart, DateTime dtEnd, int strFrequency, [FromBody] String[] strUserIds)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        var dc = new List<datacalls>();

        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        string strUserId = await _userSvc.GetUserIdByUserName(base.User.Identity.Name);

        // The source call must be visible to the caller and belong to the caller's tenant.
        // Otherwise old is null, every user's loop is skipped, and the response is Ok(0) with
        // nothing saved.
        var query = db.AsNoTracking()
            .Where(x => x.Id == intId)
            .Where(x => x.TenantsId == tenantId);

        var old = await query.FirstOrDefaultAsync();

        int newDcCount = 0;

        // Each user restarts the series at dtStart, so N user ids produce N parallel series with
        // identical due dates.
        foreach (string strUser in strUserIds)
        {
            int intCount = 0;
            DateTime dtCurrent = dtStart;

            if (old is not null)
            {
                while (dtCurrent <= dtEnd)
                {
                    var newRecord = new datacalls();
                    // The first pass (intCount 0) keeps dtStart as the due date. Each later pass
                    // first advances dtCurrent from the previous due date and then applies the end
                    // check.
                    if (intCount > 0)
                    {
                        var dtPrevious = dtCurrent;
                        //greater than or equal to 1, less than 15 has "days" as a value
                        if (strFrequency < 15)
                        {
                            dtCurrent = dtCurrent.AddDays(strFrequency);
                        }
                        else if (strFrequency < 365)
                        {
                            //frequency is converted to months by dividing by 30
                            var intMonths = strFrequency / 30;
                            // Integer division truncates: 45 gives one month and 90 gives three.
                            // Values from 15 to 29 give zero months, which leaves the date
                            // unchanged and trips the no-progress check below.
                            dtCurrent = dtCurrent.AddMonths(intMonths);
                        }
                        else if (strFrequency == 365)
                        {
                            dtCurrent = dtCurrent.AddYears(1);
                        }
                        else
                        {
                            break;
                        }
                        // Ends any series whose step did not move the date forward, such as a zero
                        // or negative frequency or a zero-month step, which would otherwise repeat
                        // the same date forever.
                        if (dtCurrent <= dtPrevious)
                        {
                            break;
                        }
                    }
                    //dates do not include the end date. 
                    //This was decided to prevent too many recurring instances.
                    //eg: if the period is every 30 days for 1 year, there will be 12 instances; one per month.
                    if (dtCurrent < dtEnd)
                    {
                        // Example: frequency 7, dtStart the 1st and dtEnd the 22nd give due dates
                        // of the 1st, 8th and 15th. The next step lands on the 22nd, which is not
                        // strictly before dtEnd, so the loop breaks.
                        newRecord.DateDue = dtCurrent;
                        newRecord.DateCreated = DateTime.UtcNow;
                        newRecord.CreatedById = strUserId;
                        newRecord.DateLastUpdated = DateTime.UtcNow;
                        newRecord.LastUpdatedById = strUserId;
                        newRecord.OtherTrackingNumber = old.OtherTrackingNumber;
                        newRecord.DataCallLeadId = strUser;
                        newRecord.DateRequested = old.DateRequested;
                        newRecord.DateCompleted = null;
                        newRecord.Title = old.Title;
                        newRecord.Description = old.Description;
                        newRecord.Status = "In Progress";
                        newRecord.FacilityId = old.FacilityId;
                        newRecord.OrgId = old.OrgId;
                        newRecord.ParentId = old.ParentId;
                        newRecord.ParentModule = old.ParentModule;
                        newRecord.IsPublic = old.IsPublic;
                        newRecord.TenantsId = tenantId;
                        //set a UUID
                        if (String.IsNullOrEmpty(newRecord.UUID))
                        {
                            // Each copy gets its own UUID rather than sharing the source's.
                            newRecord.UUID = System.Guid.NewGuid().ToString();
                        }
                        _context.DataCalls.Add(newRecord);
                        intCount++;

                        // Saving per record is what assigns newRecord.Id, which the history row
                        // below needs as its recordID.
                        await _context.SaveChangesAsync();

                        var id = newRecord.Id;
                        

                        dc.Add(newRecord);

                        var history = new history
                        {
                            Title = newRecord.Title,
                            UserId = strUserId,
                            eventDate = DateTime.UtcNow,
                            eventType = "Create",
                            module = "datacalls",
                            recordID = id
                        };

                        // This history row is not saved here. It is committed by the next
                        // iteration's SaveChangesAsync or by the final save after the loops.
                        _context.History.Add(history);
                        newDcCount++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        // Commits the last pending history row, or nothing when no copies were made.
        await _context.SaveChangesAsync();
        return Ok(newDcCount);
    }
    /// <summary>
    /// Returns calls due in the same month and year as dtDate, ordered by due date. A facility or
    /// org id of 0, and a userId of the literal text "undefined", each mean no filter on that
    /// field.
    /// </summary>
    [HttpGet]
    [Route("/api/datacalls/calendarDataCalls/{dtDate}/{fId}/{orgId}/{userId}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<IEnumerable<DataCallViewModel>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.DateDue.Month == dtDate.Month && x.DateDue.Year == dtDate.Year);

        if (fId != 0)
        {
            query = query
                .Where(x => x.Facility.Id == fId);
        }

        if (orgId != 0)
        {
            query = query
                .Where(x => x.Org.Id == orgId);
        }

        if (userId != "undefined")
        {
            query = query
                .Where(x => x.DataCallLeadId == userId);
        }

        var test = query.OrderBy(x => x.DateDue);

        var model = await test.ToListAsync();
        var model2 = _mapper.Map<List<DataCallViewModel>>(model);
        return model2;


    }
    /// <summary>
    /// Groups the filtered calls by a caller-chosen property path and returns at most ten {Name,
    /// Count} rows sorted by Name.
    /// </summary>
    [HttpPost]
    [Route("graph")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> Graph([FromBody] SearchModel s)
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId).AsQueryable();

        // Both SearchModel filters are applied before grouping, so the counts cover only the
        // filtered set.
        query = query.DataCallBaseQuery(s);

        query = query.FilterQuery(s);

        // The path is checked before it reaches the dynamic LINQ GroupBy, which parses its string
        // argument as an expression. Only dotted chains of existing datacalls properties not
        // flagged by QueryHelper.IsSecret get through, and anything else gets a 400.
        if (!IsGroupingPath(s.GroupBy))
        {
            return BadRequest();
        }

        // OrderBy on Name runs before Take(10), so the ten groups returned are the first ten by
        // key, not the ten largest.
        return await query.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
    }
    /// <summary>
    /// Same shape as Graph, but limited to calls due in year, with the grouping path taken from the
    /// URL instead of a SearchModel.
    /// </summary>
    [HttpGet]
    [Route("graphByDate/{strGroupBy}/{year}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<object> GraphByDate(string strGroupBy, int year)
    {
        var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId && x.DateDue.Year == year).AsQueryable();

        if (!IsGroupingPath(strGroupBy))
        {
            return BadRequest();
        }

        return await query.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
    }

    /// <summary>
    /// Accepts a dotted path only if each segment names a public instance property, matched
    /// case-insensitively, of the type reached so far, starting at datacalls, and no segment is
    /// flagged by QueryHelper.IsSecret. Example: "Facility.Id" checks Facility on datacalls, then
    /// Id on Facility's type.
    /// </summary>
    private static bool IsGroupingPath(string path)
    {
        // Null, empty or whitespace paths are rejected before any lookup.
        if (string.IsNullOrWhiteSpace(path))
        {
            return false;
        }
        var type = typeof(datacalls);
        foreach (var part in path.Split('.'))
        {
            var prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null || QueryHelper.IsSecret(prop))
            {
                return false;
            }
            // Moving to the property's type lets the next segment be looked up on the navigation
            // target.
            type = prop.PropertyType;
        }
        return true;
    }

    /// <summary>
    /// Filtering and shaping are done entirely by IDataCallService.Filter, and this action adds
    /// only routing and role checks.
    /// </summary>
    [HttpPost]
    [Route("filterDataCalls")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<ListView<object>> Filter([FromBody] SearchModel s)
    {
        return await _dataCallService.Filter(s);
    }
    /// <summary>
    /// Searches the caller's visible, tenant-scoped calls by one field chosen by a code. An
    /// unrecognized code adds no filter, so all such calls are returned.
    /// </summary>
    [HttpGet]
    [Route("/api/datacalls/queryByCustomField/{strFieldName}/{strValue}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
    public async Task<IEnumerable<DataCallViewModel>> QueryByCustomField(string strFieldName, string strValue)
    {
            var db = _rbacService.FindByUser<datacalls>(base.User.Identity.Name);

    int tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

        var query = db.AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.DataCallLead)
            .Where(x => x.TenantsId == tenantId);

        // Codes match case-sensitively, so "title" falls through to no filter. TITLE, DESCRIPTION
        // and OTRACK use substring matching, while FAC, ORG and DCL require equality.
        switch (strFieldName)
        {
            case "TITLE":
                query = query.Where(d => d.Title.Contains(strValue));
                break;
            case "DESCRIPTION":
                query = query.Where(d => d.Description.Contains(strValue));
                break;
            case "FAC":
                // FAC and ORG expect strValue to hold an integer id.
                query = query.Where(d => d.FacilityId == Int32.Parse(strValue));
                break;
            case "ORG":
                query = query.Where(d => d.OrgId == Int32.Parse(strValue));
                break;
            case "DCL":
                query = query.Where(d => d.DataCallLeadId == strValue);
                break;
            case "OTRACK":
                query = query.Where(d => d.OtherTrackingNumber.Contains(strValue));
                break;
        }

        var model = await query.ToListAsync();
        var model2 = _mapper.Map<IEnumerable<DataCallViewModel>>(model);
        return model2;
    }
    /// <summary>
    /// Creates one data call from the posted model and stamps tenant, creator and timestamps from
    /// the signed-in user. It then records an audit log and a time-travel link before returning the
    /// mapped entity.
    /// </summary>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser")]
    public async Task<IActionResult> Create([FromBody] DataCallCreateModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        var validationError = Validate(d);

        // Validate returns an empty string when d passes, and any other text is sent back as the
        // 400 body.
        if (validationError == String.Empty)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity.Name);

            string strUser = await _userSvc.GetUserIdByUserName(base.User.Identity.Name);

            var dataCall = new datacalls
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                UUID = Guid.NewGuid().ToString(),

                ParentId = d.ParentId,
                ParentModule = d.ParentModule,
                OtherTrackingNumber = d.OtherTrackingNumber,
                DataCallLeadId = d.DataCallLeadId,
                DateRequested = d.DateRequested,
                DateDue = d.DateDue,
                Status = d.Status,
                DateCompleted = d.DateCompleted,
                Title = d.Title,
                Description = d.Description,
                FacilityId = d.FacilityId,
                OrgId = d.OrgId
            };

            _context.DataCalls.Add(dataCall);
            // The call is saved before the audit log and the link because both need the
            // database-assigned dataCall.Id.
            await _context.SaveChangesAsync();

            await _historyService.CreateAuditLog("datacalls", dataCall.Id, "Create");

            // The stored record is fetched through Get and serialized as JSON, so the time-travel
            // link holds a snapshot of it.
            var newDataCall = await Get(dataCall.Id);

            var serializedParent = JsonConvert.SerializeObject(newDataCall);
            var tts = new TimeTravelService(_context, null);

            await tts.CreateLinkAsync(strUser, dataCall.Id, "datacalls", serializedParent, tenantId);

            // The response maps the entity that was added, not the copy fetched through Get.
            return Ok(_mapper.Map<DataCallViewModel>(dataCall));
        }
        return BadRequest(validationError);
    }
}
