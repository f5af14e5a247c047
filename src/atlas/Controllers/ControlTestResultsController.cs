/*
 * Handles reads and writes of control test results directly against ATLASDbContext through EF
 * Core. Every action first looks up the caller's tenant through IUserService, using
 * User.Identity.Name, and filters each query by TenantsId. As a result, a record that belongs to
 * another tenant looks the same as a missing one. The read actions use AsNoTracking and load the
 * user navigation properties so the AutoMapper view model can fill them in. Create and Update set
 * the caller's user id and the UTC timestamps on the server side rather than taking them from the
 * request body.
 */
using AutoMapper;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Linq;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using ControlTestResult = atlas.Models.ControlTestResult;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// Any authenticated user can call these actions, because no action adds a role list.
/// </summary>
[Authorize]
[Route("/api/controltestresults")]
public class ControlTestResultsController : Controller
{
    /// <summary>
    /// Every action queries this context and saves through it directly.
    /// </summary>
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    /// <summary>
    /// Converts the signed-in user name into the tenant id and the application user id.
    /// </summary>
    private readonly IUserService userSvc;
    private readonly ILogger<ControlTestResultsController> _logger;

    public ControlTestResultsController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
        ILogger<ControlTestResultsController> logger)
    {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
        _logger = logger;
    }

    /// <summary>
    ///     GET/api/controltestresults/{intID}
    /// </summary>
    /// <remarks>
    ///     Returns a singular Control Test Result
    /// </remarks>
    /// <response code="200">
    ///     Returns a Control Test Result
    /// </response>
    /// <response code="404">
    ///     Returns NotFound() if the record is not present
    /// </response>
    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        // Both tenant and id must match, so an id from another tenant returns 404. SingleOrDefault
        // throws if more than one row matches.
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var createdControlTestResult = context.ControlTestResults
            .AsNoTracking()
            .Include(t => t.CreatedBy)
            .Include(t => t.LastUpdatedBy)
            .Include(t => t.AssessedBy)
            .Where(x => x.TenantsId == tenantId && x.Id == intID)
            .SingleOrDefault();

        if (createdControlTestResult == null)
            return NotFound();

        var controlVM = mapper.Map<ControlTestResultViewModel>(createdControlTestResult);

        return Ok(controlVM);
    }


    /// <summary>
    ///     GET/api/controltestresults/getByTest/{intID}
    /// </summary>
    /// <remarks>
    ///     Returns a singular Control Test Result by Test Id
    /// </remarks>
    /// <response code="200">
    ///     Returns a Control Test Result
    /// </response>
    /// <response code="404">
    ///     Returns NotFound() if the record is not present
    /// </response>
    [HttpGet]
    [Route("/api/controltestresults/getByTest/{intID}")]
    public async Task<IActionResult> FindByParentTest(int intID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Several results can share a parent test, and the one with the highest Id is returned.
        // For example, results 4, 9 and 12 under test 3 return result 12.
        var createdControlTestResult = context.ControlTestResults
            .AsNoTracking()
            .Include(t => t.CreatedBy)
            .Include(t => t.LastUpdatedBy)
            .Include(t => t.AssessedBy)
            .Where(x => x.TenantsId == tenantId && x.ParentTestId == intID)
            .OrderByDescending(x => x.Id)
            .FirstOrDefault();

        if (createdControlTestResult == null)
            return NotFound();

        var controlVM = mapper.Map<ControlTestResultViewModel>(createdControlTestResult);

        return Ok(controlVM);
    }

    /// <summary>
    ///     GET/api/controltestresults/getByAssessment/{intID}
    /// </summary>
    /// <remarks>
    ///     Returns Control Test Results by Assessment Id
    /// </remarks>
    /// <response code="200">
    ///     Returns the Control Test Results
    /// </response>
    [HttpGet]
    [Route("/api/controltestresults/getByAssessment/{intID}")]
    public async Task<IActionResult> FindByParentAssessment(int intID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // This query also includes ParentTest and returns every result for the assessment. With no
        // matches, ToListAsync gives an empty list, which is returned with 200.
        var ControlTestResultList = await context.ControlTestResults
            .AsNoTracking()
            .Include(t => t.CreatedBy)
            .Include(t => t.LastUpdatedBy)
            .Include(t => t.AssessedBy)
            .Include(t => t.ParentTest)
            .Where(x => x.TenantsId == tenantId && x.ParentAssessmentId == intID)
            .ToListAsync();

        if (ControlTestResultList == null)
            return NotFound();

        var controlVM = mapper.Map<List<ControlTestResultViewModel>>(ControlTestResultList);

        return Ok(controlVM);
    }

    // POST api/<controller>
    [HttpPost]
    public async Task<IActionResult> Create([FromBody] ControlTestResultCreateModel createModel)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);

        try
        {
            // The tenant and the creating user both come from the signed-in identity, never from
            // the body.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strAppUserID = await userSvc.GetUserIdByUserName(User.Identity.Name);

        
            // The tenant, user ids and all timestamps are set here, so DateAssessed is always the
            // moment of creation. A null or empty UUID is replaced with a new Guid string; any
            // other value from the client is kept.
            var newControlTest = new ControlTestResult
            {
                TenantsId = tenantId,
                AssessedById = createModel.AssessedById,
                ParentTestId = createModel.ParentTestId,
                ParentAssessmentId = createModel.ParentAssessmentId,
                Result = createModel.Result,
                Gaps = createModel.Gaps,
                Observations = createModel.Observations,
                Evidence = createModel.Evidence,
                bIssue = createModel.bIssue,
                OriginalRisk = createModel.OriginalRisk,
                IdentifiedRisk = createModel.IdentifiedRisk,
                Likelihood = createModel.Likelihood,
                Impact = createModel.Impact,
                RecommendationForMitigation = createModel.RecommendationForMitigation,
                DateAssessed = DateTime.UtcNow,
                CreatedById = strAppUserID,
                LastUpdatedById = strAppUserID,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                UUID = string.IsNullOrEmpty(createModel.UUID) ? Guid.NewGuid().ToString() : createModel.UUID,
            };


            context.ControlTestResults.Add(newControlTest);
            // The insert is written to the database only when this save runs.
            await context.SaveChangesAsync();


            // The response body is the saved entity itself, not a mapped view model.
            return Ok(newControlTest);
        }
        catch (Exception e)
        {
            // A failure in the user lookups or in the save is logged and returned as a 400 with
            // the exception message.
            _logger.LogError(e, "Error in ControlTestResultsController.Create");
            return BadRequest(e.Message);
        }
    }


    /// <summary>
    ///     PUT/api/controltestresults/{intID}
    /// </summary>
    /// <remarks>
    ///     Modifies a Control Test Result
    /// </remarks>
    /// <response code="200">
    ///     Returns a Control Test Result
    /// </response>
    /// <response code="400">
    ///     Returns error
    /// </response>
    // PUT api/<controller>
    [HttpPut("{ID}")]
    public async Task<IActionResult> Update(int ID, [FromBody] ControlTestResultCreateModel d)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);

        // Non-positive ids are rejected before any database or user lookup runs.
        if (ID <= 0) 
        { 
            return BadRequest("Invalid ID provided for updating the record.");
        }

        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
        // This query is tracked, unlike the reads, because the entity is changed and saved below.
        // The tenant filter makes another tenant's record return 404.
        var ControlTestResultById = await context.ControlTestResults
            .Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id)
            .FirstOrDefaultAsync();
        if (ControlTestResultById == null)
            return NotFound();

        // Every editable field is overwritten from the body, so a field left out of the JSON is
        // stored with whatever value model binding left in it. CreatedById and DateCreated are not
        // changed.
        ControlTestResultById.DateLastUpdated = DateTime.UtcNow;
        ControlTestResultById.LastUpdatedById = strUser;        
        ControlTestResultById.DateAssessed = DateTime.UtcNow;
        ControlTestResultById.AssessedById = d.AssessedById;
        ControlTestResultById.ParentTestId = d.ParentTestId;
        ControlTestResultById.ParentAssessmentId = d.ParentAssessmentId;
        ControlTestResultById.Result = d.Result;
        ControlTestResultById.Gaps = d.Gaps;
        ControlTestResultById.Observations = d.Observations;
        ControlTestResultById.Evidence = d.Evidence;
        ControlTestResultById.bIssue = d.bIssue;
        ControlTestResultById.OriginalRisk = d.OriginalRisk;
        ControlTestResultById.IdentifiedRisk = d.IdentifiedRisk;
        ControlTestResultById.Likelihood = d.Likelihood;
        ControlTestResultById.Impact = d.Impact;
        ControlTestResultById.RecommendationForMitigation = d.RecommendationForMitigation;
        ControlTestResultById.DateAssessed = DateTime.UtcNow;

        // Update marks the entity as modified, and the next line writes the change.
        context.ControlTestResults.Update(ControlTestResultById);
        await context.SaveChangesAsync();

        // The response echoes the request body, not the stored entity.
        return Ok(d);
    }


    /// <summary>
    ///     DELETE/api/controltestresults/{intID}
    /// </summary>
    /// <remarks>
    ///     Deletes a Control Test Result
    /// </remarks>
    /// <response code="200">
    ///     Returns the int of the id
    /// </response>
    /// <response code="404">
    ///     Returns NotFound() if the record is not present
    /// </response>
    [HttpDelete("{ID}")]
    public async Task<IActionResult> Delete(int ID)
    {
        // Uses the same tenant and id filter as Update, so deleting another tenant's record
        // returns 404.
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var ControlTestResultById = await context.ControlTestResults
            .Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id)
            .FirstOrDefaultAsync();
        if (ControlTestResultById == null)
            return NotFound();

        // Remove only marks the entity for deletion; the row is removed when SaveChangesAsync
        // runs.
        context.Remove(ControlTestResultById);
        await context.SaveChangesAsync();

        // The response body is the deleted record's id.
        return Ok(ID);
    }
}
