/*
 * Records a snapshot of how many control implementations under one parent and module are fully,
 * partially or not implemented, with a weighted compliance score, and serves two reads over the
 * same rows: a filtered count and a status list joined to each control's title. Each endpoint
 * selects controlImplementation rows by ParentId and ParentModule through _dataRepository.
 * MarkComplianceHistory also stamps the snapshot with the tenant and user from _requestContext
 * before saving it, and turns save failures into HTTP responses instead of letting them propagate.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.Providers;
using Atlas.ResponseModels;
using atlas.Models;
using atlas.Helpers;
using Atlas.Utilities;
namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        [HttpPost("MarkComplianceHistory/{intParent:int}/{strModule}")]
        public async Task<IActionResult> MarkComplianceHistory(int intParent, string strModule)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var statuses = _dataRepository.Read<complianceHistory>();

            // Read-only query without change tracking, projected to Id and Status; it runs when
            // awaited below.
            var measurements = _dataRepository.Read<controlImplementation>().AsNoTracking()
                .Where(x => x.ParentId == intParent && x.ParentModule == strModule)
                .Select(x => new
                {
                    x.Id,
                    x.Status
                }).ToListAsync();

            var list = await measurements;

            // A parent with no implementations returns 201 with a message and saves no snapshot.
            if (list.Count == 0)
            {
                return StatusCode(201, new { status = 201, message = "No Implementations Found!." });
            }

            // Grouping happens in memory, so each distinct Status string yields one key with its
            // row count.
            var measurementStatus = list
                .GroupBy(n => n.Status)
                .Select(n => new
                {
                    status = n.Key,
                    metricCount = n.Count()
                });

            // Group keys are unique, so each of these sequences holds at most one count; a status
            // with no rows is empty and becomes 0 below.
            var intOne = measurementStatus.Where(x => x.status == "Fully Implemented").Select(x => x.metricCount);
            var intTwo = measurementStatus.Where(x => x.status == "Partially Implemented").Select(x => x.metricCount);
            var intThree = measurementStatus.Where(x => x.status == "Not Implemented").Select(x => x.metricCount);

            complianceHistory obj = new complianceHistory();
            obj.FullyImplemented = (intOne.Any()) ? intOne.First() : 0;
            obj.PartiallyImplemented = (intTwo.Any()) ? intTwo.First() : 0;
            // Rows whose status matches none of the three strings are left out of every field, so
            // they add nothing to the score's numerator or denominator. Example: 4 fully, 2
            // partially and 2 not gives (4 + 2 / 2.0) / 8 = 0.625; if all rows have other statuses
            // the denominator is 0 and the score is 0.
            obj.NotImplemented = (intThree.Any()) ? intThree.First() : 0;

            obj.ParentId = intParent;
            obj.ParentModule = strModule;
            obj.TenantsId = _requestContext.TenantId;

            // Fully implemented counts whole, partially implemented counts half
           
                obj.ComplianceScore = (obj.FullyImplemented + obj.PartiallyImplemented + obj.NotImplemented != 0) ? 
                    (obj.FullyImplemented + obj.PartiallyImplemented / 2.0f) / (obj.FullyImplemented + obj.PartiallyImplemented + obj.NotImplemented) : 0;
           
            obj.UUID = Guid.NewGuid().ToString();
            // EventDate is the server's local date with no time part, while the creation and
            // update stamps below are UTC.
            obj.EventDate = DateTime.Today;

            obj.DateCreated = DateTime.UtcNow;
            obj.DateLastUpdated = DateTime.UtcNow;
            obj.CreatedById = _requestContext.UserId;
            obj.LastUpdatedById = _requestContext.UserId;
            obj.IsPublic = true;

            try
            {
               await _dataRepository.AddOrUpdate<complianceHistory>(obj);

            }
            catch (DbUpdateException ex)
            {
                // A database update failure is logged and answered with 201 plus this message, so
                // callers see 201 rather than 200 when nothing was stored.
                string msg = "Unable to save  complianceHistory EventDate: " + obj.EventDate + " for Parent # " + obj.ParentId + " and Module: " + obj.ParentModule;
                _logger.LogError(msg, ex);
                return StatusCode(201, new { status = 201, message = msg });
            }
            catch (Exception e)
            {
                // Any other failure returns 400 with a generic text; details go only to the log.
                _logger.LogError(e.Message, e);
                return BadRequest("Error saving compliance history, see error log for more information");
            }

            return Ok();
        }



        [HttpGet("getItemCount")]
        public async Task<ActionResult<int>> getItemCount(SearchModel s)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The projection keeps ParentId and ParentModule so the filters below can still refer
            // to them.
            var controlImplementations = _dataRepository.Read<controlImplementation>()
            .Where(x => x.ParentId == s.ParentID && x.ParentModule == s.Module)
            .Select(x => new
            {
                x.Id,
                ParentId = x.ParentId,
                ParentModule = x.ParentModule
            })
            .AsQueryable();

            if (s.ParentID != 0)
            {
                controlImplementations = controlImplementations.Where(t => t.ParentId == s.ParentID);
            }

            if (!string.IsNullOrEmpty(s.Module))
            {
                controlImplementations = controlImplementations.Where(t => t.ParentModule == s.Module);
            }

            // FilterQuery applies further conditions taken from the search model before the query
            // runs.
            controlImplementations = controlImplementations.FilterQuery(s);

            var result = await controlImplementations.ToListAsync();

            // The copied list is only counted; the response body is the number of matching rows.
            var results = new List<object>();
            foreach (var result1 in result)
            {
                var message = new {
                    Id = result1.Id
                };
                results.Add(message) ;
            }

            return Ok(results.Count);
        }

        [HttpGet("getControlMapResults")]
        public async Task<IActionResult> getControlMapResults(int intId, string strModule)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Joins each implementation to its Control and orders the rows by the control's
            // SortId, returning title, control id, implementation Id and Status.
            var controlImplementations = _dataRepository.Read<controlImplementation>().Include(t => t.Control).Where(e => e.ParentId == intId && e.ParentModule == strModule)
            .Select(e => new
            {
                Title = e.Control.Title,
                ControlId = e.Control.ControlId,
                SortId = e.Control.SortId,
                ID = e.Id,
                Status = e.Status
                  
            }).OrderBy(s => s.SortId);


            var result = await controlImplementations.ToListAsync();

            return Ok(result);
        }


    }
}
