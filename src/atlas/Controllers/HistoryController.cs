using Atlas.Application.Entities;
using Atlas.Models;
using atlas.Helpers;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using AutoMapper;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using atlas.ViewModels;


namespace atlas.Controllers
{
    /// <summary>
    /// Controller for managing history.
    /// </summary>
    [Authorize]
    [Route("/api/history")]
    public class HistoryController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryController"/> class.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="dataRepository">The data repository.</param>
        /// <param name="requestContext">The request context.</param>
        /// <param name="mapper">The mapper.</param>
        public HistoryController(ATLASDbContext context, IAtlasDataRepository dataRepository, RequestContext requestContext, IMapper mapper)
        {
            _context = context;
            _dataRepository = dataRepository;
            _requestContext = requestContext;
            _mapper = mapper;
        }

        /// <summary>
        /// Retrieves the activity history for a specific page and page size.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">The page size.</param>
        /// <returns>The activity history.</returns>
        [Obsolete("This method is deprecated and will be removed in the future versions. Use userActivityHistory instead.")]
        [HttpGet]
        [Route("myHistory/{pageNumber}/{pageSize}")]
        public async Task<ActionResult<List<MyActivityResponseModel>>> MyHistory(int pageNumber, int pageSize)
        {
            var result = await GetActivityHistory(pageNumber, pageSize);
            return result;
        }
        /// <summary>
        /// Retrieves the activity history for a specific page and page size.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="alternateUserId">the alternate user's Id</param>
        /// <returns>The activity history.</returns>
        [HttpGet]
        [Route("userActivityHistory/{pageNumber}/{pageSize}/{alternateUserId?}")]
        public async Task<ActionResult<List<MyActivityResponseModel>>> GetActivityHistory(int pageNumber, int pageSize, string? alternateUserId = null)
        {
            try
            {
                var intTenantId = _requestContext.TenantId;
                var userId = alternateUserId ?? _requestContext.UserId;

                // only admins may request activity for other users
                if (alternateUserId != null && alternateUserId != _requestContext.UserId && !_requestContext.IsAdmin)
                {
                    return StatusCode(403, "You are not authorized to access this user's activity history.");
                }

                string sql = @"
                    WITH RankedHistory AS (
                        SELECT 
                            [Id],
                            [eventDate],
                            [eventType],
                            [module],
                            [Title],
                            [recordID],
                            ROW_NUMBER() OVER (PARTITION BY [module], [recordID] ORDER BY [eventDate] DESC) AS rn,
                            COUNT(*) OVER () AS TotalCount
                        FROM 
                            [dbo].[History]
                        WHERE 
                            [UserId] = @UserId AND [TenantsId] = @TenantId
                    ),
                    FilteredHistory AS (
                        SELECT 
                            [Id],
                            [eventDate],
                            [eventType],
                            [module],
                            [Title],
                            [recordID],
                            TotalCount
                        FROM 
                            RankedHistory
                        WHERE 
                            rn = 1
                    )
                    SELECT
                        [Id],
                        [eventDate],
                        [eventType],
                        [module],
                        [Title],
                        [recordID],
                        TotalCount = (SELECT COUNT(*) FROM FilteredHistory)
                    FROM 
                        FilteredHistory
                    ORDER BY 
                        [eventDate] DESC
                    OFFSET (@Page - 1) * @PageSize ROWS
                    FETCH NEXT @PageSize ROWS ONLY;
                    ";

                SqlParameter[] parameters = new SqlParameter[]
                {
                        new SqlParameter("@UserId", userId),
                        new SqlParameter("@Page", pageNumber),
                        new SqlParameter("@PageSize", pageSize),
                        new SqlParameter("@TenantId", intTenantId)
                };

                var returnDataSet = await _context.Database.SqlQueryRaw<MyActivityResponseModel>(sql, parameters).ToListAsync();

                return Ok(returnDataSet);
            }
            catch (Exception e)
            {
                return BadRequest(e.Message);
            }
        }
        /// <summary>
        /// Filters the history by IDs.
        /// </summary>
        /// <param name="intParentID"></param>
        /// <param name="strModule"></param>
        /// <param name="strSearch"></param>
        /// <param name="strUser"></param>
        /// <param name="strEventType"></param>
        /// <param name="strSortBy"></param>
        /// <param name="strDirection"></param>
        /// <param name="intPage"></param>
        /// <param name="intPageSize"></param>
        /// <returns>ListView<HistoryViewModel></returns>
        [HttpGet]
        [Route("filterHistoryByParent/{intParentID}/{strModule}/{strSearch}/{strUser}/{strEventType}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<HistoryViewModel>> FilterByParent(int intParentID, string strModule, string strSearch, string strUser, string strEventType, string strSortBy, string strDirection, int intPage, int intPageSize)
        {
            strSearch = WebUtility.UrlDecode(strSearch);
            strUser = WebUtility.UrlDecode(strUser);
            strModule = WebUtility.UrlDecode(strModule);
            strEventType = WebUtility.UrlDecode(strEventType);

            var tenantId = _requestContext.TenantId;
            var query = _dataRepository.Read<history>().Where(t => t.TenantsId == tenantId);

            //check if id
            if (intParentID != -1)
            {
                query = query.Where(t => t.recordID == intParentID && t.module == strModule);
            }
            if (strSearch != "undefined")
            {
                query = query.Where(t => t.Title.Contains(strSearch) == true || t.eventType.Contains(strSearch) == true);
            }
            if (strUser != "undefined")
            {
                query = query.Where(t => t.UserId == strUser);
            }
            if (strModule != "undefined")
            {
                query = query.Where(t => t.module == strModule);
            }
            if (strEventType != "undefined")
            {
                query = query.Where(t => t.eventType == strEventType);
            }

            ListView<HistoryViewModel> result = new ListView<HistoryViewModel>();
            result.TotalItems = await query.CountAsync();


            IOrderedQueryable<history> sortQuery;
            if (strDirection == "Ascending")
            {
                if (strSortBy == "id")
                {
                    sortQuery = query.OrderBy(t => t.Id);
                }
                else if (strSortBy == "user")
                {
                    sortQuery = query.OrderBy(t => t.User.LastName);
                }
                else if (strSortBy == "eventDate")
                {
                    sortQuery = query.OrderBy(t => t.eventDate);
                }
                else if (strSortBy == "eventType")
                {
                    sortQuery = query.OrderBy(t => t.eventType);
                }
                else
                {
                    //default
                    sortQuery = query.OrderBy(t => t.Id);
                }
            }
            else
            {
                if (strSortBy == "id")
                {
                    sortQuery = query.OrderByDescending(t => t.Id);
                }
                else if (strSortBy == "user")
                {
                    sortQuery = query.OrderByDescending(t => t.User.LastName);
                }
                else if (strSortBy == "eventDate")
                {
                    sortQuery = query.OrderByDescending(t => t.eventDate);
                }
                else if (strSortBy == "eventType")
                {
                    sortQuery = query.OrderByDescending(t => t.eventType);
                }
                else
                {
                    //default
                    sortQuery = query.OrderByDescending(t => t.Id);
                }
            }

            if (intPageSize <= 0)
            {
                intPageSize = 25;
            }
            if (intPage <= 0)
            {
                intPage = 1;
            }
            var queryResult = await sortQuery.Include(x => x.User).Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();
            var resultEntities = _mapper.Map<List<HistoryViewModel>>(queryResult);
            result.Items = resultEntities;
            return result;
        }

        /// <summary>
        /// Filters the history records based on the specified search criteria.
        /// </summary>  
        /// <param name="s">The search criteria.</param>
        /// <returns>The filtered list of history records.</returns>
        [HttpPost]
        [Route("filterHistory")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {
            System.Linq.IQueryable<history> query;
            {
                var tenantId = _requestContext.TenantId;
                query = _context.History.AsNoTracking().Include(t => t.User).Where(x => x.TenantsId == tenantId).AsQueryable(); ;
            }

            // Apply filters
            query = QueryHelper.HistoryBaseQuery(query, s);
            query = QueryHelper.FilterQuery(query, s);

            ListView<object> result = new ListView<object>();
            result.TotalItems = await query.CountAsync();

            // Sort and paginate
            query = QueryHelper.SortAndPageQuery(query, s);

            List<object> resultEntities = await query.Select(x => new { x.Id, x.Title, x.UserId, User = x.User.LastName + ", " + x.User.FirstName, x.module, x.eventDate, x.eventType, x.recordID }).ToListAsync<object>();
            result.Items = resultEntities;

            return result;

        }

        /// <summary>
        /// Retrieves the history records filtered by the specified user and grouped by year and month.
        /// </summary>
        /// <param name="strUser">The user to filter the history records by.</param>
        /// <returns>An object containing the filtered history records grouped by year and month.</returns>
        [HttpGet]
        [Route("/api/history/getByUserYear/{strUser}")]
        public async Task<object> GetByUserYear(string strUser)
        {
            var tenantId = _requestContext.TenantId;
            var query = await _context.History.AsNoTracking().Where(x => x.eventDate >= DateTime.Today.AddYears(-1).AddDays(DateTime.Today.Day * -1 + 1) && x.UserId == strUser).Where(x => x.TenantsId == tenantId).ToListAsync();

            var returnObject = query.GroupBy(a => new { month = Convert.ToDateTime(a.eventDate).Month, year = Convert.ToDateTime(a.eventDate).Year }).Select(r => new { date = r.Key.month + "/" + r.Key.year, count = r.Count() }).ToList();
            return returnObject;
        }

        /// <summary>
        /// Retrieves the history records by record year.
        /// </summary>
        /// <param name="intRecord">The record ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>The history records grouped by month and year.</returns>
        [HttpGet]
        [Route("/api/history/getByRecordYear/{intRecord}/{strModule}")]
        public async Task<object> GetByRecordYear(int intRecord, string strModule)
        {
            var tenantId = _requestContext.TenantId;
            var query = await _context.History.AsNoTracking().Where(t => t.eventDate >= DateTime.Today.AddYears(-1) && t.recordID == intRecord && t.module == strModule).Where(x => x.TenantsId == tenantId).ToListAsync();
            var config = query.GroupBy(a => new { month = Convert.ToDateTime(a.eventDate).Month, year = Convert.ToDateTime(a.eventDate).Year }).Select(r => new { Month = r.Key.month, Year = r.Key.year, Count = r.Count() }).OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();
            return config;
        }

        /// <summary>
        /// Retrieves the history records grouped by hour for a specific record.
        /// </summary>
        /// <param name="intRecord">The record ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>An object containing the history records grouped by hour.</returns>
        [HttpGet]
        [Route("/api/history/getByRecordHour/{intRecord}/{strModule}")]
        public async Task<object> GetByRecordHour(int intRecord, string strModule)
        {
            var tenantId = _requestContext.TenantId;
            var query = await _context.History.AsNoTracking().Where(t => t.eventDate >= DateTime.Today.AddYears(-1) && t.recordID == intRecord && t.module == strModule).Where(x => x.TenantsId == tenantId).ToListAsync();
            var config = query.GroupBy(a => new { hour = Convert.ToDateTime(a.eventDate).Hour }).Select(r => new { Hour = r.Key.hour, count = r.Count() }).OrderBy(t => t.Hour).ToList();
            return config;
        }

        /// <returns>An object containing the user's activity by time span.</returns>
        [HttpGet]
        [Route("/api/history/getUserActivityByTimeSpan/{strUser}/{dtStart}/{dtEnd}")]
        public async Task<object> getUserActivityByTimeSpan(string strUser, DateTime dtStart, DateTime dtEnd)
        {
            var tenantId = _requestContext.TenantId;
            var query = await _context.History.AsNoTracking().Where(t => t.eventDate >= dtStart && t.eventDate <= dtEnd && t.UserId == strUser).Where(x => x.TenantsId == tenantId).ToListAsync();
            var config = query.GroupBy(a => new { month = Convert.ToDateTime(a.eventDate).Month, year = Convert.ToDateTime(a.eventDate).Year }).Select(r => new { month = r.Key.month, year = r.Key.year, count = r.Count() }).OrderBy(t => t.year).ThenBy(t => t.month).ToList();
            return config;
        }

        /// <summary>
        /// Retrieves the user's activity by day within the specified time span.
        /// </summary>
        /// <param name="strUser">The user's username.</param>
        /// <param name="dtStart">The start date and time of the time span.</param>
        /// <param name="dtEnd">The end date and time of the time span.</param>
        /// <returns>An object containing the daily activity of the user within the specified time span.</returns>
        [HttpGet]
        [Route("/api/history/getUserActivityByDayInTimeSpan/{strUser}/{dtStart}/{dtEnd}")]
        public async Task<object> getUserActivityByDayInTimeSpan(string strUser, DateTime dtStart, DateTime dtEnd)
        {
            var tenantId = _requestContext.TenantId;
            var query = await _context.History.AsNoTracking().Where(t => t.eventDate >= dtStart && t.eventDate <= dtEnd && t.UserId == strUser).Where(x => x.TenantsId == tenantId).ToListAsync();
            var config = query.GroupBy(a => new { day = Convert.ToDateTime(a.eventDate).Day, month = Convert.ToDateTime(a.eventDate).Month, year = Convert.ToDateTime(a.eventDate).Year }).Select(r => new { day = r.Key.day, month = r.Key.month, year = r.Key.year, count = r.Count() }).OrderBy(t => t.year).ThenBy(t => t.month).ThenBy(t => t.day).ToList();
            return config;
        }

        /// <summary>
        /// Retrieves the history records by module for a specific user within a given time range.
        /// </summary>
        /// <param name="dtStart">The start date and time.</param>
        /// <param name="dtEnd">The end date and time.</param>
        /// <param name="strUser">The user's username.</param>
        /// <returns>An object containing the count of history records grouped by module.</returns>
        [HttpGet]
        [Route("/api/history/getByModule/{dtStart}/{dtEnd}/{strUser}")]
        public async Task<object> GetByModule(DateTime dtStart, DateTime dtEnd, string strUser)
        {
            var tenantId = _requestContext.TenantId;
            var returnObject = await _context.History.AsNoTracking().Where(t => t.TenantsId == tenantId && t.eventDate >= dtStart && t.eventDate <= dtEnd && t.UserId == strUser).GroupBy(t => new { t.module }).Select(t => new { module = t.Key.module, Total = t.Count() }).OrderBy(t => t.module).Take(10).ToListAsync();
            return returnObject;
        }

        /// <summary>
        /// Retrieves the event count grouped by event type for a specific time period and user.
        /// </summary>
        /// <param name="dtStart">The start date of the time period.</param>
        /// <param name="dtEnd">The end date of the time period.</param>
        /// <param name="strUser">The user's username.</param>
        /// <returns>An object containing the event type and the total count of events for that type.</returns>
        [HttpGet]
        [Route("/api/history/getByEventType/{dtStart}/{dtEnd}/{strUser}")]
        public async Task<object> GetByEventType(DateTime dtStart, DateTime dtEnd, string strUser)
        {
            var tenantId = _requestContext.TenantId;
            var returnObject = await _context.History.AsNoTracking().Where(t => t.TenantsId == tenantId && t.eventDate >= dtStart && t.eventDate <= dtEnd && t.UserId == strUser).GroupBy(t => new { t.eventType }).Select(t => new { eventType = t.Key.eventType, Total = t.Count() }).OrderBy(t => t.eventType).Take(10).ToListAsync();
            return returnObject;
        }

        /// <summary>
        /// Retrieves the count of events by event type for a specific record ID and module.
        /// </summary>
        /// <param name="intRecordID">The record ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>The count of events by event type.</returns>
        [HttpGet]
        [Route("/api/history/getByEventTypeAndRecord/{intRecordID}/{strModule}")]
        public async Task<object> GetByEventTypeAndRecord(int intRecordID, string strModule)
        {
            var tenantId = _requestContext.TenantId;
            var returnObject = await _context.History.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.recordID == intRecordID && t.module == strModule).GroupBy(t => new { t.eventType }).Select(t => new { eventType = t.Key.eventType, Total = t.Count() }).OrderBy(t => t.eventType).Take(10).ToListAsync();
            return returnObject;
        }

        /// <summary>
        /// Retrieves the history records by user and record ID for a specific module.
        /// </summary>
        /// <param name="intRecordID">The record ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>The history records grouped by user.</returns>
        [HttpGet]
        [Route("/api/history/getByUserAndRecord/{intRecordID}/{strModule}")]
        public async Task<object> GetByUserAndRecord(int intRecordID, string strModule)
        {
            var tenantId = _requestContext.TenantId;
            var returnObject = await _context.History.AsNoTracking().Join(_context.AtlasUser, e => e.UserId, b => b.Id, (e, b) => new { e, b }).Where(h => h.e.TenantsId == tenantId && h.e.recordID == intRecordID && h.e.module == strModule).GroupBy(g => new { g.b.LastName, g.b.FirstName }, g => g.b).Select(t => new { Name = t.Key.LastName + ", " + t.Key.FirstName, Total = t.Count() }).OrderBy(t => t.Total).Take(10).ToListAsync();
            return returnObject;
        }

        /// <summary>
        /// Retrieves the number of edits for a specific record and module.
        /// </summary>
        /// <param name="intRecordID">The ID of the record.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>The number of edits.</returns>
        [HttpGet]
        [Route("/api/history/getNumberOfEdits/{intRecordID}/{strModule}")]
        public async Task<int> GetNumberOfEdits(int intRecordID, string strModule)
        {
            var tenantId = _requestContext.TenantId;
            var returnObject = await _context.History.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.recordID == intRecordID && t.module == strModule && (t.eventType == "Update" || t.eventType == "Create")).CountAsync();

            return returnObject;
        }

        /// <summary>
        /// Retrieves the event count by month for the history.
        /// </summary>
        /// <returns>A list of monthly event counts.</returns>
        [HttpGet]
        [Route("getEventCountByMonth")]
        public async Task<ActionResult<List<MonthlyTotalsResponseModel>>> GetEventCountByMonth()
        {
            try
            {
                var sql = @"
                        SELECT 
                            MONTH(eventDate) AS Month,
                            COUNT(*) AS Total
                        FROM 
                            History
                        WHERE 
                            eventDate >= DATEADD(YEAR, -1, GETDATE()) 
                            AND [TenantsId] = @TenantId
                        GROUP BY 
                            MONTH(eventDate),
                            YEAR(eventDate)
                        ORDER BY 
                            YEAR(eventDate),
                            MONTH(eventDate)
              ";
                var returnDataSet = await _context.Database.SqlQueryRaw<MonthlyTotalsResponseModel>(sql, new SqlParameter("@TenantId", _requestContext.TenantId)).ToListAsync();
                return Ok(returnDataSet);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in HistoryController.GetEventCountByMonth()");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Validates the history create model.
        /// </summary>
        /// <param name="createModel">The history create model.</param>
        /// <returns>A string containing the validation errors, if any.</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(HistoryCreateModel createModel)
        {
            var result = new System.Text.StringBuilder();

            if (createModel.RecordId <= 0)
            {
                result.AppendLine("Record ID is required.");
            }

            if (string.IsNullOrEmpty(createModel.Module.Trim()))
            {
                result.AppendLine("Module is required.");
            }

            if (string.IsNullOrEmpty(createModel.EventType.Trim()))
            {
                result.AppendLine("Event Type is required.");
            }
            else if (createModel.EventType != "Email" && createModel.EventType != "Print")
            {
                result.AppendLine("Event Type is not valid. Event type must be Email or Print.");
            }

            return result.ToString();

        }

        /// <summary>
        /// Creates a new history entry.
        /// </summary>
        /// <param name="d">The history create model.</param>
        /// <returns>An IActionResult representing the result of the operation.</returns>
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] Atlas.ResponseModels.HistoryCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var Log = Validate(d);

            if (Log == string.Empty)
            {
                var tenantId = _requestContext.TenantId;
                var userId = _requestContext.UserId;

                var model = new history()
                {
                    recordID = d.RecordId,
                    module = d.Module,
                    eventType = d.EventType,
                    Title = d.EventType,
                    UserId = userId,
                    eventDate = DateTime.UtcNow,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = userId,
                    LastUpdatedById = userId,
                    TenantsId = tenantId
                };
                _context.History.Add(model);
                await _context.SaveChangesAsync();
                return Ok(model);
            }
            else
            {
                return BadRequest(Log);
            }
        }
    }
}
