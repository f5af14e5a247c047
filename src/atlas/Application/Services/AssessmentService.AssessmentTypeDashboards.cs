/*
 * Builds the data behind dashboard charts and tables from assessment records. Each method gets the
 * assessments queryable from `_dataRepository.Get`, narrows it by a date range, year, status,
 * overdue flag or assessment type, then groups and counts or projects rows into anonymous objects.
 * Most methods run the query in the database with `ToListAsync`. `GraphDueDate` instead loads year
 * and month pairs first and groups them in memory, while `Schedule` returns its query unexecuted
 * for the caller to enumerate.
 */
using System.Linq.Expressions;
using LinqKit;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Data grouped by Owner and each person own group of data being grouped again by assessment status (open,
        /// over due, Neutral, Close, Lock)
        /// </summary>
        /// <param name="strUserName">user name</param>
        /// <param name="dateField">field name</param>
        /// <param name="dtStart">start date</param>
        /// <param name="dtEnd">end date</param>
        public async Task<object> GroupByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart,
            DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            var Query1 = await _dataRepository.Get<assessments>(null, cancellationToken);
            // `EF.Property` reads whichever column `dateField` names as a nullable `DateTime`, so
            // the caller picks the date being filtered. Both bounds are inclusive, and rows whose
            // value is null fail both comparisons and drop out.
            var Query2 = Query1.Where(x => EF.Property<DateTime?>(x, dateField) >= dtStart && EF.Property<DateTime?>(x, dateField) <= dtEnd);
            // Trimming the owner puts values such as "A " and "A" in the same group.
            var Query3 = Query2.GroupBy(x => x.Owner.Trim());
            // Each owner's rows are grouped again by trimmed `Status`, so every owner gets a list
            // of `{dt, count}` pairs, one per distinct status.
            var Query4 = Query3.Select(x => new
            {
                key = x.Key,
                data = x.GroupBy(x => x.Status.Trim()).Select(x => new { dt = x.Key, count = x.Count() })
            });
            // The composed query is sent to the database only here.
            var Query5 = await Query4.ToListAsync(cancellationToken);
            return Query5;
        }
        public async Task<object> MainDashboardChart(string strUserName, int year,
            CancellationToken cancellationToken = default)
        {
            var Query1 = await _dataRepository.Get<assessments>(null, cancellationToken);
            // `AsExpandable` from LinqKit expands invoked expressions before EF translates the
            // query.
            var Query6 = Query1.AsExpandable();

            // Rows are kept only when `PlannedFinish` falls in `year`, then counted per month. The
            // label has no leading zero, so March 2024 becomes "3/2024".
            IQueryable<dynamic> Query28 = Query6.Where(t => t.PlannedFinish.Value.Year == year).GroupBy(s => new { s.PlannedFinish.Value.Month, s.PlannedFinish.Value.Year }).Select(y => new { dt = string.Format($"{y.Key.Month}/{y.Key.Year}"), datapoints = y.Count() });
            var resultsQuery29 = await Query28.ToListAsync(cancellationToken);
            
            return resultsQuery29;
        }

        public async Task<object> MainDashboard(string strUserName, int intYear,
            CancellationToken cancellationToken = default)
        {
            var Query1 = await _dataRepository.Get<assessments>(null, cancellationToken);
            var Query6 = Query1.AsExpandable();

            // Only active assessment types produce a row.
            var QueryAssessmentTypes = await _dataRepository.Get<assessment_types>(x => x.Active == true , cancellationToken);

            // For each active type, every `let` is a separate count over that year's assessments
            // with the type's `Reference`. `b` counts open rows, `c` counts overdue rows, and `d`
            // to `h` count open rows with `AerNumber` 1 to 5. Those five are exposed as neutral,
            // close, review, sample and `Lock`.
            var Query32 = from a in QueryAssessmentTypes
                                     let b = Query6.Count(t => t.Status == "Open" && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     let c = Query6.Count(t => t.Overdue == 1 && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     let d = Query6.Count(t => t.AerNumber == 1 && t.Status == "Open" && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     let e = Query6.Count(t => t.AerNumber == 2 && t.Status == "Open" && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     let f = Query6.Count(t => t.AerNumber == 3 && t.Status == "Open" && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     let g = Query6.Count(t => t.AerNumber == 4 && t.Status == "Open" && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     let h = Query6.Count(t => t.AerNumber == 5 && t.Status == "Open" && t.PlannedFinish.Value.Year == intYear && t.AssessmentTypeRef == a.Reference)
                                     select new {title = a.Name, open = b, overdue = c, neutral = d, close = e, review = f, sample = g, Lock = h};

            // A type with no matching assessments still appears, with every count at zero.
            var resultsQuery32 = await Query32.ToListAsync(cancellationToken);
            return resultsQuery32;
        }



        public async Task<object> MainDashboardOverdue(string strUserName, CancellationToken cancellationToken = default)
        {
            var Query1 = await _dataRepository.Get<assessments>(null, cancellationToken);
            var Query6 = Query1.AsExpandable();

            // Keeps rows flagged `Overdue == 1` whose status is not exactly "Closed", earliest
            // planned finish first.
            var Query7 = Query6.Where(x => x.Overdue == 1 && x.Status != "Closed").OrderBy(x => x.PlannedFinish).Select(x => new {

                dtdue1 = x.PlannedFinish,
                dtdue2 = AtlasFunctions.InvokeRelativeFinishDateDefinitor(x.Status.ToUpper(), x.PlannedFinish),

                AreaCode = x.AreaCode,
                Control = x.Control.Substring(x.Control.IndexOf('\'') + 1, x.Control.Length - x.Control.IndexOf('\'') - 2),
                FunctionLocation = x.FunctionLocationCode,
                PlannedStart = x.PlannedStart,
                PlannedFinish = x.PlannedFinish,
                Owner = x.Owner

            });

            var resultsQuery8 = await Query7.ToListAsync(cancellationToken);
            
            return resultsQuery8;

        }

        public async Task<object> MainDashboardUpcoming(string strUserName,
            CancellationToken cancellationToken = default)
        {
            var Query1 = await _dataRepository.Get<assessments>(null, cancellationToken);
            var QueryDoubled = Query1.AsExpandable();

            // Selects the remaining open work, rows not flagged overdue and not "Closed", ordered
            // by `PlannedFinish`.
            var Query14 = QueryDoubled.Where(t => t.Overdue != 1 && t.Status != "Closed").OrderBy(t => t.PlannedFinish).Select(t => new
                                     {
                                         dtdue1 = t.PlannedFinish,
                                         dtdue2 = AtlasFunctions.InvokeRelativeFinishDateDefinitor(t.Status.ToUpper(), t.PlannedFinish),

                                         AreaCode = t.AreaCode,

                                         Control = string.IsNullOrEmpty(t.Control)
                                             ? "" : t.Control.Substring(t.Control.IndexOf('\'') + 1, t.Control.Length - t.Control.IndexOf('\'') - 2),

                                         FunctionLocation = t.FunctionLocationCode,

                                         PlannedFinish = t.PlannedFinish,
                                         PlannedStart = t.PlannedStart,
                                         Status = t.Status,

                                         Owner = t.Owner,

                                     });

            var resultsQuery17 = await Query14.ToListAsync(cancellationToken);
            return resultsQuery17;

        }

        public IQueryable<object> Schedule(int year)
        {
            // `.Result` blocks the calling thread until `Get` completes, and no cancellation token
            // is passed through.
            var QueryDoubled = _dataRepository.Get<assessments>(null, default)
            .Result.Where(x => x.PlannedFinish.Value.Year == year);

            // Produces the same month/year counts as `MainDashboardChart`. The query is returned
            // as an `IQueryable`, so it runs each time the caller enumerates it.
            var Query31 = QueryDoubled.GroupBy(
                ast => new { month = ast.PlannedFinish.Value.Month, year = ast.PlannedFinish.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });

            return Query31;
        }

        public async Task<object> GraphDueDate(string strUserName, int year,
            CancellationToken cancellationToken = default)
        {
            // Here the year filter is handed to `Get` as a predicate instead of being applied
            // afterwards.
            var Query1 = await _dataRepository.Get<assessments>(x =>
                    x.PlannedFinish.Value.Year == year,
                cancellationToken);

            var Query2 = Query1.AsExpandable();
            // Status is matched without regard to case, but `AssessmentTypeRef` must equal one of
            // the two lowercase strings exactly.
            var Query3 = Query2.Where(a => a.Status.ToLower() == "open" && new[] { "operator assessment", "self-assessment" }.Contains(a.AssessmentTypeRef));

            // `ToList` executes the query and brings back only year and month pairs. The grouping
            // below then runs in memory, where `DateHelper.MonthName` can be called as ordinary
            // C#.
            var Query4 = Query3.Select(r => new
            {
                year = r.PlannedFinish.Value.Year,
                month = r.PlannedFinish.Value.Month
            }).ToList();

            // Labels combine the month name from `DateHelper.MonthName` with the year. The result
            // is a deferred in-memory sequence, so it is regrouped each time it is enumerated.
            var Query5 = Query4
                .GroupBy(o => new { year = o.year, month = o.month })
                .Select(d => new
                {
                    name = DateHelper.MonthName((int)d.Key.month) + " " + d.Key.year,
                    value = d.Count()
                });

            return Query5;
        }

        public async Task<object> GraphDueDateByStatus(string strUserName, int year,
            CancellationToken cancellationToken = default)
        {
            var Query1 = await _dataRepository.Get<assessments>(x =>
                    x.PlannedFinish.Value.Year == year,
                cancellationToken);
            // Uses the same two assessment types as `GraphDueDate`, but keeps every status.
            var Query3 = Query1.Where(a => new[] { "operator assessment", "self-assessment" }.Contains(a.AssessmentTypeRef));
            // Groups on the raw `Status` value, so values differing only by spaces or case form
            // separate groups.
            var Query4 = Query3.GroupBy(o => new { Status = o.Status });

            var Query5 = Query4.Select(z => new
            {
                status = z.Key.Status,
                count = z.Count()
            });

            // The counts are fetched with a synchronous `ToList`, so this call blocks its thread
            // while the query runs.
            var Query6 = Query5.ToList();


            return Query6;

        }

    }
}
