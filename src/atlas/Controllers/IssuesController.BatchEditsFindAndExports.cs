/*
 * Exposes issue endpoints for batch create and update, screening, delete, single-issue lookup, two
 * eMASS exports and lookups by external identifiers. Write endpoints hand their work to
 * _issueService and turn the exceptions it throws into HTTP status codes. Read endpoints start
 * from the query that _rbacService.FindByUser returns for the signed-in user's name, then also
 * filter by the request context's tenant id, so a row must pass both scopes. Single-issue reads
 * load related entities with Include before mapping them to response models, and only Find writes
 * an audit entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Asp.Versioning;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Extensions.Logging;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        #region Post

        /// <summary>
        /// Replaces several issues in one call and returns them mapped to an array. The catch order
        /// matters: ValidationException must come before the general Exception catch, or C# rejects
        /// the later, narrower clause. Validation failures get a fixed prefix in front of the
        /// message, while any other failure is logged and its raw message is returned as a 400.
        /// </summary>
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, IssueScreener, IssueUser")]
        [Route("batchUpdate")]
        public async Task<ActionResult<IssueResponseModel[]>> BatchUpdate([FromBody] List<IssueUpdateModel> updateModels, CancellationToken cancellationToken)
        {
            // Model binding checks the whole list, so one invalid element rejects the batch before
            // the service is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                // The false argument is passed through to the service unchanged, and the request's
                // cancellation token goes with it.
                var issues = await _issueService.BatchUpdate(updateModels, false, cancellationToken);
                return Ok(_mapper.Map<IssueResponseModel[]>(issues));
            }
            catch (ValidationException e)
            {
                return BadRequest("An issue failed validation: " + e.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e.Message, e);
                return BadRequest(e.Message);
            }
        }

        #endregion


        #region Post

        /// <summary>
        /// Mirrors BatchUpdate as a POST that creates issues, with the same validation check,
        /// exception mapping and array response.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, IssueScreener, IssueUser")]
        [Route("batchCreate")]
        public async Task<ActionResult<IssueResponseModel[]>> BatchCreate([FromBody] List<IssueCreateModel> issueModels, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                var issues = await _issueService.BatchCreate(issueModels, cancellationToken);
                return Ok(_mapper.Map<IssueResponseModel[]>(issues));
            }
            catch (ValidationException e)
            {
                return BadRequest("An issue failed validation: " + e.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e.Message, e);
                return BadRequest(e.Message);
            }
        }
        #endregion

        #region Put

        /// <summary>
        /// Unlike the batch endpoints, this does no ModelState check and takes no cancellation
        /// token. Each exception type maps to its own status: InvalidOperationException gives 404,
        /// UnauthorizedAccessException gives 401, ValidationException gives 400 with the bare
        /// message, and anything else is logged and returned as 400.
        /// </summary>
        [HttpPut("screening/{id}")]
        [Authorize(Roles = "Administrator, IssueScreener")]
        public async Task<ActionResult<IssueResponseModel>> Screening(int id, [FromBody] IssueUpdateModel issueToScreen)
        {
            try
            {
                var updatedIssue = await _issueService.Screen(id, issueToScreen);
                return Ok(_mapper.Map<IssueResponseModel>(updatedIssue));
            }
            catch (InvalidOperationException e)
            {
                // Any InvalidOperationException from Screen is reported as a missing issue, and
                // the requested id is put into the text. For example, id 42 gives "Unable to find
                // issue ID: 42".
                return NotFound($"Unable to find issue ID: {id}");
            }
            catch (UnauthorizedAccessException e)
            {
                return Unauthorized(e.Message);
            }
            catch (ValidationException e)
            {
                return BadRequest(e.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e.Message, e);
                return BadRequest(e.Message);
            }
        }

        #endregion

        #region Delete
        /// <summary>
        /// Returns the deleted id with 200. Both a false result and a DbUpdateException produce
        /// 404. A permission failure is logged and answered with 403 through Forbid, whereas
        /// Screening answers with 401.
        /// </summary>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueScreener, IssueUser")]
        public async Task<ActionResult<int>> Delete(int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Delete the issue from the database.
            try
            {
                var result = await _issueService.Delete(id);

                // Indicate to the client whether or not the delete was successful.
                // 200 - OK indicates successful delete, 404 indicates not found (ID doesn't exist/already deleted)
                if (result)
                {
                    return Ok(id);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (DbUpdateException) // Gets thrown when an issue doesn't exist.
            {
                return NotFound();
            }
            catch (UnauthorizedAccessException)
            {
                // Uses a structured logging template, so IssueId and Userid are recorded as named
                // properties rather than joined into the text.
                _logger.LogWarning("Unauthorized Access Attempt on Issue #{IssueId} by {Userid}", id, _requestContext.UserId);
                return Forbid();
            }
            catch (Exception e)
            {
                // Clients get a fixed message here, so the exception details stay in the log only,
                // unlike the batch endpoints that return e.Message.
                _logger.LogError(e, "Error in IssueController.Delete");
                return BadRequest("Error Deleting Issue");
            }
        }

        #endregion



        #region Find
        /// <summary>
        /// Loads one issue with eight related navigations, including ControlImplementations, and
        /// maps it to a response model. The tenant filter applies on top of the user-scoped query.
        /// </summary>
        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> Find(Int32 intId)
        {
            // The null-forgiving operator assumes an authenticated identity, which the Authorize
            // attribute requires. The name selects the RBAC scope.
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;

            var myData = await myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Include(x => x.Screener)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.ControlImplementations)
                .Where(x => x.Id == intId)
                .Where(x => x.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            // Returns before mapping and auditing, so only successful views write an audit entry.
            if (myData is null)
            {
                return NotFound();
            }

            var result = _mapper.Map<IssueResponseModel>(myData);
            // Records the view against the entity name and row id. For example, viewing issue 42
            // logs ("issues", 42, "View"). The log call is awaited before the response is sent.
            await _historyService.CreateAuditLog(nameof(issues),myData.Id, "View");
            return Ok(result);
        }
        #endregion


        #region EMASS exports

        /// <summary>
        /// Returns the exporter's data as a plain object rather than an IActionResult. Unlike Find,
        /// there is no not-found branch: First needs a matching row and throws
        /// InvalidOperationException when none passes the id, tenant and RBAC filters.
        /// </summary>
        [HttpGet("emassComponentExport/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<object> EmassComponentExport(Int32 intId)
        {
            // Get the issue and create a new response model
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;
            // First runs the query synchronously, and it uses the same includes and filters as
            // Find.
            var issue = myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Include(x => x.Screener)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.ControlImplementations)
                .Where(x => x.Id == intId)
                .Where(x => x.TenantsId == tenantId)
                .First();

            // The request object carries both the loaded issue and its Guid in the guids list, and
            // the exporter reads both.
            var myObj = new settings.EmassComponentHandlerRequestObject();
            myObj.issue = issue;
            myObj.guids.Add(issue.Guid);

            // get the data
            var myExporter = new Emailer(_rbacService, _mapper);
            // A new Emailer is built for each call with the RBAC service and mapper.
            // CancellationToken.None means a client disconnect does not stop the export.
            var myData = await myExporter.EmassComponentData(myObj, CancellationToken.None);
            return myData;
        }

        [HttpGet]
        [Route("emassSSPExport/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]

        public async Task<object> EmassSspExport(Int32 intId)
        {
            // Get the issue and create a new response model
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;
            var issue = myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Include(x => x.Screener)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.ControlImplementations)
                .Where(x => x.Id == intId)
                .Where(x => x.TenantsId == tenantId)
                .First();

            // This endpoint uses the POAM item request type, filled the same way as the component
            // export, but passes it to EmassSspData.
            var myObj = new settings.EmassPOAMItemRequestObject();
            myObj.issue = issue;
            myObj.guids.Add(issue.Guid);

            // get the data
            var myExporter = new Emailer(_rbacService, _mapper);
            var myData = await myExporter.EmassSspData(myObj, CancellationToken.None);
            return myData;
        }


        #endregion




        #region Find

        /// <summary>
        /// Matches the string identifier exactly and may return several issues, so the response is
        /// a list. An empty match gives 404. Screener and ControlImplementations are not included,
        /// so those relations are not loaded here, and no audit entry is written. IssueScreener is
        /// absent from the allowed roles.
        /// </summary>
        [HttpGet("findByOtherIdentifier/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        public async Task<IActionResult> FindByOtherIdentifier(string id)
        {
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;
            var myData = await myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.OtherIdentifier == id)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync();

            // An empty list means no visible issue in this tenant has that identifier. For
            // example, two issues that share "ABC-1" are both returned.
            if (myData.Count == 0)
            {
                return NotFound();
            }

            var result = _mapper.Map<List<IssueResponseModel>>(myData);
            return Ok(result);
        }

        /// <summary>
        /// Same shape as FindByOtherIdentifier but matches ServiceNowId. QualityAssurer is also
        /// left out of the includes.
        /// </summary>
        [HttpGet("findByServiceNowId/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        public async Task<IActionResult> FindByServiceNowId(string id)
        {
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;
            var myData = await myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.ServiceNowId == id)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync();

            if (myData.Count == 0)
            {
                return NotFound();
            }

            var result = _mapper.Map<List<IssueResponseModel>>(myData);
            return Ok(result);
        }

        /// <summary>
        /// Matches SalesforceId with the reduced include set. Unlike the two lookups above,
        /// IssueScreener is allowed.
        /// </summary>
        [HttpGet("findBySalesforceCase/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> FindBySalesforceCase(string id)
        {
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;
            var myData = await myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.SalesforceId == id)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync();

            if (myData.Count == 0)
            {
                return NotFound();
            }

            var result = _mapper.Map<List<IssueResponseModel>>(myData);
            return Ok(result);
        }

        /// <summary>
        /// Matches JiraId with the same includes, role list and list-or-404 result as the
        /// Salesforce lookup.
        /// </summary>
        [HttpGet("findByJiraId/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> FindByJiraId(string id)
        {
            var myQuery = _rbacService.FindByUser<issues>(User.Identity!.Name);
            var tenantId = _requestContext.TenantId;
            var myData = await myQuery.AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.JiraId == id)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync();

            if (myData.Count == 0)
            {
                return NotFound();
            }

            var result = _mapper.Map<List<IssueResponseModel>>(myData);
            return Ok(result);
        }


        #endregion



    }
}
