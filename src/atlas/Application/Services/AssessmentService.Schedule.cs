/*
 * Counts assessments per calendar month of one year, bucketing on whichever date column the caller
 * names. Each branch builds the same filter, group and project query over the repository's
 * assessments, changing only the date property it reads. The result is a deferred query of
 * anonymous rows carrying a "month/year" label and a count. Nothing runs until the caller
 * enumerates it, and the cancellation token is handed only to the repository read.
 */
using Asp.Versioning;
using Atlas.Application.Interfaces;
using Atlas.Utilities;
using atlas.Models;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.Options;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// dvar is compared with == against property names, so the match is ordinal and
        /// case-sensitive: "PlannedFinish" matches, "plannedfinish" does not and falls through to
        /// the DateCreated default at the end. Each result row has a dt string and a count, typed
        /// as object, so callers can only reach those fields by reflection or serialisation.
        /// </summary>
        public IQueryable<object> Schedule(string strUserName, int year, string dvar, CancellationToken cancellationToken = default)
        {
            if (dvar == nameof(assessments.PlannedFinish))
            {
                // Grouping also on the year is redundant after the Where, so there is at most one
                // group per month and at most 12 rows. Months with no assessments produce no row
                // at all, and with no OrderBy the row order is left to the query provider.
                var dt = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                             .Where(ast => ast.PlannedFinish.Value.Year == year)
                             .GroupBy(ast => new
                             {
                                 month = ast.PlannedFinish.Value.Month,
                                 year = ast.PlannedFinish.Value.Year
                             })
                             .Select(d => new
                             {
                                 dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                                 count = d.Count()
                             });
                // Returned without enumeration, so the provider translates the query, including
                // whether it can handle string.Format, only when the caller iterates it.
                return dt;
            }
            // The remaining branches repeat the first query shape for other date columns, and the
            // first name that matches wins.
            if (dvar == nameof(assessments.PlannedStart))
            {
                var dt = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                             .Where(ast => ast.PlannedStart.Value.Year == year)
                             .GroupBy(ast => new
                             {
                                 month = ast.PlannedStart.Value.Month,
                                 year = ast.PlannedStart.Value.Year
                             })
                             .Select(d => new
                             {
                                 dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                                 count = d.Count()
                             });
                return dt;
            }
            if (dvar == nameof(assessments.DateCreated))
            {
                var dt = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                             .Where(ast => ast.DateCreated.Value.Year == year)
                             .GroupBy(ast => new
                             {
                                 month = ast.DateCreated.Value.Month,
                                 year = ast.DateCreated.Value.Year
                             })
                             .Select(d => new
                             {
                                 dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                                 count = d.Count()
                             });
                return dt;
            }
            if (dvar == nameof(assessments.DateLastUpdated))
            {
                var dt = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                             .Where(ast => ast.DateLastUpdated.Value.Year == year)
                             .GroupBy(ast => new
                             {
                                 month = ast.DateLastUpdated.Value.Month,
                                 year = ast.DateLastUpdated.Value.Year
                             })
                             .Select(d => new
                             {
                                 dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                                 count = d.Count()
                             });
                return dt;
            }
            if (dvar == nameof(assessments.ActualFinish))
            {
                var dt = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                             .Where(ast => ast.ActualFinish.Value.Year == year)
                             .GroupBy(ast => new
                             {
                                 month = ast.ActualFinish.Value.Month,
                                 year = ast.ActualFinish.Value.Year
                             })
                             .Select(d => new
                             {
                                 dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                                 count = d.Count()
                             });
                return dt;
            }

            // Reached for null or any unrecognised dvar, and it gives the same result as the
            // DateCreated branch.
            var data = _dataRepository.Read<assessments>(cancellationToken: cancellationToken)
                             .Where(ast => ast.DateCreated.Value.Year == year)
                             .GroupBy(ast => new
                             {
                                 month = ast.DateCreated.Value.Month,
                                 year = ast.DateCreated.Value.Year
                             })
                             .Select(d => new
                             {
                                 dt = string.Format("{0}/{1}", d.Key.month, d.Key.year),
                                 count = d.Count()
                             });
            // Also deferred, like the branch results.
            return data;
        }
    }
}
