#nullable disable

using AutoMapper;
using atlas.Helpers;
using Atlas.Application.Entities;
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.RepositoryContracts;
using Asp.Versioning;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// This is the controller used by the "issues" endpoints. This controller will allow the actions to
    /// be performed on issues.
    /// </summary>
    [Authorize]
    [ApiController]
    [Route("/api/issues")]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    public partial class IssuesController : Controller
    {

        #region Constructors and Member Variables
        //  This section can be mostly ignored. It's a series of definitions that allow us to
        //  incjec the other services that we're
        //  using in this service.
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILineageService _lineage;
        private readonly ILogger<IssuesController> _logger;
        private readonly IRbacService _rbacService;
        private readonly IHistoryService _historyService;
        private readonly IIssueService _issueService; 
        private readonly RequestContext _requestContext;
        private readonly IAtlasDataRepository _dataRepository;

        /// <summary>
        /// Constructor that will handle all of the dependency injection..
        /// </summary>
        /// <param name="context">ATLAS Database Context</param>
        /// <param name="mapper">AutoMapper</param>
        /// <param name="userSvc">User Service</param>
        /// <param name="lineage">Lineage Service</param>
        /// <param name="logger">Logger</param>
        /// <param name="rbacService">RBAC Service</param>
        /// <param name="historyService">History Service</param>
        public IssuesController(ATLASDbContext context, IMapper mapper, IUserService userSvc, ILineageService lineage, ILogger<IssuesController> logger, IRbacService rbacService, IHistoryService historyService, IIssueService issueService, RequestContext requestContext, IAtlasDataRepository dataRepository)
        {
            _context = context;  //  Sets the db context for dependency injection
            _mapper = mapper;  //  set the injected Auto Mapper
            _userSvc = userSvc;  //  set the injected User Servivce
            _lineage = lineage;  //  set the injected Lineage service
            _logger = logger;
            _rbacService = rbacService;
            _historyService = historyService;
            _issueService = issueService; 
            _requestContext = requestContext;
            _dataRepository = dataRepository;
        }
        #endregion

        // ****************************************************************************
        // Region 2.  This region contains endpoints that are for getting data from the (GET)
        // ****************************************************************************
        #region HTTP GET REQUESTS
        /// <summary>
        /// Gets the count of issues for each user that are not closed
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/userOpenItemsDays/{strUserId}/{intDays}")]
        public async Task<object> UserOpenItemsDays(string strUserId, int intDays)
        {
            try
            {
                // Retrieve the user's login info
                var user = await _context.Users
                    .Where(x => x.Id == strUserId)
                    .FirstOrDefaultAsync();

                // An unknown user id returns a zero count rather than an error, so callers get the
                // same shape of result either way.
                if (user == null)
                {
                    return new
                    {
                        issues = 0
                    };
                }

                // Get the current date and calculate the specified number of days ago
                DateTime now = DateTime.Now;
                // AddDays adds, so a positive intDays moves the cutoff into the future and a
                // negative one moves it back. For example, intDays = -30 counts only issues
                // created at least 30 days before now, and intDays = 0 counts everything created
                // up to this moment.
                DateTime targetDate = now.AddDays(intDays);

                var tenantId = _requestContext.TenantId;

                // Calculate the number of open issues for the user
                int intIssues = await _context.Issues
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.IssueOwnerId == strUserId && x.Status != "Closed" &&
                        x.CreatedDate <= targetDate && x.Status != "Cancelled" && x.Status != "Backlog")  //  we do not want to count cancelled issues and backlog issues
                    .CountAsync();
                
                return new
                {
                    issues = intIssues
                };
            }
            catch(Exception ex) 
            {
                _logger.LogError(ex, "Error in IssuesController.UserOpenItemsDays");
                return new
                {
                    issues = 0
                };
            }
        }

        /// <summary>
        /// Gets the count of all issues and all open deviations for a given SSP
        /// </summary>
        ///// This is the endpoint for Retrieving all Open Issues and Open Deviations by SSP
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/getOpenIssuesWithDeviationsBySecurityPlan/{intSSP}")]
        public async Task<object> GetOpenIssuesWithDeviationsBySecurityPlan(int intSSP)
        {
            try
            {
                var tenantId = _requestContext.TenantId;

                int intIssues = await _context.Issues.Where(x => x.TenantsId == tenantId)
                    .Where(x => x.ParentId == intSSP && x.ParentModule == "SSP" &&
                    x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog").CountAsync();

                // Deviations are counted through their issue, so they share the issue's tenant,
                // parent and open-status rules. The total adds both counts. For example, one open
                // SSP issue with two deviations returns 1 + 2 = 3.
                int intDeviations = await _context.Deviations.Include(x => x.ParentIssue)
                    .Where(x => x.ParentIssue.TenantsId == tenantId)
                    .Where(x => x.ParentIssue.ParentId == intSSP && x.ParentIssue.ParentModule == "SSP" &&
                        x.ParentIssue.Status != "Closed" && x.ParentIssue.Status != "Cancelled" && x.ParentIssue.Status != "Backlog").CountAsync();

                return new
                {
                    issues = intIssues + intDeviations
                };
            }
            catch
            {
                return new
                {
                    issues = 0
                };
            }
        }

        /// <summary>
        /// Set the QualityAssurer on an issue
        /// </summary>
        /// <returns>Returns a list of strings in an object, but may return an exception</returns>
        /// 
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueScreener, IssueUser")]
        [Route("/api/issues/setQualityAssurer/{intIssueId}/{strQaUserId}")]
        public async Task<ActionResult<UserViewModel>> SetQualityAssurer(int intIssueId, string strQaUserId)
        {
            // An empty user id is refused rather than read as "clear", so clearing the reviewer
            // only happens through the remove endpoint and never by accident through this one.
            if (string.IsNullOrEmpty(strQaUserId))
            {
                return BadRequest("To remove the quality assurer, use the RemoveQualityAssurer endpoint.");
            }

            var tenantId = _requestContext.TenantId;

            // Find the Issue to note that the user exists
            var issueToUpdate = await _context.Issues
                .Include(x => x.LastUpdatedBy)  // Will be overwritten once saved to DB
                .Include(x => x.CreatedBy)  // Will be overwritten once saved to DB
                .Where(x => x.Id == intIssueId)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            // If there's no reference, we'll return a NotFound
            if (issueToUpdate is null)
            {
                return this.NotFound();
            }
            else if (!issueToUpdate.IsPublic)
            {
                // Determine if the user has access writes to the issue
                if (!await _rbacService.CanUpdate<issues>(intIssueId, User.Identity.Name))
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Issue #" + issueToUpdate.Id + " by " + User.Identity.Name);
                    return this.Forbid();
                }
            }

            try
            {
                // The reviewer is looked up before the change is saved. If this call throws, the
                // issue is left unchanged and the catch below returns BadRequest.
                var qualityAssurer = await _userSvc.GetUserById(strQaUserId);

                //  Update the QualityAssurer for the issue
                issueToUpdate.QualityAssurerId = strQaUserId;
                // SaveChangesAsync writes every tracked change on this context, not only
                // QualityAssurerId.
                await _context.SaveChangesAsync();

                // The response is the mapped reviewer, so the client can show the name without a
                // second request.
                var mappedUser = _mapper.Map<UserViewModel>(qualityAssurer);
                return this.Ok(mappedUser);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error setting QA user for issue #" + issueToUpdate.Id + " by " + User.Identity.Name + " - " + ex.Message);
                return this.BadRequest("An error occurred when setting the quality assurer; please see the logs.");
            }

        }

        /// <summary>
        /// Remove the set QualityAssurer on an issue
        /// </summary>
        /// <returns>Returns a list of strings in an object, but may return an exception</returns>
        /// 
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueScreener, IssueUser")]
        [Route("/api/issues/removeQualityAssurer/{intIssueId}")]
        public async Task<ActionResult> RemoveQualityAssurer(int intIssueId)
        {
            var tenantId = _requestContext.TenantId;

            // Find the Issue to note that the user exists
            var issueToUpdate = await _context.Issues
                .Include(x => x.LastUpdatedBy)  // Will be overwritten once saved to DB
                .Include(x => x.CreatedBy)  // Will be overwritten once saved to DB
                .Where(x => x.Id == intIssueId)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            // If there's no reference, we'll return a NotFound
            if (issueToUpdate is null)
            {
                return this.NotFound();
            }
            else if (!issueToUpdate.IsPublic)
            {
                // Determine if the user has access writes to the issue
                if (!await _rbacService.CanUpdate<issues>(intIssueId, User.Identity.Name))
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Issue #" + issueToUpdate.Id + " by " + User.Identity?.Name);
                    return this.Forbid();
                }
            }

            try
            {

                //  Clear the QualityAssurer for the issue
                issueToUpdate.QualityAssurerId = null;
                await _context.SaveChangesAsync();
                return this.Ok();
            }
            catch (Exception ex)
            {
                _logger.LogError("Error removing QA user for issue #" + issueToUpdate.Id + " by " + User.Identity.Name + " - " + ex.Message);
                return this.BadRequest("An error occurred when removing the quality assurer; please see the logs.");
            }
        }

        /// <summary>
        /// Process lineage for an issue
        /// </summary>
        /// <param name="intIssueId">The Issue's ID</param>
        /// <returns>Returns if the lineage was successful in an object, but may return an HTTPAction if not found or authorized</returns>
        /// 
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/processLineage/{intIssueId}")]
        public async Task<bool> ProcessLineage(int intIssueId)
        {
            return await _lineage.IssueLookup(intIssueId, User.Identity.Name);
        }

        /// <summary>
        /// Get the issue count
        /// </summary>
        /// <returns>Gets the issue count</returns>
        /// 
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/getCount")]
        public async Task<int> GetCount()
        {
            return await _issueService.GetCount();
        }

        /// <summary>
        /// Get the count of all the issues that are not closed by the parent module
        /// </summary>
        /// <returns>Returns the number of open POAMs in an object, but may return an HTTPAction if not found or authorized</returns>
        /// 
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/getOpenCount/{parentId}/{parentModule}")]
        public async Task<ActionResult<int>> GetOpenCount(int parentId, string parentModule)
        {
            if (!ModelState.IsValid)
            {
                return this.BadRequest(ModelState);
            }

            try
            {
                // The parent id and module filter comes from the issue service. Only the
                // open-status rule is added here, before CountAsync runs it as a single database
                // count.
                var query = _issueService.GetAllIssuesQuery(parentId, parentModule);
                query = query.Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog");

                var result = await query.CountAsync();

                return this.Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in IssuesController.GetOpenCount");
                // The exception message is returned to the caller in the BadRequest body.
                return this.BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This endpoint allows the caller to retrieve all issues within a given date range. This is predominantely
        /// used by the dashboard to only get issues for the time period that is specified.
        /// </summary>
        /// <param name="dtStart">List Start Date</param>
        /// <param name="dtEnd">List End Date</param>
        /// <returns>Returns a list of Issue Response Models</returns>
        /// <remarks>This endpoint is hit whenever a user changes the date of the ATLAS dashboard</remarks>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/getByDateRange/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<object>> GetByDateRange(DateTime dtStart, DateTime dtEnd)
        {
            //  Get the current users access permissions
            var queryableResults = _rbacService.FindByUser<issues>(User.Identity.Name);

            // Setup filters
            var tenantId = _requestContext.TenantId;

            // The RBAC query limits the result to issues this user may see, and the tenant filter
            // is applied on top of it. Both bounds are inclusive on DueDate, so an issue due
            // exactly at dtStart or dtEnd is included. Issues with no DueDate never match.
            List<issues> issueList = await queryableResults
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.DueDate >= dtStart && t.DueDate <= dtEnd)
                .OrderBy(t => t.DueDate)
                .ToListAsync();

            // Results are ordered by DueDate before mapping, and the mapped list keeps that order.
            return _mapper.Map<List<IssueResponseModel>>(issueList);
        }

        /// <summary>
        /// This endpoint allows the caller to retrieve all issues within a given date range.
        /// ? The caller may choose to filter by date field type (scheduled finish date, actual finish date).
        /// This is predominantely used by the Issues Master Log
        /// </summary>
        /// <param name="dateField">Filter Type (scheduledFinishDate, actualFinishDate, createdDate, etc.)</param>
        /// <param name="dtStart">List Start Date</param>
        /// <param name="dtEnd">List End Date</param> 
        /// <returns>Returns a list of Issue Response Models</returns>
        /// <remarks>This endpoint is hit whenever a user changes the date of the ATLAS Master Issues Log</remarks>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/getByDateRangeAndDateField/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<object>> GetByDateRange(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            //  Get the current users access permissions
            IQueryable<issues> queryableResults = _rbacService.FindByUser<issues>(User.Identity.Name);

            // Setup filters
            var tenantId = _requestContext.TenantId;

            // SecurityPlan is included here but not in the plain date-range endpoint, because the
            // master log response needs it.
            IQueryable<issues> query = queryableResults
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Include(x => x.SecurityPlan)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            //  Filter by  date filter
            query = DateFilterHelpers.IssueDateFilter(query, dateField, dtStart, dtEnd);

            List<issues> issueList = await query.ToListAsync();
            return _mapper.Map<List<IssueResponseModel>>(issueList);
        }

        /// <summary>
        /// This endpoint allows the caller to graph all issues for a given status by the issue owner with a given date field and date range.
        /// ? The caller may choose to filter by date field type (scheduled finish date, actual finish date).
        /// This is predominantely used by the Continous Monitoring Dashboard.
        /// </summary>
        /// <param name="dateField">Filter Type (scheduledFinishDate, actualFinishDate, createdDate, etc.)</param>
        /// <param name="dtStart">List Start Date</param>
        /// <param name="dtEnd">List End Date</param>
        /// <returns>Issue counts grouped by owner and then by status</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/graphByOwnerThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<object> GraphByOwnerThenStatus(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                // This query starts from the data repository rather than the RBAC query used by
                // the date-range endpoints.
                IQueryable<issues> query = _dataRepository.Read<issues>()
                    .AsNoTracking()
                    .Include(x => x.Facility)
                    .Include(x => x.Org)
                    .Include(x => x.IssueOwner)
                    .Include(x => x.QualityAssurer)
                    .AsQueryable();

                //  Query issues by date
                query = DateFilterHelpers.IssueDateFilter(query, dateField, dtStart, dtEnd);

                // Grouping happens in memory after ToListAsync, so every issue in the date range
                // is loaded first.
                List<issues> filteredQuery = await query.ToListAsync();

                // An empty range returns an empty list rather than an empty grouping.
                if (filteredQuery.Count == 0)
                {
                    return new List<object>();
                }

                // The result has one entry per owner id, and each entry holds one row per status.
                // For example, an owner with 2 Open issues and 1 Closed issue gives statusList
                // [{Open, 2}, {Closed, 1}]. fullName comes from the first issue in each status
                // group; every group has at least one issue, so First has a value to read.
                return filteredQuery
                    .GroupBy(x => new { x.IssueOwnerId })
                    .Select(x => new
                    {
                        owner = x.Key.IssueOwnerId,
                        statusList = x.GroupBy(x => x.Status)
                            .Select(p => new
                            {
                                fullName = p.Select(q => q.IssueOwner?.FullName).First(),
                                IssueCount = p.Count(),
                                status = p.Key
                            })
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                // Failures are written to the console, not the injected logger. The caller gets an
                // object with a message instead of a list, so clients must handle both shapes.
                Console.WriteLine($"An error occurred: {ex}");
                return new { message = "An error occurred while processing your request." };
            }
        }

        #endregion
    }
}
