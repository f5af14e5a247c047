/*
 * Serves read-only statistics over controlImplementation records. Each endpoint filters by the id
 * in the route, groups the matches by one field and returns a JSON list of key and count pairs.
 * Each request runs one async database query through _dataRepository.Read, and no state is kept
 * between calls.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using atlas.Models;
using System.Linq;
using System.Threading.Tasks;
using System;
using Atlas;
using MediatR;
using Atlas.Utilities;
using System.Text.Json;

namespace atlas.Controllers
{
    public partial class ControlImplementationController: Controller
    {
        [HttpGet("GetControlImplementationCountByStatus/{intId:int}")]
        public async Task<IActionResult> GetControlImplementationCountByStatus([FromRoute] int intId)
        {
            // The :int route constraint keeps non-numeric ids from reaching this action, so this
            // returns 400 only if binding otherwise fails.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Groups are sorted by status before Take(10), so with twelve distinct statuses the
            // last two in sort order are dropped. No matching rows gives an empty list with 200.
            var assessmentStats = await _dataRepository.Read<controlImplementation>().Where(t => t.ControlID == intId)
            .GroupBy(t => new { Status = t.Status }).OrderBy(t => t.Key.Status).Take(10).Select(t => new { Status = t.Key.Status, Total = t.Count() }).ToListAsync();

            return Ok(assessmentStats);

        }

        [HttpGet("GetControlImplementationCountBySecId/{intId:int}")]
        public async Task<IActionResult> GetControlImplementationCountBySecurityPlanId([FromRoute] int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // A row counts only if its parent is a security plan with this id; the same ParentId
            // under another ParentModule is ignored.
            var assessmentStats = await _dataRepository.Read<controlImplementation>().Where(t => t.ParentId == intId && t.ParentModule == "securityplans")
            .GroupBy(t => new { Status = t.Status }).OrderBy(t => t.Key.Status).Take(10).Select(t => new { Status = t.Key.Status, Total = t.Count() }).ToListAsync();

            return Ok(assessmentStats);

        }

        [HttpGet("GetControlImplementationCountByControlId/{intId:int}")]
        public async Task<IActionResult> GetControlImplementationCountByControlId([FromRoute] int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // This query is the same as the one in GetControlImplementationCountByStatus, so both
            // routes return the same result for the same id.
            var assessmentStats = await _dataRepository.Read<controlImplementation>().Where(t => t.ControlID == intId)
            .GroupBy(t => new { Status = t.Status }).OrderBy(t => t.Key.Status).Take(10).Select(t => new { Status = t.Key.Status, Total = t.Count() }).ToListAsync();

            return Ok(assessmentStats);

        }

        [HttpGet("GetLastTestDate/{intId:int}")]
        public async Task<IActionResult> GetLastTestDate([FromRoute] int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Groups by LastAssessmentResult, not by a date, and returns each result value with
            // its count, capped at ten groups.
            var assessmentStats = await _dataRepository.Read<controlImplementation>().Where(t => t.ControlID == intId)
             .GroupBy(t => new { LastAssessmentResult = t.LastAssessmentResult }).OrderBy(t => t.Key.LastAssessmentResult).Take(10).Select(t => new { LastAssessmentResult = t.Key.LastAssessmentResult, Total = t.Count() }).ToListAsync();

            return Ok(assessmentStats);

        }


    }
}
