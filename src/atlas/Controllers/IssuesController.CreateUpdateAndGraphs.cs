/*
 * Serves the issue API: issues under a parent record, a monthly calendar, grouped counts for
 * charts, a filter pass-through, and create, update, batch-update and re-parent operations. The
 * read endpoints start from the query that _rbacService.FindByUser returns for the signed-in user,
 * load the navigation properties the response mapping needs, and limit rows to the request's
 * tenant before adding their own filters. The graph endpoints group by a property path sent by the
 * client through Dynamic LINQ, and IsPropertyPath checks that path against the issues type first.
 * The write endpoints check model state, hand the work to _issueService, map the result to
 * IssueResponseModel and turn exceptions into 400 responses.
 */
using atlas.Controllers;
using AutoMapper;
using Asp.Versioning;
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using atlas.Helpers;
using Atlas.Entities;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/getAllByGrandParent/{intParentId}/{strModule}")]

        public async Task<IEnumerable<IssueResponseModel>> GetAllByGrandParent(int intParentId, string strModule)
        {
            // The tenant filter is added on top of the role-scoped query, so a row must pass both
            // the user's RBAC scope and the current TenantId.
            IQueryable<issues> query = _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Where(t => t.TenantsId == _requestContext.TenantId);

            // strModule decides which foreign key intParentId is compared with. The comparison is
            // exact and case-sensitive, so "Components" falls through to the else branch.
            if (strModule == "components")
            {
                query = query.Where(x => x.ComponentId == intParentId);
            }
            else if (strModule == "securityplans")
            {
                query = query.Where(x => x.SecurityPlanId == intParentId);
            }
            else if (strModule == "policies")
            {
                query = query.Where(x => x.PolicyId == intParentId);
            }
            else if (strModule == "projects")
            {
                query = query.Where(x => x.ProjectId == intParentId);
            }
            else if (strModule == "supplychain")
            {
                query = query.Where(x => x.SupplyChainId == intParentId);
            }
            else
            {
                // An unrecognised module yields null instead of an empty list.
                return null;
            }
            var lst = await query.OrderBy(s => s.DueDate).ToListAsync();

            // An empty result also returns null, so a caller gets the same response for "no
            // issues" as for an unknown module.
            if(lst.Count > 0)
            {
                List<IssueResponseModel> issuesList = _mapper.Map<List<IssueResponseModel>>(lst);
                return issuesList;
            }
            return null;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("/api/issues/calendarIssues/{dtDate}/{fId}/{orgId}/{userId}")]
        public async Task<IEnumerable<IssueResponseModel>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
        {
            // Only the month and year of dtDate are used, so any day inside a month returns that
            // whole month's issues by DueDate.
            IQueryable<issues> query = _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Where(t => t.DueDate.Month == dtDate.Month && t.DueDate.Year == dtDate.Year)
                .Where(t => t.TenantsId == _requestContext.TenantId);

            // A value of 0 means no facility filter. The same convention applies to orgId below.
            if (fId != 0)
            {
                query = query.Where(x => x.Facility.Id == fId);
            }

            if (orgId != 0)
            {
                query = query.Where(x => x.Org.Id == orgId);
            }

            // The literal string "undefined" means no owner filter. Any other value is matched
            // exactly against IssueOwnerId.
            if (userId != "undefined")
            {
                query = query.Where(x => x.IssueOwnerId == userId);
            }

            var lst = await query.OrderBy(s=>s.DueDate).ToListAsync();
            // Unlike GetAllByGrandParent, a month with no issues maps to an empty list, not null.
            var issuesList = _mapper.Map<List<IssueResponseModel>>(lst);
            return issuesList;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            IQueryable<issues> query = _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Where(t => t.TenantsId == _requestContext.TenantId)
                .AsQueryable();

            // The search model's base criteria are applied first, then its filters, and both
            // narrow the tenant-scoped query.
            query = query.IssueBaseQuery(s);

            query = query.FilterQuery(s);

            // s.GroupBy is parsed as a Dynamic LINQ expression. Checking it first means only a
            // real, non-secret property path of issues can reach GroupBy.
            if (!IsPropertyPath(typeof(issues), s.GroupBy))
            {
                return BadRequest("Invalid group by field.");
            }

            // Groups are sorted by key and only the first ten are kept. These are the ten lowest
            // keys, not the ten largest counts, so with fifteen distinct values the last five by
            // name are dropped.
            var groupList = await query.GroupBy(s.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();

            return groupList;

        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)
        {
            // Rows are limited to the tenant and to issues whose DateCreated falls in the
            // requested year. The grouping field comes from the URL instead of a body.
            IQueryable<issues> query = _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Where(x => x.TenantsId == _requestContext.TenantId && x.DateCreated.Value.Year == year)
                .AsQueryable();

            if (!IsPropertyPath(typeof(issues), strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }

            // There is no Take here, so every group for the year is returned, sorted by key.
            var groupList = await query.GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .ToDynamicListAsync();

            return groupList;

        }

        /// <summary>
        /// Walks a dotted path one segment at a time. Each segment must name a public instance
        /// property, matched without regard to case after trimming, on the type reached so far. For
        /// "Facility.X", Facility is looked up on issues, then X on the Facility property's type.
        /// An empty segment, an unknown name or a property that QueryHelper.IsSecret flags rejects
        /// the whole path.
        /// </summary>
        private static bool IsPropertyPath(Type type, string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            foreach (var part in path.Split('.'))
            {
                var prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null || QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                // Moving to the property's type lets the next segment be checked against the
                // related entity.
                type = prop.PropertyType;
            }

            return true;
        }




        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        [Route("filterIssues")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {
            // All filtering, paging and shaping happen in _issueService.Filter, and its ListView
            // is returned unchanged.
            var lst = await _issueService.Filter(s);

            return lst;
        }


        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueScreener, IssueUser")]
        public async Task<ActionResult<IssueResponseModel>> Create([FromBody] Atlas.Application.Models.IssueCreateModel issue, CancellationToken cancellationToken)
        {
            // Model-state errors are returned before the service is called, so no create is
            // attempted on a malformed body.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            
            try
            {
                var newIssue = await _issueService.Create(issue, cancellationToken);
                return Ok(_mapper.Map<IssueResponseModel>(newIssue));
            }
            catch (ValidationException ex)
            {
                // A DataAnnotations ValidationException gets a prefixed message. Any other
                // exception is logged and its raw message returned, also as 400.
                return BadRequest("The given issue failed validation: " + ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message, ex);
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// This is the version 2.0 update. It differs from Update by passing true to the service
        /// and by leaving IssueScreener out of its roles. The route id is not passed to the service
        /// and appears only in the not-found message.
        /// </summary>
        [HttpPut("{id}")]
        [MapToApiVersion("2.0")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser")]
        public async Task<ActionResult<IssueResponseModel>> UpdateV2(int id, [FromBody] Atlas.Application.Models.IssueUpdateModel issue, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            
            try
            {
                var updatedIssue = await _issueService.Update(issue, true, cancellationToken);

                // A null result from the service is reported as 404.
                if (updatedIssue == null)
                {
                    return NotFound($"Issue {id} not found");
                }

                return Ok(_mapper.Map<IssueResponseModel>(updatedIssue));
            }
            catch (ValidationException ex)
            {
                return BadRequest("The given issue failed validation: " + ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This endpoint is restricted to Administrator. It moves record recordId under asset
        /// assetId, always passing "assets" as the module to the service.
        /// </summary>
        [HttpPut]
        [Authorize(Roles = "Administrator")]
        [Route("updateParentRecord/{recordId}/{assetId}")]
        public async Task<ActionResult<bool>> UpdateRecordParent(int recordId, int assetId, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var updated = await _issueService.UpdateRecordParent(recordId, assetId, "assets", cancellationToken);

                // The service reports failure as false rather than by throwing, and that becomes a
                // 400 telling the caller to check the log.
                if (!updated)
                {
                    return BadRequest("Could not update the record, check the log for more information.");
                }

                return Ok(true);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in IssuesController.UpdateRecordParent");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This is the unversioned update. It passes false as the service's second argument and
        /// also admits IssueScreener. As in UpdateV2, id is used only in the not-found message.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueScreener, IssueUser")]
        public async Task<ActionResult<IssueResponseModel>> Update(int id, [FromBody] Atlas.Application.Models.IssueUpdateModel issue, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var updatedIssue = await _issueService.Update(issue, false, cancellationToken);

                if (updatedIssue == null)
                {
                    return NotFound($"Issue {id} not found");
                }

                return Ok(_mapper.Map<IssueResponseModel>(updatedIssue));
            }
            catch (ValidationException ex)
            {
                return BadRequest("The given issue failed validation: " + ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message, ex);
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This endpoint is mapped to API version 2.0, and its role list is narrower than the
        /// single-issue updates.
        /// </summary>
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, IssueUser")]
        [MapToApiVersion("2.0")]
        [Route("batchUpdate")]
        public async Task<ActionResult<IssueResponseModel[]>> BatchUpdate2([FromBody] List<Atlas.Application.Models.IssueUpdateModel> updateModels, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The whole list goes to the service in one call with true as the flag. A
                // ValidationException from any item produces a single 400 for the batch.
                var issues = await _issueService.BatchUpdate(updateModels, true, cancellationToken);
                return Ok(_mapper.Map<IssueResponseModel[]>(issues));
            }
            catch (ValidationException ex)
            {
                return BadRequest("An issue failed validation: " + ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                return BadRequest(ex.Message);
            }
        }
    }
}
