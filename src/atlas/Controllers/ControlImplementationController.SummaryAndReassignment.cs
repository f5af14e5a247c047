/*
 * Serves three endpoints over control implementation rows read through the shared _dataRepository.
 * The first counts a security plan's implementations per family and status. The second lists
 * implementations whose custom field in the "security-controls" module holds a given value. The
 * third moves one owner's implementations under a parent to a new owner. Each endpoint first
 * returns BadRequest when ModelState is invalid. Reads are built as queries and run by
 * ToListAsync, and the reassignment edits the loaded rows in memory before writing them back in
 * one AddOrUpdate call.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// Get control implementation summary grouped by control family and status
        /// </summary>
        [HttpGet]
        [Route("ControlImplementationSummary/{intSecurityPlan}")]
        public async Task<IActionResult> getControlImplementationSummary(int intSecurityPlan)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Keeps only rows whose parent is a security plan with this id; the query is only
            // built here and does not run yet.
            var controlsQuery = _dataRepository
                .Read<controlImplementation>()
                .Where(t => t.ParentId == intSecurityPlan && t.ParentModule == "securityplans");

            // Grouping on the family (reached through the Control navigation) and status pair
            // means a family with two statuses yields two rows; sorting by count ascending returns
            // totals 5, 2, 9 as 2, 5, 9.
            var groupedControls = controlsQuery
                .GroupBy(t => new { t.Control.Family, t.Status })
                .Select(t => new
                {
                    Family = t.Key.Family,
                    Status = t.Key.Status,
                    Total = t.Count()
                })
                .OrderBy(t => t.Total);

            var controlFamilies = new List<controlFamily>();

            // The await runs the grouped query once, and each result is copied into a
            // controlFamily response object.
            foreach (var item in await groupedControls.ToListAsync())
            {
                var family = new controlFamily();
                try
                {
                    family.Family = item.Family;
                    family.Status = item.Status;
                    family.Total = item.Total;
                    controlFamilies.Add(family);
                }
                catch
                {
                    family.Total = 0;
                }
            }

            // A plan with no implementations still gets 200 with an empty list, unlike the lookup
            // endpoint below.
            return Ok(controlFamilies);
        }

        /// <summary>
        /// Get control implementations whose custom field has the given value
        /// </summary>
        [HttpGet]
        [Route("/allControlImplementation/{strFieldName}/{strValue}")]
        public async Task<ActionResult<List<ControlImplementationViewModel>>> GetControlImplementation(string strFieldName, string strValue)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var controlImplementations = _dataRepository.Read<controlImplementation>();
            var customFieldsData = _dataRepository.Read<customFieldsData>();

            // Inner join from implementation Id to custom field parentId, so an implementation
            // with several matching field rows appears once per matching row.
            var controlImplementationWithReview = await controlImplementations
                .Join(customFieldsData,
                    cis => cis.Id,
                    cfd => cfd.parentId,
                    (cis, cfd) => new { cis, cfd })
                .Where(h => h.cfd.fieldName == strFieldName 
                    && h.cfd.fieldValue == strValue 
                    && h.cfd.moduleId == ModuleDefinition.GetModuleId("security-controls"))
                .OrderBy(h => h.cis.Control.Title)
                .Select(h => h.cis)
                .ToListAsync();

            // When no row matches, the endpoint returns 404 rather than an empty list.
            if (controlImplementationWithReview.Count() > 0)
            {
                var implementations = _mapper.Map<List<ControlImplementationViewModel>>(controlImplementationWithReview);
                return Ok(implementations);
            }
            else
            {
                return NotFound();
            }
        }

        /// <summary>
        /// Reassign control implementation ownership
        /// </summary>
        [HttpPut]
        [Route("/controlImplementation/reassignment")]
        public async Task<IActionResult> ReassignControlImplementation(ControlReassignmentModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // A row is picked only when parent id, parent module and current owner all match, so
            // other owners' rows under the same parent stay untouched.
            var controlImplementationsToUpdate = await _dataRepository.Read<controlImplementation>()
                .Where(x => x.ParentId == d.ParentId &&
                             x.ParentModule == d.ParentModule &&
                             x.ControlOwnerId == d.CurrentOwnerId)
                .ToListAsync();

            var updatedControlImplementations = new List<controlImplementation>();
            foreach (var controlImplementation in controlImplementationsToUpdate)
            {
                controlImplementation.ControlOwnerId = d.NewOwnerId;
                // Each changed row is stamped with the UTC time and with the requesting user as
                // its last updater.
                controlImplementation.DateLastUpdated = System.DateTime.UtcNow;
                controlImplementation.LastUpdatedById = _requestContext.UserId;

                updatedControlImplementations.Add(controlImplementation);
            }
            // Every changed row is passed in one call, the list handed over as a sequence.
            await _dataRepository.AddOrUpdate<controlImplementation>(updatedControlImplementations);

            // Returns 200 even when nothing matched, since the empty list is still handed to
            // AddOrUpdate.
            return Ok();
        }
    }
}
