/*
 * Builds a twelve-month chart of assessments whose actual finish falls in the given year,
 * splitting each month into on-time and late counts. Two grouped queries each return a "MMM yyyy"
 * label with a count, and the loop then walks January to December, matching each label in both
 * lists and using zero for months with no rows.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using AutoMapper;
using HotChocolate.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Quartz;
using System.Linq.Expressions;
using Task = System.Threading.Tasks.Task;
using MediatR;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        public async Task<object> AssessmentOnTimeAndLateChart(int year, CancellationToken cancellationToken)
        {
            // Counts on-time finishes, meaning the planned finish date is on or after the actual
            // finish date, grouped by the month of the actual finish.
            var query = _dataRepository.Read<assessments>(null, cancellationToken)
                .Where(x => x.ActualFinish.Value.Year == year && x.ActualFinish != null && x.PlannedFinish.Value.Date >= x.ActualFinish.Value.Date)
                .GroupBy(t => new { month = t.ActualFinish.Value.Month, year = t.ActualFinish.Value.Year })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() });
            // Despite its name, this query counts only late finishes, where the planned date is
            // before the actual date.
            var queryTotal = _dataRepository.Read<assessments>(null, cancellationToken)
                .Where(x => x.ActualFinish.Value.Year == year && x.ActualFinish != null && x.PlannedFinish.Value.Date < x.ActualFinish.Value.Date)
                .GroupBy(t => new { month = t.ActualFinish.Value.Month, year = t.ActualFinish.Value.Year })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() });


            var lstTotal = await queryTotal.ToListAsync(cancellationToken);
            var lst = await query.ToListAsync(cancellationToken);

            var lstChart = new List<object>();
            var firstDayOfTheYear = new DateTime(year, 1, 1);
            var lastDayOfTheYear = new DateTime(year, 12, 31, 23, 59, 59, DateTimeKind.Utc);
            // For 2024 the loop visits Jan 1 through Dec 1, twelve steps, because Dec 1 plus one
            // month passes the end bound.
            while (firstDayOfTheYear <= lastDayOfTheYear)
            {
                var dt = string.Format("{0:MMM yyyy}", new DateTime(firstDayOfTheYear.Year, firstDayOfTheYear.Month, 1, 0, 0, 0, 0));
                var count = 0;
                var countTotal = 0;


                var d = lstTotal.Find(x => x.dt == dt);
                if (d != null)
                    countTotal = d.count;
                var v = lst.Find(x => x.dt == dt);
                if (v != null)
                    count = v.count;
                

                // countTotal carries the late count and count the on-time count.
                lstChart.Add(new { dt = dt, count = count, countTotal = countTotal });
                firstDayOfTheYear = firstDayOfTheYear.AddMonths(1);
            }


            return lstChart;
        }
    }
}
