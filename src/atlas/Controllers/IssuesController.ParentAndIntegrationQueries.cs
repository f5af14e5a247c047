using AutoMapper;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using static atlas.Services.ReportingService.Issues;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    /// <summary>
    /// Controller for Issues
    /// </summary>
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// Group by Owner and Plan Then Status Drilldown
        /// </summary>
        /// <param name="intId"></param>
        /// <param name="ownerId"></param>
        /// <param name="dateField"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")] 
        [Route("/api/issues/groupByOwnerAndPlanThenStatusDrilldown/{intId}/{ownerId}/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<IssueResponseModel>> GroupByOwnerAndPlanThenStatusDrilldown(int intId,string ownerId,string dateField, DateTime dtStart, DateTime dtEnd)
        {
            //Get RBAC categories
            var categories = _rbacService.FindByUser<issues>(User.Identity.Name);
            // The tenant filter is applied on top of the RBAC set. A row must be both visible to
            // the user and in the current tenant.
            var tenantId = _requestContext.TenantId;

            // The owner and security plan filters must both match, so the drilldown returns one
            // owner's issues within one plan.
            var dbdata = categories
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.SecurityPlan)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.IssueOwnerId == ownerId)
                .Where(x => x.SecurityPlanId == intId)
                .AsQueryable();

            // The date filter is composed onto the still unexecuted query, so it runs in the
            // database together with the owner and plan filters. The field it uses is chosen by
            // dateField.
            dbdata = DateFilterHelpers.IssueDateFilter(dbdata, dateField, dtStart, dtEnd);

            var data = await dbdata.ToListAsync();
            // Mapping happens after the query has run, so the included Facility, Org, IssueOwner
            // and SecurityPlan data is already loaded for the response model.
            return _mapper.Map<List<IssueResponseModel>>(data);
        }


        /// <summary>
        /// Get the issues closed between two dates and for the current tenant
        /// </summary>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")] 
        [Route("/api/issues/getByDateClosed/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<IssueResponseModel>> GetByDateClosed(DateTime dtStart, DateTime dtEnd)
        {
            //Get RBAC categories
            var categories = _rbacService.FindByUser<issues>(User.Identity.Name);
            var tenantId = _requestContext.TenantId;

            // Both ends of the range are inclusive. If dtEnd has no time part, issues completed
            // later on that same day fall outside the range. Results are ordered by DateCompleted,
            // oldest first.
            var dbdata = await categories
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.DateCompleted >= dtStart && t.DateCompleted <= dtEnd)
                .OrderBy(t => t.DateCompleted)
                .ToListAsync();

            var data = _mapper.Map<List<IssueResponseModel>>(dbdata);
            return data;
        }

        /// <summary>
        /// Get the issues filtered on a particular integration field; return all objects
        /// </summary>
        /// <param name="strFieldName"></param>
        /// <returns></returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")] 
        [Route("/api/issues/getAllByIntegrationField/{strFieldName}/")]
        public async Task<IEnumerable<IssueResponseModel>> GetAllByIntegrationField(string strFieldName)
        {
            //Get RBAC categories
            var categories = _rbacService.FindByUser<issues>(User.Identity.Name);
            var tenantId = _requestContext.TenantId;

            var dbdata = categories
                .AsNoTracking()
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.Facility)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            // The integration field filter is added before ToListAsync, so it is part of the same
            // database query as the tenant and RBAC limits.
            dbdata = FilterIntegrationField(dbdata, strFieldName);

            var data = await dbdata.ToListAsync();

            return _mapper.Map<List<IssueResponseModel>>(data);
        }

        /// <summary>
        /// Get all active issues (status not Closed or Cancelled) for the current tenant filtered by a specific integration field value
        /// </summary>
        /// <param name="strFieldName"></param>
        /// <returns></returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")] 
        [Route("/api/issues/getActiveByIntegrationField/{strFieldName}/")]
        public async Task<IEnumerable<IssueResponseModel>> GetActiveByIntegrationField(string strFieldName)
        {
            //Get RBAC categories
            var categories = _rbacService.FindByUser<issues>(User.Identity.Name);
            var tenantId = _requestContext.TenantId;

            // Any status other than exactly "Closed" or "Cancelled" counts as active here. Any new
            // terminal status would need to be added to this filter.
            var dbdata = categories.AsNoTracking()
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.Facility)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Status != "Closed" && x.Status != "Cancelled")
                .AsQueryable();

            dbdata = FilterIntegrationField(dbdata, strFieldName);

            var data = await dbdata.ToListAsync();

            return _mapper.Map<List<IssueResponseModel>>(data);

        }


        /// <summary>
        /// Search issues by title, description or owner
        /// </summary>
        /// <param name="strFind"></param>
        /// <returns></returns>
        /// <remarks>used in grids</remarks>
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")] 
		[Route("/api/issues/getFilteredList/{strFind}")]
		public async Task<IEnumerable<object>> GetFilteredList(string strFind)
		{
			// "System" is used as the RBAC user name when the request has no identity name, so
			// FindByUser always receives a non-null name.
			string strUserName = "System"; // Default to System if no user is logged on

			if (User?.Identity?.Name != null)
				strUserName = User.Identity.Name ?? "System";

			// categories object filtered to RBAC
			var categories = _rbacService.FindByUser<issues>(strUserName);

			int tenantId = _requestContext.TenantId;

			// The search text matches title, description or the owner's last name only; the
			// owner's first name is never searched. The anonymous projection sends just id, title,
			// description and a "Last, First" owner string to the grid.
			var data = await categories
				.AsNoTracking()
				.Include(x => x.Org)
				.Include(x => x.Facility)
				.Include(x => x.IssueOwner)
				.Include(x => x.SecurityPlan)
				.Where(x => x.TenantsId == tenantId)
				.Where(x =>
					x.Title.Contains(strFind) ||
					x.Description.Contains(strFind) ||
					x.IssueOwner.LastName.Contains(strFind))
				.Select(x => new
				{
					id = x.Id,
					title = x.Title,
					description = x.Description,
					owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName
				})
				.ToListAsync();

			return data;
		}


		/// <summary>
		/// Filters issues by parent ID and module using the provided search criteria.
		/// </summary>
		/// <remarks>used in grids</remarks>
		/// <param name="searchFilter">
		/// Contains search parameters, including parent ID, module, and pagination settings.
		/// </param>
		/// <returns>
		/// Returns an <see cref="ActionResult"/> containing a paginated
		/// <see cref="ListView{IssueFilterResponseModel}"/> if successful; otherwise, returns a <see cref="BadRequestResult"/>.
		/// </returns>
		[HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/filterAllByParent")]
        public async Task<ActionResult<ListView<IssueFilterResponseModel>>> FilterAllByParent([FromBody] SearchModel searchFilter)
        {
            // Model binding errors are reported before ParentID is checked, so a body that fails
            // to bind never reaches the range test.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // ParentID values of 0 or below are rejected here, so GetAllIssuesQuery is only called
            // with a positive parent ID.
            if (searchFilter.ParentID < 1)
                return BadRequest("The parent ID must be specified in the search");

            try
            {
                //get the initial query
                var query = _issueService.GetAllIssuesQuery(searchFilter.ParentID, searchFilter.Module)
                .Select(x => new IssueFilterResponseModel()
                {
                    Id = x.Id, OtherIdentifier = x.OtherIdentifier, Title = x.Title, IssueOwner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName, IssueOwnerId = x.IssueOwnerId, Status = x.Status, SeverityLevel = x.SeverityLevel, DueDate = x.DueDate, Cost = x.CostEstimate, DateCreated = x.DateCreated, DateCompleted = x.DateCompleted
                });

                //set pagination defaults if not provided
                searchFilter.Page = searchFilter.Page == 0 ? 1 : searchFilter.Page;
                // A PageSize of 1, 0 or any negative value becomes 10, so a one-row page can never
                // be requested. Only a Page of exactly 0 becomes 1; a negative Page passes through
                // unchanged.
                searchFilter.PageSize = searchFilter.PageSize <= 1 ? 10 : searchFilter.PageSize;

                //the QueryHelper adds the where, sort and then pages the results
                query = QueryHelper.IssueBaseAllQuery(query, searchFilter);

                // The count runs after the where clauses but before SortAndPageQuery. TotalItems
                // is therefore the full filtered total, not the size of one page. Moving this
                // below the paging step would make the grid's page count wrong.
                var result = new ListView<IssueFilterResponseModel>()
                {
                    TotalItems = await query.CountAsync()
                };

                // Sorting and paging are applied last so they work on the already filtered set.
                // For example, Page 3 with PageSize 10 gives rows 21 to 30 of that set.
                query = QueryHelper.SortAndPageQuery(query, searchFilter);

                result.Items = await query.ToListAsync();

                return Ok(result);// Return the list of issues
            }
            catch(Exception ex)
            {
                _logger.LogError(ex, "Error in IssuesController.FilterAllByParent");
                // Any failure in building, counting or reading the query comes back as a 400
                // carrying the exception message, not as a 500.
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// Get all issues by parent
        /// </summary>
        /// <param name="intParentId">Source Identifier</param>
        /// <param name="strModule">Source Module</param>
        /// <returns></returns>
        /// <remarks>used in .tsx components</remarks>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")] 
        [Route("/api/issues/getAllByParent/{intParentId}/{strModule}")]
        // GET: /api/issues/getAllByParent/101/none
        public async Task<ActionResult<List< IssueResponseModel>>> GetAllByParent(int intParentId, string strModule)
        {
            var dbdata = await _issueService.GetAllByParent(intParentId, strModule);

            // Both branches return 200, so callers get an empty list rather than a 404 when the
            // parent has no issues.
            if (dbdata.Count() > 0)
            {
                return Ok(dbdata);
            }
            else
            {
                return Ok(new List<IssueResponseModel>());
            }

        }

        /// <summary>
        /// Gets the count of POAM issues associated with a specific record.
        /// </summary>
        /// <param name="recordId">The unique identifier of the record.</param>
        /// <param name="moduleName">The name of the module containing the record.</param>
        /// <param name="cancellationToken">Token to propagate notification that the operation should be canceled.</param>
        /// <returns>The count of POAM issues associated with the specified record.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/GetPOAMCountForRecord/{recordId}/{moduleName}")]
        public async Task<ActionResult<int>> GetPOAMCountForRecord(int recordId, string moduleName, CancellationToken cancellationToken = default)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The IsPoam filter and the count are composed into the query, so only the number is
            // read from the database and no rows are loaded.
            try
            {
                //get the initial query
                var query = _issueService.GetAllIssuesQuery(recordId, moduleName)
                    .Where(i => i.IsPoam);

                // Only return the count from the database
                return await query.CountAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in IssuesController.GetPOAMCountForRecord");
                return BadRequest(ex.Message);
            }
        }
		/// <summary>
		/// Retrieves all Plan of Action and Milestones (POAM) issues associated with a specified grandparent record.
		/// </summary>
		/// <param name="intId">The unique identifier of the grandparent record.</param>
		/// <param name="strModule">The module name associated with the grandparent record.</param>
		/// <returns>A task that represents the asynchronous operation. The task result contains an <see cref="ActionResult"/>  with a collection of <see
		/// cref="IssueResponseModel"/> objects representing the POAM issues.</returns>
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
		[Route("/api/issues/GetAllPOAMsByGrandParent/{intId}/{strModule}")]
		public async Task<ActionResult<IEnumerable<IssueResponseModel>>> GetAllPOAMsByGrandparent(int intId, string strModule, CancellationToken cancellationToken = default)
		{

			try
			{
				// Get the initial query
				var query = _issueService.GetAllIssuesQuery(intId, strModule)
					.Where(i => i.IsPoam);

				// This runs its own round trip to the database before the list is read. When no
				// POAM rows match, the response is 200 with a null body, not an empty list.
				if (!query.Any())
					return Ok(null);

				// Rows are ordered by Title before they are mapped, and the mapped list keeps that
				// order.
				var data = await query
					.OrderBy(s => s.Title)
					.ToListAsync(cancellationToken);

				var result = _mapper.Map<List<IssueResponseModel>>(data);

				return Ok(result);

			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in IssuesController.GetAllPOAMsByGrandparent");
				return BadRequest(ex.Message);
			}
		}
	}
}
