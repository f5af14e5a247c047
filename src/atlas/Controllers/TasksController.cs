/*
 * Exposes the REST endpoints for task records: lookups, calendar and dashboard counts, chart data,
 * recurring-task generation, and create, update and delete. Read endpoints build on the per-user
 * query from the RBAC service, filter it by the caller's tenant, and then either project anonymous
 * shapes or map entities to TaskViewModel through AutoMapper. Writes go straight through the
 * shared DbContext. Create and Update first run Validate, then save, write an audit entry, reload
 * the record through Get and store a JSON snapshot with TimeTravelService, in that order. Chart
 * endpoints that group by a caller-supplied field name pass it to Dynamic LINQ only after
 * IsValidGroupBy accepts it.
 */
using Asp.Versioning;
using AutoMapper;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Helpers;
using atlas.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Data;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller, because User.Identity.Name is the key each
    /// action uses to look up the tenant, the user id and the RBAC-visible set of tasks.
    /// </summary>
    [Authorize]
    [Route("/api/tasks")]
    public class TasksController : Controller
    {
        /// <summary>
        /// Used for inserts, updates, deletes and the custom-field join. Update and Delete also
        /// load the task through this context rather than through the RBAC query, and then check
        /// permission explicitly.
        /// </summary>
        private readonly ATLASDbContext _context;
        /// <summary>
        /// Turns task entities into TaskViewModel objects for most read endpoints and for the
        /// bodies returned by Create and Update.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Resolves the caller's tenant id, user id and Administrator role from the identity name.
        /// </summary>
        private readonly IUserService _userSvc;
        private readonly ILogger<TasksController> _logger;
        /// <summary>
        /// FindByUser supplies the starting query of tasks the caller may see. CanUpdate gates
        /// Update and Delete on non-public tasks.
        /// </summary>
        private readonly IRbacService _rbacService;
        /// <summary>
        /// Only Validate uses this, to check the parent id and parent module pair.
        /// </summary>
        private readonly IValidatorService _validatorService;
        /// <summary>
        /// Writes the Create, Update and View audit entries after the related save or read has
        /// succeeded.
        /// </summary>
        private readonly IHistoryService _historyService;
        /// <summary>
        /// Only the Filter endpoint uses this; the other endpoints query in this controller.
        /// </summary>
        private readonly ITaskService _taskService;

        public TasksController(
            ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            ILogger<TasksController> logger,
            IRbacService rbacService,
            IValidatorService validatorService,
            IHistoryService historyService,
            ITaskService taskService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _taskService = taskService;
        }

        [HttpGet]
        [Route("/api/tasks/userOpenItemsDays/{strUserId}/{intDays}")]
        public async Task<dynamic> UserOpenItemsDays(string strUserId, int intDays)
        {
            // The RBAC query is built before the tenant lookup, but nothing runs against the
            // database until ToListAsync.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Zero or a negative day count falls back to a 30-day window. For example, intDays = 0
            // becomes 30, so the cutoff is today plus 30 days.
            if (intDays < 1)
            {
                intDays = 30;
            }

            // There is no lower bound on the due date, so overdue open items are returned along
            // with those due inside the window.
            DateTime dtDate = DateTime.Today.AddDays(intDays);

            // Filters by the user id in the route, not by the caller, and leaves out Closed and
            // Cancelled tasks. Results are sorted by due date, earliest first, and names are
            // joined as first name, a space, then last name.
            var tsk = await db
                .AsNoTracking()
                .Include(x => x.assignedTo)
                .Where(x => x.TenantsId == tenantId && x.assignedToId == strUserId && x.dueDate <= dtDate && x.status != "Closed" && x.status != "Cancelled")
                .Select(x => new
                {
                    x.UUID,
                    x.Id,
                    x.title,
                    Assignee = x.assignedTo.FirstName + " " + x.assignedTo.LastName,
                    x.dueDate,
                    createdBy = x.CreatedBy.FirstName + " " + x.CreatedBy.LastName,
                    x.DateCreated,
                    x.status,
                    x.percentComplete
                })
                .OrderBy(s => s.dueDate)
                .ToListAsync();

            // The anonymous projection is returned as dynamic, so its property names are what the
            // client receives.
            return tsk;
        }

        [HttpGet]
        [Route("/api/tasks/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<TaskViewModel>>> GetAllByParent(int intParentId, string strModule)
        {
            // Returns every visible task in the tenant attached to one parent record, identified
            // by both its numeric id and its module name.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            List<tasks> lstRecord;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            lstRecord = await db
                .AsNoTracking()
                .Include(t => t.assignedTo)
                .Include(x => x.Org)
                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(s => s.dueDate)
                .ToListAsync();

            // Both branches return 200 with a list. An unmatched parent yields an empty list
            // rather than NotFound.
            if (lstRecord.Count > 0)
            {
                var recordToReturn = _mapper.Map<List<TaskViewModel>>(lstRecord);
                return Ok(recordToReturn);
            }

            return Ok(new List<TaskViewModel>());
        }

        [HttpPost]
        [Route("/api/tasks/batchRecurring/{intId}/{dtStart}/{dtEnd}/{strFrequency}")]
        public async Task<IActionResult> BatchRecurring(int intId, DateTime dtStart, DateTime dtEnd, int strFrequency, [FromBody] string[] strUserIds)
        {
            // Model binding covers the route values and the body array of user ids. A DateTime or
            // frequency that cannot be parsed stops the request here.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string currentUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            List<tasks> tsk = new List<tasks>();
            // This is the template task. It must be visible to the caller and in the caller's
            // tenant. If it is not found, no copies are made and the response is Ok(0).
            tasks old = await db.AsNoTracking().Where(e => e.Id == intId && e.TenantsId == tenantId).FirstOrDefaultAsync();

            // Counts tasks created across all users. It is the only value returned.
            int newTaskCount = 0;

            // Start "copying" the original record to the new "recurring" ones
            foreach (string strUser in strUserIds)
            {
                // intCount is 0 on the first pass for each user, so the first copy always lands on
                // dtStart itself. Only later passes move the date forward.
                int intCount = 0;
                // Each user restarts from dtStart, so every listed user gets the same schedule of
                // due dates.
                DateTime dtCurrent = dtStart;

                if (old != null)
                {
                    // If dtStart is after dtEnd, the loop body never runs and that user gets no
                    // tasks.
                    while (dtCurrent <= dtEnd)
                    {
                        tasks newRecord = new tasks();

                        if (intCount > 0)
                        {
                            DateTime dtPrevious = dtCurrent;

                            // The frequency is a number of days. Values 14 or below step by that
                            // many days. For example, a frequency of 7 with a window of dtStart
                            // through dtStart + 29 days gives due dates at +0, +7, +14, +21 and
                            // +28, so five tasks per user.
                            if (strFrequency < 15)
                            {
                                // Daily
                                dtCurrent = dtCurrent.AddDays(strFrequency);
                            }
                            else if (strFrequency < 365)
                            {
                                // Monthly
                                int intMonth = strFrequency / 30;

                                dtCurrent = dtCurrent.AddMonths(intMonth);
                            }
                            else if (strFrequency == 365)
                            {
                                // Yearly
                                dtCurrent = dtCurrent.AddYears(1);
                            }
                            else
                            {
                                // Unknown periodicity
                                break;
                            }

                            // Stops the loop whenever a step fails to advance the date: zero or
                            // negative day counts, and frequencies that round to zero months.
                            // Without this check the while condition would stay true forever.
                            // Frequencies above 365 break in the branch above, so in both cases
                            // each user still gets only the dtStart copy.
                            if (dtCurrent <= dtPrevious)
                            {
                                // Periodicity does not move forward
                                break;
                            }
                        }

                        // After a step, the new date can pass dtEnd. That pass then creates
                        // nothing, and the while condition ends the loop on its next check.
                        if (dtCurrent <= dtEnd)
                        {
                            #region set new record and copy values

                            // Each copy is a fresh open task with no progress: original due date
                            // equal to its own due date, zero slide, no closed date and 0 percent
                            // complete. Only descriptive fields come from the template.
                            newRecord.TenantsId = tenantId;
                            newRecord.dueDate = dtCurrent;
                            newRecord.originalDueDate = dtCurrent;
                            newRecord.dateSlide = 0;
                            newRecord.DateCreated = DateTime.UtcNow;
                            newRecord.CreatedById = currentUser;
                            newRecord.DateLastUpdated = DateTime.UtcNow;
                            newRecord.LastUpdatedById = currentUser;

                            // The assignee comes from the body array, not from the template.
                            newRecord.assignedToId = strUser;
                            newRecord.dateClosed = null;
                            newRecord.percentComplete = 0;
                            newRecord.status = "Open";
                            newRecord.statusUpdate = "";

                            newRecord.title = old.title;
                            newRecord.description = old.description;
                            newRecord.results = old.results;
                            newRecord.OrgId = old.OrgId;
                            newRecord.LevelOfEffort = old.LevelOfEffort;
                            newRecord.parentId = old.parentId;
                            newRecord.parentModule = old.parentModule;
                            newRecord.OtherIdentifier = old.OtherIdentifier;
                            newRecord.TaskType = old.TaskType;

                            // UUID is always empty on a new instance, so every copy gets its own
                            // GUID.
                            if (string.IsNullOrEmpty(newRecord.UUID))
                            {
                                newRecord.UUID = System.Guid.NewGuid().ToString();
                            }

                            _context.Tasks.Add(newRecord);

                            // Save to get recID for History
                            await _context.SaveChangesAsync();
                            int newId = newRecord.Id;

                            // Add to the list
                            tsk.Add(newRecord);

                            // Create audit record for new Task
                            history auditHistory = new history();
                            auditHistory.Title = newRecord.title;
                            auditHistory.UserId = currentUser;
                            auditHistory.eventDate = DateTime.UtcNow;
                            auditHistory.eventType = "Create";
                            auditHistory.module = "tasks";
                            // The history row is only added to the context here. It is written by
                            // the next iteration's save, or by the final save after the loops.
                            auditHistory.recordID = newId;

                            _context.History.Add(auditHistory);

                            #endregion

                            newTaskCount++;
                        }

                        intCount++;
                    }
                }
            }

            // Flushes the last pending history row. If nothing was created, this saves nothing.
            await _context.SaveChangesAsync();

            return Ok(newTaskCount);
        }

        [HttpGet("mainDashboard/{intYear}")]
        public async Task<dynamic> MainDashboard(int intYear)
        {
            // Returns six counters for the dashboard. The first four cover tasks due in intYear;
            // the last two cover tasks due in the current month.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Only status and due date are loaded, so all the counting below runs in memory on
            // this list.
            var query = await db
                    .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.dueDate.Value.Year == intYear)
                .Select(x => new
                {
                    x.status,
                    x.dueDate
                })
                .ToListAsync();

            var results = query.Select(t => new
            {
                Status = t.status,
                DueDate = t.dueDate
            }).ToList();

            // Projects an empty tuple list to get an empty list whose anonymous element type has
            // the same property names and types as results. Both branches below can then assign to
            // monthResults.
            var monthResults = new List<Tuple<string, DateTime?>>().Select(t => new
            {
                Status = t.Item1,
                DueDate = t.Item2
            }).ToList();

            // When intYear is the current year, the current month's tasks are already in results.
            // For any other year, a second query fetches tasks due in the current month of the
            // current year. The month and year come from the UTC clock.
            if (intYear == DateTime.UtcNow.Year)
            {
                monthResults = results.Where(x => x.DueDate.Value.Month == DateTime.UtcNow.Month).ToList();
            }
            else
            {
                monthResults = await db
                    .AsNoTracking()
                    .Where(x => x.TenantsId == tenantId && x.dueDate.Value.Year == DateTime.UtcNow.Year && x.dueDate.Value.Month == DateTime.UtcNow.Month)
                    .Select(x => new
                    {
                        Status = x.status,
                        DueDate = x.dueDate
                    })
                    .ToListAsync();
            }

            // Counts every Closed task due in intYear, whatever its closed date.
            int intClosed = results.Count(x => x.Status == "Closed");

            // Counts tasks that are neither Closed nor Cancelled and are due today or later,
            // measured against the local date from DateTime.Today.
            int intClosedOnTime = results.Count(x => (x.Status != "Closed" && x.Status != "Cancelled") && x.DueDate >= DateTime.Today);

            // Counts tasks that are not Closed or Cancelled and whose due date is before today.
            // With intClosedOnTime, this splits the still-active tasks of the year by due date.
            int intOverdue = results.Count(x => x.DueDate < DateTime.Today &&
                                                x.Status != "Closed" && x.Status != "Cancelled");

            int intTotalYear = results.Count();

            // These two counters come from monthResults, so they count the current month's tasks,
            // not the whole of intYear.
            int intClosedYear = monthResults.Count(x => x.Status == "Closed");
            int intOpenYear = monthResults.Count(x => x.Status != "Closed" && x.Status != "Cancelled");

            return new
            {
                intClosed,
                intClosedOnTime,
                intOverdue,
                intTotalYear,
                intClosedYear,
                intOpenYear
            };
        }

        [HttpGet]
        [Route("/api/tasks/calendarTasks/{dtDate}/{orgId}/{userId}")]
        public async Task<IEnumerable<TaskViewModel>> Calendar(DateTime dtDate, int orgId, string userId)
        {
            // Returns the tasks due in the calendar month of dtDate. Only its month and year are
            // used, and the day is ignored.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var x = db.AsNoTracking().Include(x => x.assignedTo).Include(x => x.Org)
                .Where(t => t.dueDate.Value.Month == dtDate.Month && t.dueDate.Value.Year == dtDate.Year)
                .Where(t => t.TenantsId == tenantId)
                .OrderBy(s => s.dueDate).AsQueryable();

            // An orgId of 0 means no organisation filter.
            if (orgId != 0)
            {
                x = x.AsQueryable().Where(x => x.Org.Id == orgId);
            }

            // The literal string "undefined" means no assignee filter, so any other value, even an
            // empty one, is matched against assignedToId.
            if (userId != "undefined")
            {
                x = x.AsQueryable().Where(x => x.assignedToId == userId);
            }

            List<tasks> lstrecordsToReturn = await x.ToListAsync();
            List<TaskViewModel> resultsToReturn = _mapper.Map<List<TaskViewModel>>(lstrecordsToReturn);

            return resultsToReturn;
        }

        [HttpPost]
        [Route("graph")]
        public async Task<dynamic> Graph([FromBody] SearchModel s)
        {
            // Returns at most ten groups, ordered by key name, each with a Name and a Count, for
            // the field named in s.GroupBy after the search filters are applied.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var x = db.Include(x => x.assignedTo).Include(x => x.Org).AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();

            // The tenant filter is applied first, and then the task-specific and generic search
            // filters from QueryHelper are layered on the same IQueryable.
            x = QueryHelper.TaskBaseQuery(x, s);
            x = QueryHelper.FilterQuery<tasks>(x, s);

            // The group-by text goes into a Dynamic LINQ expression, so it is checked before the
            // query runs. A rejected name returns an empty list rather than an error.
            if (!IsValidGroupBy(s.GroupBy))
            {
                return new List<object>();
            }

            // Because the groups are sorted by Name before Take(10), groups past the tenth in key
            // order are dropped, not the smallest groups.
            var count = await x.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

            return count;
        }

        [HttpGet]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<dynamic> GraphByDate(string strGroupBy, int year)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Same grouping as Graph, restricted to tasks due in the given year and without search
            // filters.
            var x = db.Include(x => x.assignedTo).Include(x => x.Org).AsNoTracking().Where(x => x.TenantsId == tenantId && x.dueDate.Value.Year == year).AsQueryable();

            if (!IsValidGroupBy(strGroupBy))
            {
                return new List<object>();
            }

            var count = await x.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

            return count;
        }

        [HttpGet]
        [Route("graphDueDate/{year}")]
        public async Task<dynamic> GraphDueDate(int year)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Closed tasks whose closed date is after their due date, grouped by the month they
            // were closed in. The labels use the "MMM yyyy" pattern, which is the same pattern the
            // month loop below builds.
            var tsk = await db
                    .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.dateClosed.Value.Year == year && x.status == "Closed" && x.dueDate < x.dateClosed)
                .GroupBy(d => new
                {
                    month = d.dateClosed.Value.Month,
                    year = d.dateClosed.Value.Year,
                })
                    .Select(d => new
                    {
                        dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0)),
                        count = d.Count()
                    })
                    .ToListAsync();

            // Closed tasks with a due date on or before the closed date, counted as on time,
            // grouped the same way.
            var tskClosedOnTime = await db
                    .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.dateClosed.Value.Year == year && x.status == "Closed" && x.dueDate >= x.dateClosed)
                .GroupBy(d => new
                {
                    month = d.dateClosed.Value.Month,
                    year = d.dateClosed.Value.Year,
                })
                    .Select(d => new
                    {
                        dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0)),
                        count = d.Count()
                    })
                    .ToListAsync();

            var report = new List<object>();
            // Walks from the first of January one month at a time. The last value to pass the test
            // is the first of December, so the report always has twelve entries, in calendar
            // order.
            for (var day = new DateTime(year, 1, 1); day <= new DateTime(year, 12, 31, 23, 59, 59); day = day.AddMonths(1))
            {
                // The label is built from the first of the month so it lines up with the labels
                // produced by the grouped queries.
                string dt = $"{new DateTime(day.Year, day.Month, 1, 0, 0, 0, 0):MMM yyyy}";

                int intClosedOnTime = 0;
                int intClosed = 0;

                // Each label has at most one row per list, so MinBy just returns that row or null.
                // Months with no closures stay at 0.
                var recordClosedOnTime = tskClosedOnTime.Where(x => x.dt == dt).MinBy(x => x.dt);
                if (recordClosedOnTime != null)
                {
                    intClosedOnTime = recordClosedOnTime.count;
                }

                var record = tsk.Where(x => x.dt == dt).MinBy(x => x.dt);
                if (record != null)
                {
                    intClosed = record.count;
                }

                // Each entry carries the month label with the on-time and late counts for that
                // month.
                report.Add(new { dt, intClosedOnTime, intClosed });
            }
            return report;
        }

        [HttpGet]
        [Route("graphDueDateByStatus/{year}")]
        public async Task<dynamic> GraphDueDateByStatus(int year)
        {
            // Counts tasks due in the given year by due month and status, then spreads them over
            // twelve fixed monthly entries.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The group key includes status, so each month can have one row per distinct status
            // value.
            var tsk = await db
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.dueDate.Value.Year == year)
                .GroupBy(d => new
                {
                    month = d.dueDate.Value.Month,
                    year = d.dueDate.Value.Year,
                    status = d.status
                })
                    .Select(d => new
                    {
                        dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0)),
                        status = d.Key.status,
                        count = d.Count()
                    })
                    .ToListAsync();

            var report = new List<object>();
            for (var day = new DateTime(year, 1, 1); day <= new DateTime(year, 12, 31, 23, 59, 59); day = day.AddMonths(1))
            {
                // gets first day (prevents day issue)
                string dt = $"{new DateTime(day.Year, day.Month, 1, 0, 0, 0, 0):MMM yyyy}";

                int intOpen = 0;
                int intClosed = 0;
                int intDraft = 0;
                int intCancelled = 0;

                // Only four statuses are reported: Open, Closed, Backlog and Cancelled. Rows with
                // any other status are ignored.
                var recordOpen = tsk.Where(x => x.dt == dt && x.status == "Open").MinBy(x => x.dt);

                if (recordOpen != null)
                {
                    intOpen = recordOpen.count;
                }

                var recordClosed = tsk.Where(x => x.dt == dt && x.status == "Closed").MinBy(x => x.dt);

                if (recordClosed != null)
                {
                    intClosed = recordClosed.count;
                }

                // Backlog rows are reported under the intDraft name.
                var recordDraft = tsk.Where(x => x.dt == dt && x.status == "Backlog").MinBy(x => x.dt);

                if (recordDraft != null)
                {
                    intDraft = recordDraft.count;
                }

                var recordCancelled = tsk.Where(x => x.dt == dt && x.status == "Cancelled").MinBy(x => x.dt);

                if (recordCancelled != null)
                {
                    intCancelled = recordCancelled.count;
                }

                // Months and statuses with no matching row keep 0, so the client always gets four
                // numbers per month.
                report.Add(new { dt, intOpen, intClosed, intDraft, intCancelled });
            }
            return report;
        }

        [HttpGet]
        [Route("dashboard/{strGroupBy}")]
        public async Task<dynamic> Dashboard(string strGroupBy)
        {
            // Same top-ten grouping as Graph, across all visible tasks in the tenant, with no date
            // or search filter.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var x = db.Include(x => x.assignedTo).Include(x => x.Org).AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();

            if (!IsValidGroupBy(strGroupBy))
            {
                return new List<object>();
            }

            var count = await x.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

            return count;
        }

        [HttpGet]
        [Route("graphByOwnerThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<dynamic> GraphByOwnerThenStatus(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // dateField names which date column FilterWithinRange tests against dtStart and dtEnd.
            var tsk = db.Include(x => x.Org).Include(x => x.assignedTo).AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();
            var filtered = ReportingService.Tasks.FilterWithinRange(tsk, dateField, dtStart, dtEnd);

            // The query is run synchronously here, and both levels of grouping below run in memory
            // on the loaded tasks.
            var query = filtered.Select(x => x).ToList();

            // Groups by assignee and then, inside each assignee group, by status, giving one
            // element per assignee with a count for each status.
            var results = query
                 .GroupBy(x => new { x.assignedToId })
                 .Select(x => new
                 {
                     assignedToId = x.Key.assignedToId,
                     t = from p in x.AsEnumerable()
                         group p by p.status into g
                         select new
                         {
                             // All tasks in a status group share the assignee, so the first one
                             // supplies the display name.
                             whom = (from q in g.AsEnumerable()
                                     select q.assignedTo.FullName).First(),
                             cnt = g.Count(),
                             status = g.Key
                         }
                 })
                  .ToList();

            return results;
        }

        [HttpGet]
        [Route("getByDateRangeAndDateField/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<dynamic>> GetByDateRangeAndDateField(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // dateField picks the date column that FilterWithinRange compares with the range. The
            // records are then loaded synchronously and mapped to view models.
            var x = db.Include(x => x.Org).Include(x => x.assignedTo).AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();

            x = ReportingService.Tasks.FilterWithinRange(x, dateField, dtStart, dtEnd);

            List<tasks> records = x.ToList();
            List<TaskViewModel> resultsToReturn = _mapper.Map<List<TaskViewModel>>(records);

            return resultsToReturn;
        }

        [HttpGet]
        [Route("getByDateRangeAll/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<dynamic>> GetByDateRangeAll(DateTime dtStart, DateTime dtEnd)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Both ends of the range are inclusive, and only the due date is tested. Results are
            // ordered by due date, earliest first.
            List<tasks> records = await db
                .AsNoTracking()
                .Include(x => x.Org)
                .Include(x => x.assignedTo)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.dueDate >= dtStart && t.dueDate <= dtEnd)
                .OrderBy(t => t.dueDate)
                .ToListAsync();

            List<TaskViewModel> resultsToReturn = _mapper.Map<List<TaskViewModel>>(records);

            return resultsToReturn;
        }

        [HttpGet("otherIdentifierStartsWith/{strID}")]
        public async Task<IEnumerable<dynamic>> OtherIdentifierStartsWith(string strID)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Prefix match on OtherIdentifier, so the value "AB" matches identifiers that begin
            // with those two characters.
            List<tasks> records = await db
                .AsNoTracking()
                .Include(x => x.Org)
                .Include(x => x.assignedTo)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.OtherIdentifier.StartsWith(strID))
                .OrderBy(t => t.dueDate)
                .ToListAsync();

            List<TaskViewModel> resultsToReturn = _mapper.Map<List<TaskViewModel>>(records);

            return resultsToReturn;
        }

        [HttpGet]
        [Route("getMyActionsDueSoon/{intDays}/{intPage}/{intPageSize}")]
        public async Task<atlas.Models.ListView<dynamic>> GetMyActionsDueSoon(int intDays, int intPage, int intPageSize)
        {
            // The caller's own open tasks due on or before today plus intDays, including overdue
            // ones, returned one page at a time.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            var userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            DateTime dtDate = DateTime.Today.AddDays(intDays);

            // Only the status "Open" is included here, unlike the other due-date queries, which
            // exclude Closed and Cancelled.
            var x = db.AsNoTracking().Include(t => t.assignedTo).Where(x => x.TenantsId == tenantId)
                .Where(x => x.assignedToId == userId && x.dueDate <= dtDate)
                .Where(x => x.status == "Open").OrderBy(s => s.dueDate).AsQueryable();

            ListView<dynamic> lv = new ListView<dynamic>();

            // TotalItems counts every matching task before paging, so the client can work out the
            // number of pages.
            lv.TotalItems = await x.CountAsync();

            // Pages start at 1. For example, intPage = 3 with intPageSize = 10 skips 20 rows and
            // returns rows 21 to 30 in due-date order. Names come back as last name, a comma, then
            // first name.
            var recordsToReturn = await x.Select(x => new
            {
                x.Id,
                x.OtherIdentifier,
                x.title,
                AssignedTo = x.assignedTo.LastName + ", " + x.assignedTo.FirstName,
                x.assignedToId,
                x.dueDate,
                x.originalDueDate,
                x.status,
                x.dateSlide,
                x.percentComplete
            }).Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();

            lv.Items = recordsToReturn;
            return lv;
        }

        [HttpPost]
        [Route("filterTasks")]
        public async Task<ListView<dynamic>> Filter([FromBody] SearchModel s)
        {
            // Filtering, paging and the result shape are all handled by the task service.
            var lv = await _taskService.Filter(s);

            return lv;
        }

        [HttpGet]
        [Route("/api/tasks/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<TaskViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            // Finds tasks that have a custom field with exactly the given name and value.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            List<tasks> lstRecord = new();

            // Joins each task to custom field rows whose parentId is the task's Id. Restricting
            // moduleId to the tasks module keeps rows from other modules with the same numeric
            // parent id out. The tenant test is on the custom field row.
            lstRecord = await db
                .AsNoTracking()
                .Join(_context.CustomFieldsData,
                    tk => tk.Id,
                    cfd => cfd.parentId,
                    (tk, cfd) => new { tk, cfd })
                .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue &&
                    x.cfd.moduleId == (int)ValidModelProperties.IsRelatedToModule.tasks)
                .OrderBy(x => x.tk.title)
                .Select(h => h.tk)
                .ToListAsync();

            // With no matches the action returns null rather than an empty list.
            if (lstRecord.Count > 0)
            {
                var recordToReturn = _mapper.Map<List<TaskViewModel>>(lstRecord);
                return recordToReturn;
            }

            return null;
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] TaskCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when every rule passes. Otherwise it returns the
            // joined messages, which become the 400 body.
            var valid = Validate(d);

            if (valid == string.Empty)
            {
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                // The new task starts with its original due date equal to its due date and a slide
                // of 0, so later slides in Update are measured from this date.
                var t = new tasks
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    UUID = System.Guid.NewGuid().ToString(),
                    parentId = d.parentId,
                    parentModule = d.parentModule,
                    assignedToId = d.assignedToId,
                    title = d.title,
                    description = d.description,
                    results = d.results,
                    dueDate = d.dueDate,
                    originalDueDate = d.dueDate,
                    dateSlide = 0,
                    status = d.status,
                    dateClosed = d.dateClosed,
                    percentComplete = d.percentComplete,
                    statusUpdate = d.statusUpdate,
                    OrgId = d.OrgId,
                    LevelOfEffort = d.LevelOfEffort,
                    OtherIdentifier = d.OtherIdentifier,
                    TaskType = d.TaskType
                };

                _context.Tasks.Add(t);
                // Saving first gives t its Id, which the audit entry and the snapshot link both
                // need.
                await _context.SaveChangesAsync();
                await _historyService.CreateAuditLog("tasks", t.Id, "Create");
                // Reloads the task through the RBAC-filtered Get so the snapshot includes the
                // joined assignee, organisation and user records.
                var task = await Get(t.Id);
                TaskViewModel taskVM = task;

                TimeTravelService tts = new(_context, null);
                // Stores a JSON copy of the new task's view model, linked to the task id and the
                // tasks module.
                await tts.CreateLinkAsync(strUser, t.Id, nameof(ValidModelProperties.IsRelatedToModule.tasks), JsonConvert.SerializeObject(taskVM), tenantId);

                // The response is mapped from the entity that was just saved, not from the
                // reloaded copy.
                var recordToReturn = _mapper.Map<TaskViewModel>(t);
                return Ok(recordToReturn);
            }
            else
            {
                return BadRequest(valid);
            }
        }

        [HttpPut("{id}")]
        public async Task<IActionResult> Update(int id, [FromBody] TaskCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // The task is loaded with tracking and limited to the tenant, but not through the RBAC
            // query. Permission is checked separately below.
            var t = await _context.Tasks.AsTracking().Where(x => x.Id == id).Where(x => x.TenantsId == tenantId)
                .Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }
            else
            {
                // Public tasks skip the per-user permission check. Any other task needs CanUpdate,
                // and a refusal is logged and answered with 403.
                if (!t.IsPublic)
                {
                    bool canUpdate = await _rbacService.CanUpdate<tasks>(id, User.Identity.Name);
                    if (!canUpdate)
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Task #" + t.Id + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }

                var strValid = Validate(d);

                // This checks the Id in the body, not the route id. The route id alone decides
                // which record is changed.
                if (d.Id <= 0)
                {
                    return BadRequest("Invalid ID provided for updating the record.");
                }
                else
                {
                    if (strValid == string.Empty)
                    {
                        t.TenantsId = tenantId;
                        t.DateLastUpdated = DateTime.UtcNow;
                        t.LastUpdatedById = strUser;

                        #region original date to slide
                        int intDateSlide;
                        // The slide must be computed before t.dueDate is overwritten below,
                        // because the test compares the stored due date with the new one. A task
                        // with no original due date takes the new due date as its original, with a
                        // slide of 0.
                        if (!t.originalDueDate.HasValue)
                        {
                            t.originalDueDate = d.dueDate;
                            t.dateSlide = 0;
                        }
                        else if (t.dueDate != d.dueDate)
                        {
                            // The slide is measured from the original due date, not the previous
                            // one. For example, if the original is day D and the new due date is D
                            // + 10, the slide is 10. Moving back to D gives 0, and an earlier date
                            // gives a negative number.
                            intDateSlide = (int)(d.dueDate - t.originalDueDate).Value.TotalDays;
                            t.dateSlide = intDateSlide;
                        }
                        #endregion

                        t.assignedToId = d.assignedToId;
                        t.title = d.title;
                        t.description = d.description;
                        t.results = d.results;
                        t.dueDate = d.dueDate;
                        t.status = d.status;
                        t.dateClosed = d.dateClosed;
                        t.percentComplete = d.percentComplete;
                        t.statusUpdate = d.statusUpdate;
                        t.OrgId = d.OrgId;
                        t.LevelOfEffort = d.LevelOfEffort;
                        t.OtherIdentifier = d.OtherIdentifier;
                        t.TaskType = d.TaskType;

                        // Update marks every property as modified on a record that is already
                        // tracked. The audit entry and the snapshot follow only after the save
                        // succeeds.
                        _context.Tasks.Update(t);
                        await _context.SaveChangesAsync();
                        await _historyService.CreateAuditLog("tasks", t.Id, "Update");

                        // Reloads through Get for the snapshot, as in Create.
                        var task = await Get(t.Id);
                        TaskViewModel taskVM = task;

                        TimeTravelService tts = new(_context, null);
                        await tts.CreateLinkAsync(strUser, t.Id, nameof(ValidModelProperties.IsRelatedToModule.tasks), JsonConvert.SerializeObject(taskVM), tenantId);

                        var recordToReturn = _mapper.Map<TaskViewModel>(t);
                        return Ok(recordToReturn);
                    }
                    else
                    {
                        return BadRequest(strValid);
                    }
                }
            }
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public String Validate(TaskCreateModel tk)
        {
            // Messages are appended, each ending in a newline, so the caller gets every failed
            // rule at once. An empty result means the model is valid.
            var strValidate = String.Empty;

            // The parent check comes first, so its message, if any, leads the output.
            strValidate += _validatorService.ValidateParent(tk.parentId, tk.parentModule);

            if (string.IsNullOrEmpty(tk.title.Trim()))
            {
                strValidate += "Title is required.\n";
            }
            if (string.IsNullOrEmpty(tk.assignedToId.Trim()))
            {
                strValidate += "Assigned To is required.\n";
            }
            if (!tk.dueDate.HasValue)
            {
                strValidate += "Due Date is required.\n";
            }
            if (string.IsNullOrEmpty(tk.status.Trim()))
            {
                strValidate += "Status is required.\n";
            }

            // Status/PercentComplete rules

            if (tk.status == "Open")
            {
                if (tk.dateClosed.HasValue)
                {
                    strValidate += "You cannot enter a date closed if the status is set to Open.\n";
                }

                // An Open task with 100 percent complete is rejected. An Open task with any closed
                // date is also rejected.
                if (tk.percentComplete == 100)
                {
                    strValidate += "The percent complete must be less than 100 if the status is set to open.\n";
                }
            }
            else if (tk.status == "Closed")
            {
                // A Closed task needs a closed date that is not later than the current UTC time
                // and exactly 100 percent complete. For example, Closed with 90 percent and no
                // date produces two messages.
                if (!tk.dateClosed.HasValue)
                {
                    strValidate += "You must enter a date closed if the status is Closed.\n";
                }
                else
                {
                    if (tk.dateClosed > DateTime.UtcNow)
                    {
                        strValidate += "Date Closed cannot be in the future.\n";
                    }
                }
                if (tk.percentComplete != 100)
                {
                    strValidate += "The percent complete must be 100% if the status is Closed.\n";
                }
            }

            // Percent Complete Rules

            if (tk.percentComplete < 0 || tk.percentComplete > 100)
            {
                strValidate += "The percent complete must be between 0 and 100%.\n";
            }

            // Zero is allowed for Level of Effort. Only negative values are rejected.
            if (tk.LevelOfEffort < 0)
            {
                strValidate += "The Level of Effort (LOE) must be greater than or equal to zero.\n";
            }

            return strValidate;
        }

        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // The Administrator role lets a user delete tasks they did not create.
            bool bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");

            var t = await _context.Tasks.Where(x => x.Id == id)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }
            // Two checks apply in order. Non-public tasks first need CanUpdate; then only the
            // creator or an Administrator may delete. Passing the first check without the second
            // still returns 403.
            if (!t.IsPublic)
            {
                bool canUpdate = await _rbacService.CanUpdate<tasks>(id, User.Identity.Name);

                if (!canUpdate)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Task #" + t.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            if (t.CreatedById == strUser || bAdmin == true)
            {
                // Records in other subsystems that are linked to this task id are cleaned up
                // before the task row is removed.
                Maintenance maint = new Maintenance(_context);
                maint.CleanupSubsystems(id, nameof(ValidModelProperties.IsRelatedToModule.tasks));

                _context.Remove(t);
                await _context.SaveChangesAsync();

                return Ok(id);
            }

            return Forbid();
        }

        [HttpGet("{intId}")]
        public async Task<IActionResult> Find(int intId)
        {
            // Same query as Get, but it answers 404 when the task is missing or not visible, and
            // it records a View audit entry after a successful read.
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            tasks tsk;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            tsk = await db
                .AsNoTracking()
                .Include(x => x.assignedTo)
                .Include(x => x.Org)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intId && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (tsk == null)
            {
                return NotFound();
            }

            var result = _mapper.Map<TaskViewModel>(tsk);

            // The View entry is written only after the task was found and mapped.
            await _historyService.CreateAuditLog("tasks", tsk.Id, "View");

            return Ok(result);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<TaskViewModel> Get(int intId)
        {
            // Get User specific list of records to filter against
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            tasks tsk;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            tsk = await db
                .AsNoTracking()
                .Include(x => x.assignedTo)
                .Include(x => x.Org)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intId && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (tsk == null)
            {
                return null;
            }

            var result = _mapper.Map<TaskViewModel>(tsk);
            return result;
        }

        [HttpGet]
        [Route("report/{strReport}")]
        public async Task<dynamic> Report(string strReport)
        {
            var db = _rbacService.FindByUser<tasks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Two report names add a filter and a sort. Any other name returns every visible task
            // in the tenant, unsorted.
            var x = db.Include(x => x.Org).Include(x => x.assignedTo).AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();

            if (strReport == "Due in 90 Days")
            {
                // The window runs from today inclusive to today plus 90 days exclusive, for tasks
                // that are not Closed or Cancelled.
                x = x.AsQueryable().Where(t => t.dueDate >= DateTime.Today && t.dueDate < DateTime.Today.AddDays(90) && t.status != "Closed" && t.status != "Cancelled").OrderBy(t => t.dueDate);
            }

            if (strReport == "Overdue")
            {
                // Overdue means due before today and neither Closed nor Cancelled.
                x = x.AsQueryable().Where(t => t.dueDate < DateTime.Today && t.status != "Closed" && t.status != "Cancelled").OrderBy(t => t.dueDate);
            }

            // Names come back as last name, a comma, then first name.
            var recordsToReturn = await x.Select(x => new
            {
                x.Id,
                x.title,
                AssignedTo = x.assignedTo.LastName + ", " + x.assignedTo.FirstName,
                x.dueDate,
                x.status,
                x.percentComplete
            }).ToListAsync();

            return recordsToReturn;
        }

        private static bool IsValidGroupBy(string strGroupBy)
        {
            // Accepts only identifiers, or dotted paths of identifiers, that name a real property
            // path on tasks. Text such as "Org.Id" has the accepted form, while anything with
            // spaces, brackets or operators fails the pattern. This keeps arbitrary expression
            // text out of the Dynamic LINQ GroupBy calls.
            return !string.IsNullOrEmpty(strGroupBy) &&
                Regex.IsMatch(strGroupBy, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") &&
                QueryHelper.IsPropertyPath(typeof(tasks), strGroupBy);
        }
    }
}
