/*
 * Read-only GET endpoints that query controlImplementation records through _dataRepository.Read
 * and return them as JSON. Three filter on a parent id plus module string and project to flat
 * anonymous shapes ordered by control title. One swaps each implementation's Control for the
 * control found through ControlMapping, and one counts implementations per status across all
 * parents.
 */
using System.Linq.Expressions;

using atlas;
using atlas.Models;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        [HttpGet("bySecurityPlan/{intSecurityPlan}")]
        public async Task<IActionResult> ByParent(int intSecurityPlan)
        {
            // Binding the route value to int fails for a non-numeric segment, and that error is
            // returned here as a 400.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Parent module is fixed to "securityplans"; the owner is flattened into a single
            // "LastName, FirstName" string.
            var result = await _dataRepository.Read<controlImplementation>()
                .Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans")
                .OrderBy(x => x.Control.Title)
                .Select(x => new
                {
                    x.Id,
                    ControlId = x.ControlID,
                    x.Control.Description,
                    x.Control.Title,
                    x.Status,
                    x.Weight,
                    x.LastAssessmentResult,
                    x.DateLastAssessed,
                    ControlOwner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName
                }).ToListAsync();
            return Ok(result);
        }

        [HttpGet("bySecurityPlanWithSubControls/{intSecurityPlan}")]
        public async Task<IActionResult> BySecurityPlanWithSubControls(int intSecurityPlan)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var controlMappingQuery = _dataRepository.Read<ControlMapping>();
            // The SelectMany over the mapping set followed by the MappingId filter acts as an
            // inner join, so an implementation with no mapping is dropped and one with two
            // matching mappings yields two rows.
            var flatList = await _dataRepository.Read<controlImplementation>()
            .Include(t => t.ControlOwner)
            .Include(t => t.CreatedBy)
            .Include(t => t.LastUpdatedBy)
            .Where(ci => ci.ParentId == intSecurityPlan &&
                ci.ParentModule == "securityplans")
            .SelectMany(ci => controlMappingQuery, (ci, cm) => new { ci, cm })
            .Where(h => h.cm.MappingId.Equals(h.ci.ControlID))
            .Select(h => new { Control = h.ci, MappedControl = h.cm.Control })
            .ToListAsync();

            var response = new List<object>();

            foreach (var item in flatList)
            {
                var implementation = item.Control;
                // Replacing the Control navigation makes each returned entity serialize with the
                // mapped control instead of its own.
                implementation.Control = item.MappedControl;
                response.Add(implementation);
            }

            return Ok(response);
        }

        [HttpGet("byModuleSwitch")]
        public async Task<IActionResult> ByModuleSwitch(int intParent, string strModule)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var result = await _dataRepository.Read<controlImplementation>()
                .Where(x => x.ParentId == intParent && x.ParentModule == strModule)
                .OrderBy(x => x.Control.Title)
                .Select(x => new
                {
                    x.Id,
                    x.ControlID,
                    x.Control.Description,
                    x.Control.Title,
                    x.Status,
                    x.Weight
                }).ToListAsync();

            return Ok(result);
        }

        [HttpGet("statuscounts")]
        public async Task<IActionResult> StatusCount()
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // No parent filter applies, so totals cover every implementation; a status with no
            // rows simply has no entry.
            var result = await _dataRepository.Read<controlImplementation>()
                .GroupBy(x => x.Status)
                .Select(x => new
                {
                    Key = x.Key,
                    Total = x.Count()
                }).ToListAsync();
            return Ok(result);
        }
    }
}
