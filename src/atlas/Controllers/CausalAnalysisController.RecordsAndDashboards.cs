/*
 * Updates, deletes, reads and reports on causal analysis records, always scoped to the caller's
 * tenant, which is looked up from the user name on each request. Update and Delete load the record
 * by tenant and id, run the RBAC edit check only when the record is not public, then save. Update
 * also writes an audit entry and a time-travel snapshot built from Get. The read and report
 * endpoints start from the RBAC-filtered queryable and add the tenant filter, while the chart
 * endpoints query the context directly and count in the database before reshaping in memory.
 * Report and Dashboard take column names from the route and check them with IsOrdering and
 * IsPropertyPath before handing them to Dynamic LINQ.
 */
using Atlas.Entities;
using Atlas.ResponseModels;
using Atlas.Utilities;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Atlas.ServiceContracts;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;
using System.Data;
using System.Reflection;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class CausalAnalysisController : Controller
    {
        ///<summary>
        /// Update a specific Causal Analysis by ID
        /// </summary>
        /// <param name="id" type="int">
        /// ID of the record to update
        /// </param>
        /// <returns>
        /// Returns the updated record
        /// </returns>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CausalAnalysisUser, IssueScreener")]
        public async Task<IActionResult> Update(int id, [FromBody] CausalAnalysisCreateModel d)
        {
            //
            // Model Validation
            //
            if (!ModelState.IsValid)
            {
                // Malformed bodies are rejected before any tenant lookup or database query runs.
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // The record is loaded with tracking because its fields are changed and saved below.
            // Because of the tenant filter, an id from another tenant gives NotFound rather than
            // Forbid.
            Models.CausalAnalysis? u = await _context.CausalAnalysis.AsTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            string? strMessage;
            if (u == null)
            {
                return NotFound();
            }


            // Public records skip the RBAC check, so any caller holding one of the listed roles
            // can edit them.
            if (u.IsPublic == false)
            {
                //
                // 1. Check if user has permissions to edit this record
                //
                if (!await _rbacService.CanUpdate<Models.CausalAnalysis>(id, User.Identity.Name))
                {
                    _logger.LogWarning($"Unauthorized Access Attempt on Causal Analysis #" + u.Id + $" by " + User.Identity.Name);
                    return Forbid();
                }
            }
            // Validate returns an empty string when every rule passes and concatenated messages
            // otherwise. Its result is only acted on after the body id check.
            strMessage = Validate(d);
            // This checks the Id inside the body, not the route id that selected the record. The
            // two are not compared; the output below is rebuilt from the selected record.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            //
            // 4. Store Data
            //
            if (strMessage == string.Empty)
            {
                // The audit fields come from server UTC time and the caller, not from the body.
                // Properties not assigned here, such as CreatedById and IsPublic, keep their
                // stored values.
                u.DateLastUpdated = DateTime.UtcNow;
                u.LastUpdatedById = strUser;
                u.LeadAnalystId = d.LeadAnalystId;
                u.DateInitiated = d.DateInitiated;
                u.DateDue = d.DateDue;
                u.Status = d.Status;
                u.DateCompleted = d.DateCompleted;
                u.Title = d.Title;
                u.ProblemStatement = d.ProblemStatement;
                u.Category = d.Category;
                u.Significance = d.Significance;
                u.ExtentOfCondition = d.ExtentOfCondition;
                u.CulturalAssessment = d.CulturalAssessment;
                u.RiskAssessment = d.RiskAssessment;
                u.OperatingExperience = d.OperatingExperience;
                u.EventTimeline = d.EventTimeline;
                u.RepeatEvent = d.RepeatEvent;
                u.FailureAnalysis = d.FailureAnalysis;
                u.ExplanationOfCause = d.ExplanationOfCause;
                u.FacilityId = d.FacilityId;
                u.OrgId = d.OrgId;

                // The record was selected by this tenant id, so this assignment writes back the
                // same value.
                u.TenantsId = tenantId;
                // Calling Update on an entity that is already tracked marks it as Modified, so all
                // its columns are written on save.
                _context.CausalAnalysis.Update(u);
                await _context.SaveChangesAsync();
                // The audit entry is written only after the save succeeds, so it refers to a
                // persisted change.
                await _historyService.CreateAuditLog("causalanalysis", u.Id, "Update");
                // Get reads the record again through the RBAC-filtered query. If that query does
                // not include the record, output is null and the snapshot below is serialized as
                // the JSON text "null".
                var output = await Get(u.Id);
                var ttService = new TimeTravelService(_context, null);
                // The snapshot stored with the link is the serialized view model of the saved
                // state.
                await ttService.CreateLinkAsync(strUser, u.Id, "causalanalysis", JsonConvert.SerializeObject(output), tenantId);
                // The response maps the tracked entity u, not output, so it does not depend on the
                // RBAC re-read.
                return Ok(_mapper.Map<CausalAnalysisViewModel>(u));
            }
            else
            {
                // All failed rules are returned together, one message per line.
                return BadRequest(strMessage);
            }
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(CausalAnalysisCreateModel c)
        {
            // Messages are appended in order. Update treats an exactly empty result as valid.
            string strMessage = string.Empty;

            // Required fields

            strMessage += _validatorService.ValidateParent(c.ParentId, c.ParentModule);
            // A title of only whitespace counts as missing. The length check uses the untrimmed
            // length, so 450 characters pass and 451 fail.
            if (string.IsNullOrEmpty(c.Title.Trim())) strMessage += "Title is required.\n"; else if (c.Title.Length >= 451) strMessage += "Title must be less than 450 characters.\n";
            // As with Title, an id made only of whitespace counts as missing.
            if (string.IsNullOrEmpty(c.LeadAnalystId.Trim())) strMessage += "Lead Analyst is required.\n";
            if (c.DateInitiated == null) strMessage += "Date Initiated is required.\n";
            if (c.DateDue == null) strMessage += "Date Due is required.\n";
            if (string.IsNullOrEmpty(c.Status.Trim())) strMessage += "Status is required.\n";
            if (string.IsNullOrEmpty(c.Category.Trim())) strMessage += "Category is required.\n";
            if (string.IsNullOrEmpty(c.Significance.Trim())) strMessage += "Significance is required.\n";
            // The comparison is exact and case-sensitive, so "completed" goes to the else branch
            // and must have no completion date.
            if(c.Status == "Completed")
            {
                if (c.DateCompleted == null)
                {
                    strMessage += "You must enter a date completed if the status is Completed.\n";
                }
                else if (c.DateCompleted > DateTime.UtcNow)
                {
                    strMessage += "Date completed cannot be in the future.\n";
                }
            }
            else
            {
                // Any status other than "Completed" requires DateCompleted to be null.
                if (c.DateCompleted != null)
                {
                    strMessage += "You cannot enter a date completed unless the status is Completed.\n";
                }
            }

            return strMessage;
        }

        ///<summary>
        /// Delete a specific Causal Analysis by ID
        /// </summary>
        /// <param name="id" type="int">
        /// ID of the record to delete
        /// </param>
        /// <returns>
        /// Returns int
        /// </returns>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueScreener, CausalAnalysisUser")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Administrators can delete records they did not create; see the creator check below.
            bool bAdmin = _userSvc.IsUserInRole(User.Identity,"Administrator");
            // The tenant filter makes records of other tenants look missing.
            var myRecord = await _context.CausalAnalysis.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (myRecord == null)
            {

                return NotFound();
            }

            // As in Update, public records skip the RBAC check.
            if (!myRecord.IsPublic)
            {
                 //
                // 1. Check if user has permissions to edit this record
                //
                if (!await _rbacService.CanUpdate<Models.CausalAnalysis>(id, User.Identity.Name))
                {
                    _logger.LogWarning($"Unauthorized Access Attempt on Causal Analysis #" + myRecord.Id + $" by " + User.Identity.Name);
                    return Forbid();
                }
            }
            // Passing RBAC is not enough. Only the creator or an Administrator may delete, and for
            // public records this is the only check applied.
            if (myRecord.CreatedById == strUser || bAdmin)
            {
                var maintClass = new Maintenance(_context);
                // Related subsystem data is cleaned up before the record is removed. The count it
                // returns becomes the response body.
                int intDeleted = maintClass.CleanupSubsystems(id, "causalanalysis");
                // The removal is only sent to the database by the SaveChangesAsync call that
                // follows.
                _context.Remove(myRecord);
                await _context.SaveChangesAsync();
                return Ok(intDeleted);
            }
            else
            {
                return Forbid();
            }
        }

        /// <summary>
        /// Count of Records by Month (grouped by Type)
        /// </summary>
        ///
        [HttpGet()]
        [Route("mainDashboardChart/{year}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        public async Task<object> MainDashboardChart(int year)
        {
            //
            // Main Dashboard Chart
            //
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Counting is done in SQL per category and month of the due date. Under SQL null
            // comparison, rows with no due date do not match the year filter.
            var data = await _context.CausalAnalysis
               .Where(x => x.DateDue.Value.Year == year && x.TenantsId == tenantId)
                .GroupBy(x => new
                {
                    x.Category,
                    x.DateDue.Value.Month
                })
                .Select(g => new
                {
                    Month = g.Key.Month,
                    Type = g.Key.Category,
                    Count = g.Count()
                })
                .ToListAsync();

            // Each month's inner group holds one row per category, because the database already
            // grouped by category and month, so First().Count is that row's count. For example,
            // rows (3, "A", 2) and (3, "B", 5) become { Month 3, Types [A 2, B 5] }. Months with
            // no records do not appear.
            var monthsData = data
                .GroupBy(x => x.Month)
                .Select(g => new
                {
                    Month = g.Key,
                    Types = g.GroupBy(x => x.Type)
                             .Select(t => new
                             {
                                 Type = t.Key,
                                 Count = t.Any() ? t.First().Count : 0
                             })
                             .ToList()
                })
                .ToList();

            return monthsData;
        }

        [HttpGet("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        public async Task<object> MainDashboard(int intYear)
        {
            //
            // Main Dashboard
            //
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Status counts cover records initiated in intYear, while the lists below ignore the
            // year.
            var data = await _context.CausalAnalysis
                .Where(x => x.DateInitiated.Value.Year == intYear && x.TenantsId == tenantId)
                .GroupBy(x => new
                {
                    x.Status
                })
                .Select(g => new
                {
                    Status = g.Key.Status,
                    Count = g.Count()
                })
                .ToListAsync();


            // This copies each Status and Count pair unchanged into a new list.
            var statusCounts = data.Select(x => new
            {
                x.Status,
                x.Count
            }).ToList();

            // Retrieve Past Due Analyses
            var pastDueAnalyses = await _context.CausalAnalysis
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.DateDue.Value < DateTime.Today && x.Status != "Completed" && x.Status != "Cancelled")
                .OrderByDescending(x => x.DateDue)
                .Select(x => new
                {
                    x.Id,
                    x.Status,
                    x.DateDue
                })
                .Take(10)
                .ToListAsync();

            // Retrieve Due Next 30 Days Actions
            var dueNext30DaysAnalyses = await _context.CausalAnalysis
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Status != "Completed" && x.Status != "Cancelled" && x.DateDue.Value >= DateTime.UtcNow)
                .OrderBy(x => x.DateDue)
                .Select(x => new
                {
                    x.Id,
                    x.Status,
                    x.DateDue
                })
                .Take(10)
                .ToListAsync();

            // This loads every record for the tenant into memory. The month filter below runs on
            // the client and compares the month and year of the completion date.
            var completedInMonth = await _context.CausalAnalysis
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync();

            // For records completed in the current UTC month and year, only the completion date of
            // each is returned.
            return new
            {
                StatusCounts = statusCounts,
                PastDueAnalyses = pastDueAnalyses,
                DueNext30DaysAnalyses = dueNext30DaysAnalyses,
                CompletedInCurrentMonth = completedInMonth
                    .Where(x => x.DateCompleted.HasValue && x.DateCompleted.Value.Month == DateTime.UtcNow.Month && x.DateCompleted.Value.Year == DateTime.UtcNow.Year)
                    .Select(x => new { x.DateCompleted })
                    .ToList()
            };
        }



        /// <summary>
        /// Find a record by ID
        /// </summary>
        /// <remarks>
        /// Sample request:
        ///
        ///     GET
        ///     {Id}
        ///
        /// </remarks>
        /// <param name="intId">Record id</param>
        /// <returns>A specific record</returns>
        /// <response code="200">Returns the specific record</response>
        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            // FindByUser supplies the records this user may see, and the tenant filter is added on
            // top of it.
            IQueryable<Models.CausalAnalysis> db = _rbacService.FindByUser<Models.CausalAnalysis>(User.Identity.Name);
            Models.CausalAnalysis? q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The includes load the related users, facility and organization that the view model
            // mapping reads.
            q = await db.AsNoTracking().Include(x => x.LeadAnalyst).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.Id == intId).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();
            if (q == null)
            {
                // A record that does not exist and one the user cannot see give the same 404.
                return NotFound();
            }
            var result = _mapper.Map<CausalAnalysisViewModel>(q);
            // A view audit entry is written only when a record was actually found.
            await _historyService.CreateAuditLog("causalanalysis", q.Id, "View");
            return Ok(result);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<CausalAnalysisViewModel> Get(int intId)
        {
            IQueryable<Models.CausalAnalysis> db = _rbacService.FindByUser<Models.CausalAnalysis>(User.Identity.Name);
            Models.CausalAnalysis? q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = await db.AsNoTracking().Include(x => x.LeadAnalyst).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.Id == intId).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();
            if (q == null)
            {
                return null;
            }
            var result = _mapper.Map<CausalAnalysisViewModel>(q);
            return result;
        }


        /// <summary>
        /// List of records by Report (@strReport)
        /// </summary>
        /// <returns>A sorted list of records</returns>
        /// <response code="200">Returns the correct report</response>
        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        [Route("report/{strReport}")]
        public async Task<object> Report(string strReport)
        {
            // strReport is passed as text to Dynamic LINQ OrderBy, so it is checked first. For
            // example, "Title desc, DateDue" passes, while "Title sideways" or "Title," fails.
            if (!IsOrdering(typeof(Models.CausalAnalysis), strReport))
            {
                return BadRequest("Invalid report ordering.");
            }
            IQueryable<Models.CausalAnalysis> db = _rbacService.FindByUser<Models.CausalAnalysis>(User.Identity.Name);
            IQueryable<Models.CausalAnalysis> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = db.AsQueryable().Where(x => x.TenantsId == tenantId);
            // Whole entities are returned, with their navigation properties included and no
            // projection.
            var results = await q.Include(x => x.Org).Include(x => x.Facility).Include(x => x.LeadAnalyst).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsNoTracking().OrderBy(strReport).ToListAsync();
            return results;
        }

        /// <summary>
        /// Returns Records for a specific year (@year) and Report (@dvar)
        /// </summary>
        /// <remarks>
        ///
        ///     @year = the year to report on
        ///     @dvar = date variable (DateInitiated, DateDue)
        ///
        /// </remarks>
        /// <returns>A sorted list of records</returns>
        /// <response code="200">Returns the correct report</response>
        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        [Route("schedule/{year}/{dvar}")]
        public async Task<object> Schedule(int year, string dvar)
        {
            IQueryable<Models.CausalAnalysis> db = _rbacService.FindByUser<Models.CausalAnalysis>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            IQueryable<Models.CausalAnalysis> q;
            // Only the exact string "DateInitiated" selects that field. Any other value, including
            // a misspelling, filters on DateDue.
            if (dvar == "DateInitiated")
            {
                q = db.AsQueryable().Where(x => x.DateInitiated.Value.Year == year && x.TenantsId == tenantId);
            }
            else
            {
                q = db.AsQueryable().Where(x => x.DateDue.Value.Year == year && x.TenantsId == tenantId);
            }
            // Results are ordered by DateInitiated no matter which date chose the year.
            var results = await q.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsNoTracking().OrderBy(x => x.DateInitiated).ToListAsync();
            return results;
        }

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        [Route("graphDueDate/{year}")]
        public async Task<object> GraphDueDate(int year)
        {
            //
            // Chart for Graph Due Date (Bar Chart)
            //
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var data = await _context.CausalAnalysis
                .Where(x => x.DateDue.Value.Year == year && x.TenantsId == tenantId)
                .GroupBy(x => new
                {
                    x.Category,
                    x.DateDue.Value.Month
                })
                .Select(g => new
                {
                    Month = g.Key.Month,
                    Category = g.Key.Category,
                    Count = g.Count()
                })
                .ToListAsync();

            // Counts are pivoted into fixed A, B and C columns, so other category values are
            // dropped from the output. For example, month 5 with A=3 and C=1 becomes { 5, A 3, B
            // 0, C 1 }.
            var monthsType = data
                .GroupBy(x => x.Month)
                .Select(g => new
                {
                    Month = g.Key,
                    A = g.Where(x => x.Category == "A").Any() ? g.Where(x => x.Category == "A").First().Count : 0,
                    B = g.Where(x => x.Category == "B").Any() ? g.Where(x => x.Category == "B").First().Count : 0,
                    C = g.Where(x => x.Category == "C").Any() ? g.Where(x => x.Category == "C").First().Count : 0
                })
                .ToList();

            return monthsType;
        }

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        [Route("graphDueDateByStatus/{year}")]
        public async Task<object> GraphDueDateByStatus(int year)
        {
            //
            // Status Chart for Graph Due Date (Bar Chart)
            //
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var data = await _context.CausalAnalysis
                .Where(x => x.DateDue.Value.Year == year && x.TenantsId == tenantId)
                .GroupBy(x => new
                {
                    x.Status,
                    x.DateDue.Value.Month
                })
                .Select(g => new
                {
                    Month = g.Key.Month,
                    Status = g.Key.Status,
                    Count = g.Count()
                })
                .ToListAsync();

            // Only the "Completed" and "In Progress" statuses get columns. Counts for other
            // statuses are discarded.
            var monthsType = data
                .GroupBy(x => x.Month)
                .Select(g => new
                {
                    Month = g.Key,
                    Completed = g.Where(x => x.Status == "Completed").Any() ? g.Where(x => x.Status == "Completed").First().Count : 0,
                    InProgress = g.Where(x => x.Status == "In Progress").Any() ? g.Where(x => x.Status == "In Progress").First().Count : 0
                })
                .ToList();

            return monthsType;
        }

        /// <summary>
        /// Dashboard for Records of this Type
        /// </summary>
        /// <returns>Dashboard Date</returns>
        /// <response code="200">Returns the dashboard results</response>
        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            // The group-by path is validated before it reaches Dynamic LINQ, which would otherwise
            // accept any member expression.
            if (!IsPropertyPath(typeof(Models.CausalAnalysis), strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            IQueryable<Models.CausalAnalysis> db = _rbacService.FindByUser<Models.CausalAnalysis>(User.Identity.Name);
            IQueryable<Models.CausalAnalysis> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            q = db.AsNoTracking().Include(x => x.LeadAnalyst).Where(x => x.TenantsId == tenantId).AsQueryable();

            // Records are grouped by the validated path, and each group's key is returned as Name
            // with its row count. Groups are sorted by Name, and only the first ten are kept.
            var dRanR = await q.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return dRanR;
        }

        /// <summary>
        /// Each dotted segment is looked up case-insensitively among public instance properties of
        /// the current type. The walk fails on an unknown name or on any property that
        /// QueryHelper.IsSecret flags.
        /// </summary>
        private static bool IsPropertyPath(Type type, string path)
        {
            // This rejects null, empty or whitespace input before any property lookup.
            if (string.IsNullOrWhiteSpace(path)) return false;
            foreach (string part in path.Trim().Split('.'))
            {
                PropertyInfo? prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null || QueryHelper.IsSecret(prop)) return false;
                // A nullable type is unwrapped so the next segment is looked up on the underlying
                // type. For "Facility.Name", for example, Name is looked up on Facility's type. A
                // trailing dot gives an empty segment, which finds no property and fails.
                type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            }
            return true;
        }

        /// <summary>
        /// Checks each comma-separated clause of a Dynamic LINQ ordering: a property path plus an
        /// optional direction.
        /// </summary>
        private static bool IsOrdering(Type type, string ordering)
        {
            if (string.IsNullOrWhiteSpace(ordering)) return false;
            foreach (string clause in ordering.Split(','))
            {
                // A null separator array makes Split break on whitespace, and empty entries are
                // dropped. An empty clause, as in "Title,", therefore has zero tokens and fails.
                string[] tokens = clause.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 1 || tokens.Length > 2) return false;
                if (!IsPropertyPath(type, tokens[0])) return false;
                if (tokens.Length == 2)
                {
                    string dir = tokens[1].ToLowerInvariant();
                    // The direction is compared in lowercase, so "DESC" and "Descending" are both
                    // accepted.
                    if (dir != "asc" && dir != "desc" && dir != "ascending" && dir != "descending") return false;
                }
            }
            return true;
        }
    }
}
