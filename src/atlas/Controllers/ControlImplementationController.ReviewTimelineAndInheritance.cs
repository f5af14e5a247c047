/*
 * Read-only GET endpoints that query control implementation records through _dataRepository and
 * return projected lists with Ok. Records are filtered by a component, a search string, a parent
 * plan or module, or a parent control. Filters, joins and projections stay in the query until
 * ToListAsync; only the review timeline groups afterwards, in memory. The search endpoint fills
 * ControlFilteredResponseModel, and the other endpoints return anonymous shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        // GET: /api/controlImplementation/GetControlReviewTimeline
        [HttpGet, Route("GetControlReviewTimeline")]
        public async Task<IActionResult> GetControlReviewTimeline(int intRecord)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var res = _dataRepository.Read<atlas.Models.controlImplementation>();
            var assetmappings = _dataRepository.Read<atlas.Models.AssetMappings>();

            // Pairs each asset mapping with the control implementations whose parent is that
            // asset, keeps those under the "assets" module whose mapping has ComponentId equal to
            // intRecord, and keeps only the assessment date; an asset with several implementations
            // contributes one date per implementation.
            var query = assetmappings.Join(res, am => am.AssetId, ci => ci.ParentId, (am, ci) => new { am, ci }).Where(h => h.ci.ParentModule == "assets" && h.am.ComponentId == intRecord).Select(h => new { DateLastAssessed = h.ci.DateLastAssessed });

            var data = await query.ToListAsync();

            // Grouping runs on the materialized list, so Convert.ToDateTime executes in memory.
            // Example: two dates in March of one year and one in November of the prior year give
            // two rows, November first with count 1, then March with count 2.
            var chartData = data.GroupBy(a => new
            {
                month = System.Convert.ToDateTime(a.DateLastAssessed).Month,
                year = System.Convert.ToDateTime(a.DateLastAssessed).Year,
            }).Select(r => new
            {
                Month = r.Key.month,
                Year = r.Key.year,
                count = r.Count()
            }).OrderBy(t => t.Year).ThenBy(t => t.Month).ToList();

            return Ok(chartData);
        }



        // GET: /api/controlImplementation/GetControlRecords
        [HttpGet, Route("GetControlRecords")]
        public async Task<ActionResult<List<Atlas.ResponseModels.ControlFilteredResponseModel>>> GetControlRecords(string strFind)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // strFind matches as a substring of either the control's Title or its ControlId.
            var query = _dataRepository.Read<atlas.Models.controlImplementation>().Where(ctrlImp => ctrlImp.Control.Title.Contains(strFind) || ctrlImp.Control.ControlId.Contains(strFind));
            // The inner join to security_controls on ControlID supplies Title, so an
            // implementation with no matching security control row is left out; weight, family and
            // ControlId come through the Control navigation instead.
            var data = await query.Join(_dataRepository.Read<atlas.Models.security_controls>(), ctiImp => ctiImp.ControlID, ctl => ctl.Id, 
                (ctrlimp, ctl) => new Atlas.ResponseModels.ControlFilteredResponseModel { Id = ctrlimp.Id, SCId = ctrlimp.ControlID, securityPlanId = ctrlimp.ParentId, controlWeight = ctrlimp.Control.Weight, ControlId = ctrlimp.Control.ControlId, Family = ctrlimp.Control.Family,
                Title = ctl.Title, Owner = ctrlimp.ControlOwner.LastName + ", " + ctrlimp.ControlOwner.FirstName, OwnerId = ctrlimp.ControlOwnerId,
                Status = ctrlimp.Status }).ToListAsync();

            return Ok(data);
        }

        // GET: /api/controlImplementation/GetInheritableControlRecords
        [HttpGet, Route("GetInheritableControlRecords")]
        public async Task<IActionResult> GetInheritableControlRecords(int intSecurityPlan)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only implementations flagged Inheritable on the given security plan qualify, ordered
            // by control title, and each row carries its Objectives collection.
            var query = _dataRepository.Read<atlas.Models.controlImplementation>().Where(x => x.ParentId == intSecurityPlan && x.ParentModule == "securityplans" && x.Inheritable == true).OrderBy(x => x.Control.Title)
                .Include(x => x.Objectives);

            var data = await query.Select(x => new { Id = x.Id, SCId = x.Control.Id, SCWeight = x.Control.Weight, ControlId = x.Control.ControlId,
                Family = x.Control.Family, Title = x.Control.Title, Owner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName, 
                OwnerId = x.ControlOwnerId, Status = x.Status, Objectives = x.Objectives }).ToListAsync();

            return Ok(data);
        }
        // GET: /api/controlImplementation/GetSpecificInheritedControls
        [HttpGet, Route("GetSpecificInheritedControls")]
        public async Task<IActionResult> GetSpecificInheritedControls(int intID, string strModule)
        {
            // strModule is compared exactly against ParentModule, so the same intID selects
            // records of a different parent depending on the module name.
            var query = _dataRepository.Read<atlas.Models.controlImplementation>().Where(x => x.ParentId == intID && x.ParentModule == strModule).OrderBy(x => x.Control.Title);

            var data = await query.Select(x => new { Id = x.Id, SecurityControlId = x.ControlID,
                ControlId = x.Control.ControlId, Title = x.Control.Title }).
                ToListAsync();

            return Ok(data);
        }
        // GET: /api/controlImplementation/GetChildInheritedRecords
        [HttpGet, Route("GetChildInheritedRecords")]
        public async Task<IActionResult> GetChildInheritedRecords(int parentControlId)
        {
            // Selects the implementations whose ParentControlId is parentControlId, that is, the
            // records inheriting from that control.
            var query = _dataRepository.Read<atlas.Models.controlImplementation>().Where(x => x.ParentControlId == parentControlId);

            var data = await query.Select(x => new { Id = x.Id, controlImplementationId = x.Control.Id,
                controlId = x.Control.ControlId, family = x.Control.Family, title = x.Control.Title,
                Owner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                OwnerId = x.ControlOwnerId, Status = x.Status,
                plan = x.ParentControl == null ? "" : x.ParentControl.ParentSystemSecurityPlan.Title, planId = x.ParentControl.ParentId })
                .ToListAsync();

            return Ok(data);
        }
    }
}
