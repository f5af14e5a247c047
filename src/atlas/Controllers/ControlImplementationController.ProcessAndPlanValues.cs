using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// This method calculates group of values based on process level.
        /// </summary>
        /// <param name="intId"> This parameter has value of the control ID.</param>
        /// <returns>This method returns group of process level to use in chart.</returns>
        [HttpGet, Route("getProcessValue/{intId}")]
        public async Task<IActionResult> getProcessValue(int intId)
        {
            // A non-numeric route segment cannot bind to the int parameter, so it is rejected here
            // with 400 before any query runs.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Groups rows of one control in the database and returns one entry per distinct
            // process level; rows with a null level form their own group. An unknown control ID
            // gives an empty list with 200, not 404.
            var objList = await _dataRepository.Read<controlImplementation>()
                                                .Where(t => t.ControlID == intId)
                                                .GroupBy(t => new { t.ProcessLevel })
                                                .Select(t => new { ProcessLevel = t.Key.ProcessLevel, Total = t.Count() })
                                                .OrderBy(t => t.Total)
                                                .Take(10)
                                                .ToListAsync();

            return Ok(objList);
        }

        /// <summary>
        /// This method calculates group of values based on practice level.
        /// </summary>
        /// <param name="intId"> This parameter has value of the security plan ID.</param>
        /// <returns>This method returns group of practice level to use in donut chart.</returns>
        [HttpGet, Route("getSecurityPlanPracticeValue/{intId}")]
        public async Task<IActionResult> getSecurityPlanPracticeValue(int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // ParentId is only meaningful together with ParentModule: the same ID can belong to
            // another module, so both conditions are needed to count only rows of this security
            // plan.
            var objList = await _dataRepository.Read<controlImplementation>()
                                                .Where(t => t.ParentId == intId && t.ParentModule == "securityplans")
                                                .GroupBy(t => new { t.PracticeLevel })
                                                .Select(t => new { PracticeLevel = t.Key.PracticeLevel, Total = t.Count() })
                                                .OrderBy(t => t.Total)
                                                .Take(10)
                                                .ToListAsync();
            return Ok(objList);
        }

        /// <summary>
        /// This method calculates group of values based on process level.
        /// </summary>
        /// <param name="intId"> This parameter has value of the security plan ID.</param>
        /// <returns>This method returns group of process level to use in chart.</returns>
        [HttpGet, Route("getSecurityPlanProcessValue/{intId}")]
        public async Task<IActionResult> getSecurityPlanProcessValue(int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Same filter as the practice query, so the three security-plan charts always count
            // the same set of rows.
            var objList = await _dataRepository.Read<controlImplementation>()
                                                .Where(t => t.ParentId == intId && t.ParentModule == "securityplans")
                                                .GroupBy(t => new { t.ProcessLevel })
                                                .Select(t => new { ProcessLevel = t.Key.ProcessLevel, Total = t.Count() })
                                                .OrderBy(t => t.Total)
                                                .Take(10)
                                                .ToListAsync();
            return Ok(objList);
        }

        /// <summary>
        /// This method calculates group of values based on last assessment result.
        /// </summary>
        /// <param name="intId"> This parameter has value of the security plan ID.</param>
        /// <returns>This method returns group of last assessment result to use in chart.</returns>
        [HttpGet, Route("getSecurityPlanAssessmentValue/{intId}")]
        public async Task<IActionResult> getSecurityPlanAssessmentValue(int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Each distinct LastAssessmentResult, including null for never assessed rows, becomes
            // its own group.
            var objList = await _dataRepository.Read<controlImplementation>()
                                                .Where(t => t.ParentId == intId && t.ParentModule == "securityplans")
                                                .GroupBy(t => new { t.LastAssessmentResult })
                                                .Select(t => new { LastAssessmentResult = t.Key.LastAssessmentResult, Total = t.Count() })
                                                .OrderBy(t => t.Total)
                                                .Take(10)
                                                .ToListAsync();
            return Ok(objList);
        }
    }
}
