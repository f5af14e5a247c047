/*
 * Builds reporting and chart feeds for control implementations by running grouped counts in the
 * database through _dataRepository and shaping them into anonymous objects. GetReports turns one
 * year of security-plan assessment results into a fixed twelve-month series. GetAssessmentReport
 * counts controls per plan and status. ControlImplementations counts a module's controls by a
 * field picked from the route.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        [HttpGet("getreports/{year}")]
        public async Task<IActionResult> GetReports(int year)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only months and results that have assessed controls come back, so empty months are
            // missing here and the loop fills them in; the label uses the same MMM yyyy format as
            // the loop so the two match by string.
            var resultCounts = await _dataRepository.Read<controlImplementation>().Where(x
                => x.DateLastAssessed!.Value.Year == year && x.DateLastAssessed != null &&
                   x.ParentModule == "securityplans").GroupBy(t =>
                new
                {
                    month = t.DateLastAssessed.Value.Month,
                    year = t.DateLastAssessed.Value.Year,
                    status = t.LastAssessmentResult
                }).Select(d =>
                new { dt = $"{new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}", status = d.Key.status, count = d.Count() }).ToListAsync();

            List<object> l = new List<object>();
            DateTime start = new DateTime(year, 1, 1);
            // With AddMonths from January 1, this bound gives exactly twelve iterations, January
            // to December.
            DateTime end = new DateTime(year, 12, 31, 23, 59, 59);

            for (DateTime date = start; date <= end; date = date.AddMonths(1))
            {
                var strDate = $"{new DateTime(date.Year, date.Month, 1, 0, 0, 0, 0):MMM yyyy}";

                int iNoCtrlsFail = 0;
                int iNoCtrlsPass = 0;
                int iNoCtrlsToBeTested = 0;

                // The grouping key includes month and result, so at most one row matches; MinBy
                // takes it or returns null, leaving the count at zero.
                var res = resultCounts.Where(x => x.dt == strDate && x.status == "Fail")
                    .MinBy(x => x.dt);

                if (res != null)
                    iNoCtrlsFail = res.count;

                res = resultCounts.Where(x => x.dt == strDate && x.status == "Pass")
                    .MinBy(x => x.dt);

                if (res != null)
                    iNoCtrlsPass = res.count;

                res = resultCounts.Where(x => x.dt == strDate && x.status == "Partial Pass")
                    .MinBy(x => x.dt);

                if (res != null)
                    iNoCtrlsToBeTested = res.count;

                // Results other than Fail, Pass and Partial Pass are dropped; a March with only 3
                // Pass rows yields pass 3, fail 0, partialPass 0.
                l.Add(new { date = strDate, pass = iNoCtrlsPass, fail = iNoCtrlsFail, partialPass = iNoCtrlsToBeTested });
            }

            return Ok(l);
        }

        [HttpGet("getAssessmentReport")]
        public async Task<object> GetAssessmentReport()
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            
            // A plan and status pair with no controls produces no row.
            var ret1 =await   _dataRepository.Read<controlImplementation>().Where(x => x.ParentModule == "securityplans")
                .GroupBy(x => new { x.ParentId, x.Status})
                .Select(x => new { x.Key.ParentId, x.Key.Status, Total = x.Count() }).ToListAsync();

            return ret1;
        }

        [HttpGet("getChartData/{strMod}/{strGroupBy}")]
        public async Task<IActionResult> ControlImplementations(string strMod, string strGroupBy)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (strGroupBy == "Status")
            {
                // A module with no controls gives an empty list, not a 404.
                var data = await _dataRepository.Read<controlImplementation>().Where(x => x.ParentModule == strMod)
                    .GroupBy(x => x.Status)
                    .Select(x => new { x.Key, Total = x.Count() }).ToListAsync();

                return Ok(data);
            }
            else
            if (strGroupBy == "LastAssessmentResult")
            {
                var ret = await _dataRepository.Read<controlImplementation>().Where(x => x.ParentModule == strMod)
                    .GroupBy(x => x.LastAssessmentResult)
                    .Select(x => new { x.Key, Total = x.Count() }).ToListAsync();

                return Ok(ret);
            }

            // Any strGroupBy other than exactly Status or LastAssessmentResult (case-sensitive)
            // ends here with a 404.
            return NotFound();
        }
    }
}
