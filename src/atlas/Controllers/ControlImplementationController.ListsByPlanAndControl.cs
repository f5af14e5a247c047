/*
 * Lists control implementation records from the data repository, filtered by parent control, by
 * security plan or by control. Each list is sorted by the linked control's title and projected to
 * an anonymous shape that Ok serializes as the response body. All four methods are marked
 * NonAction, so MVC never routes requests to them, and other code in this partial controller calls
 * them. Each query runs as one awaited ToListAsync, so no match gives an empty list, not NotFound.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Quartz.Util;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Newtonsoft.Json;
using atlas.Models;

namespace atlas.Controllers;

public partial class ControlImplementationController : Controller
{
    /// <summary>
    /// The ModelState check inspects the current request's state, not parentControlId, because
    /// parameters of a NonAction method are not model-bound when it is called directly.
    /// </summary>
    [NonAction]
    public async Task<IActionResult> GetControlImplementationsByParentControl(int parentControlId)
    {
        if(!ModelState.IsValid)
            return BadRequest(ModelState);

        // The owner is flattened into a "LastName, FirstName" string inside the projection, so
        // none of the owner's other fields are sent; an owner Smith, Ann yields "Smith, Ann".
        var query = await _dataRepository.Read<controlImplementation>().Where(x => x.ParentControlId == parentControlId)
                                        .OrderBy(x => x.Control.Title)
                                        .Select(x => new
                                        {
                                            Id = x.Id,
                                            ControlId = x.ControlID,
                                            Status = x.Status,
                                            LastAssessmentResult = x.LastAssessmentResult,
                                            DateLastAssessed = x.DateLastAssessed,
                                            ControlOwner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                                            ParentId = x.ParentId,
                                            ParentModule = x.ParentModule,
                                            Title = x.Control.Title
                                        }).ToListAsync();
        return Ok(query);
    }

    [NonAction]
    public async Task<IActionResult> GetControlImplementationsBySecurityPlan(int intSecurityPlan)
    {
        if(!ModelState.IsValid)
            return BadRequest(ModelState);

        // A row counts as part of a plan only when ParentId matches and ParentModule is exactly
        // "securityplans". A record with the same id under another module is left out. Here
        // ControlOwner is the whole navigation object, so the client gets its serialized fields,
        // not a formatted name. Weight is included in this list.
        var query = await _dataRepository.Read<controlImplementation>().Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                                        .OrderBy(x => x.Control.Title)
                                        .Select(x => new
                                        {
                                            Id = x.Id,
                                            ControlId = x.ControlID,
                                            Title = x.Control.Title,
                                            Status = x.Status,
                                            Weight = x.Weight,
                                            LastAssessmentResult = x.LastAssessmentResult,
                                            DateLastAssessed = x.DateLastAssessed,
                                            ControlOwner = x.ControlOwner
                                        }).ToListAsync();
        return Ok(query);
    }

    [NonAction]
    public async Task<IActionResult> GetControlImplementationByControl(int intControl)
    {
        // This method has no ModelState check. It matches implementations of one control under any
        // parent, so ParentId and ParentModule are returned to tell which plan or module each row
        // belongs to.
        var query = await _dataRepository.Read<controlImplementation>().Where(x => x.ControlID == intControl)
                                        .OrderBy(x => x.Control.Title)
                                        .Select(x => new
                                        {
                                            Id = x.Id,
                                            ControlId = x.ControlID,
                                            Title = x.Control.Title,
                                            Status = x.Status,
                                            Weight = x.Weight,
                                            LastAssessmentResult = x.LastAssessmentResult,
                                            DateLastAssessed = x.DateLastAssessed,
                                            ControlOwner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                                            ParentId = x.ParentId,
                                            ParentModule = x.ParentModule
                                        }).ToListAsync();
        return Ok(query);
    }

    [NonAction]
    public async Task<IActionResult> GetControlImplementationAssessmentsBySecurityPlan(int intSecurityPlan)
    {
        // The filter and projection are the same as in GetControlImplementationsBySecurityPlan,
        // including the full ControlOwner object, but there is no ModelState check.
        var query = await _dataRepository.Read<controlImplementation>().Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                                        .OrderBy(x => x.Control.Title)
                                        .Select(x => new
                                        {
                                            Id = x.Id,
                                            ControlId = x.ControlID,
                                            Title = x.Control.Title,
                                            Status = x.Status,
                                            Weight = x.Weight,
                                            LastAssessmentResult = x.LastAssessmentResult,
                                            DateLastAssessed = x.DateLastAssessed,
                                            ControlOwner = x.ControlOwner
                                        }).ToListAsync();
        return Ok(query);
    }
}
