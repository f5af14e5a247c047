/*
 * Serves chart data for causal analyses due in a given year, limited to records visible to the
 * current user and belonging to that user's tenant. Both endpoints group the records by due month
 * plus a category or status field and count each group in the database. They then walk January to
 * December, filling zero where a month has no group, so the response always has twelve rows in
 * calendar order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Atlas.ServiceContracts;
using atlas.Models;

namespace atlas.Controllers
{
    public partial class CausalAnalysisController : Controller
    {
      /// <summary>
      /// Returns one object per month with counts for categories "A", "B" and "C"; other category
      /// values are grouped but never reported.
      /// </summary>
      [HttpGet("chart/{year}")]
      public async Task<object> GetStackedChartData(int year)
      {
          var query = _rbacService.FindByUser<atlas.Models.CausalAnalysis>(User.Identity.Name);
          // The tenant filter narrows the user-scoped query further, so a record must pass both.
          var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
          // Each group becomes a month label, category and count, e.g. three category-"B" records
          // due in March 2024 give ("Mar 2024", "B", 3).
          var groupedData = query.AsNoTracking()
              .Where(x => x.TenantsId == tenantId && (x.DateDue.Value.Year == year && x.DateDue != null))
              .GroupBy(t => new { Month = t.DateDue.Value.Month, Year = t.DateDue.Value.Year, Group = t.Category })
              .Select(t => new
              {
                  DateDue = string.Format("{0:MMM yyyy}", new DateTime(t.Key.Year, t.Key.Month, 1, 0, 0, 0, 0)),
                  Category = t.Key.Group,
                  Count = t.Count()
              })
              .ToList();

          var lstData = new List<dynamic>();

          // Steps from 1 January to 1 December; the next step, 1 January of the following year,
          // fails the bound, giving exactly twelve iterations.
          for (var dt = new DateTime(year, 1, 1); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
          {
              // Uses the same "MMM yyyy" format as the grouped labels, so the string comparisons
              // below can match.
              var dtName = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0));

              var rowInsertUpdate = 0;
              var rowUnplanned = 0;
              var rowUrgent = 0;

              // Grouping by month and category leaves at most one match; MinBy returns it, or null
              // for an empty month, which keeps the count at 0.
              var existInsertUpdate = groupedData.Where(x => x.Category == "A" && x.DateDue == dtName).MinBy(x => x.Category);
              if (existInsertUpdate != null)
              {
                  rowInsertUpdate = existInsertUpdate.Count;
              }

              var existUnplanned = groupedData.Where(x => x.Category == "B" && x.DateDue == dtName).MinBy(x => x.Category);
              if (existUnplanned != null)
              {
                  rowUnplanned = existUnplanned.Count;
              }

              var existUrgent = groupedData.Where(x => x.Category == "C" && x.DateDue == dtName).MinBy(x => x.Category);
              if (existUrgent != null)
              {
                  rowUrgent = existUrgent.Count;
              }

              // The anonymous property names become the keys of each serialized row.
              var row = new { dtName, rowInsertUpdate, rowUnplanned, rowUrgent };
              lstData.Add(row);
          }

          return lstData;
      }
      /// <summary>
      /// Same monthly layout as the stacked chart, but grouped by Status and returned as string
      /// arrays.
      /// </summary>
      [HttpGet("chart2/{year}")]
      public async Task<IActionResult> GetDoughnutChartData(int year)
      {
          var query = _rbacService.FindByUser<atlas.Models.CausalAnalysis>(User.Identity.Name);
          var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
          var groupedData = await query.AsNoTracking()
              .Where(x => x.TenantsId == tenantId && (x.DateDue.Value.Year == year && x.DateDue != null))
              .GroupBy(t => new { Month = t.DateDue.Value.Month, Year = t.DateDue.Value.Year, t.Status })
              .Select(t => new
              {
                  DateDue = string.Format("{0:MMM yyyy}", new DateTime(t.Key.Year, t.Key.Month, 1)),
                  t.Key.Status,
                  Count = t.Count()
              })
              .ToListAsync();

          var lstData = new List<dynamic>();

          for (var dt = new DateTime(year, 1, 1); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
          {
              var dtName = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0));

              var rowInprogress = 0;
              var rowCancel = 0;
              var rowCompleted = 0;

              // Status must equal these exact strings; any other status value is not counted in
              // any column.
              var existInprogress = groupedData.Where(x => x.Status == "In Progress" && x.DateDue == dtName).MinBy(x => x.Status);
              if (existInprogress != null)
              {
                  rowInprogress = existInprogress.Count;
              }

              var existCancel = groupedData.Where(x => x.Status == "Cancelled" && x.DateDue == dtName).MinBy(x => x.Status);
              if (existCancel != null)
              {
                  rowCancel = existCancel.Count;
              }

              var existCompleted = groupedData.Where(x => x.Status == "Completed" && x.DateDue == dtName).MinBy(x => x.Status);
              if (existCompleted != null)
              {
                  rowCompleted = existCompleted.Count;
              }

              // Element order is label, in progress, cancelled, completed, with counts converted
              // to text.
              string[] row = { dtName, rowInprogress.ToString(), rowCancel.ToString(), rowCompleted.ToString() };
              lstData.Add(row);
          }

          // Return JSON
          return Json(lstData);
      }
    }
}
