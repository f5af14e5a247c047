/*
 * Builds a twelve-month series for one calendar year that counts security plans submitted,
 * approved and expiring in each month. One filtered query is run three times, each time grouped by
 * month on a different date column and labelled as "MMM yyyy". The loop then walks January to
 * December, looks up each month's label in the three lists, and uses zero where a month has no
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
        public sealed partial class SecurityPlanService : ISecurityPlanService
        {
            private async Task<List<object>> GetDashboardGridAsync(int year, CancellationToken cancellationToken)
            {
                // The base query keeps a plan if any one of its three dates falls in the year, so
                // each grouping below filters again on its own column.
                var securityPlans = _atlasDataRepository.Read<security_plans>(null, cancellationToken)
                    .Where(x => x.DateSubmitted.Value.Year == year || x.ApprovalDate.Value.Year == year || x.ExpirationDate.Value.Year == year);

                var groupBySecurityPlanSubmissions =
                    await securityPlans
                        .Where(x => x.DateSubmitted.Value.Year == year)
                        .GroupBy(t => new { month = t.DateSubmitted.Value.Month, year = t.DateSubmitted.Value.Year })
                        .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() })
                        .ToListAsync(cancellationToken);


                var groupBySecurityPlanApprovals =
                    await securityPlans
                        .Where(x => x.ApprovalDate.Value.Year == year)
                        .GroupBy(t => new { month = t.ApprovalDate.Value.Month, year = t.ApprovalDate.Value.Year })
                        .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() })
                        .ToListAsync(cancellationToken);

                var groupBySecurityPlanExpirations =
                    await securityPlans
                        .Where(x => x.ExpirationDate.Value.Year == year)
                        .GroupBy(t => new { month = t.ExpirationDate.Value.Month, year = t.ExpirationDate.Value.Year })
                        .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() })
                        .ToListAsync(cancellationToken);

                var chartData = new List<object>();

                // The counter starts at January 1 and steps one month at a time. The December 31
                // bound makes December 1 the last pass, since the next step is January 1 of the
                // following year, so exactly twelve rows are produced.
                for (DateTime counter = new DateTime(year, 1, 1); counter <= new DateTime(year, 12, 31, 23, 59, 59); counter = counter.AddMonths(1))
                {
                    var dt = $"{new DateTime(counter.Year, counter.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                    var approvalsCount = 0;
                    var expirationsCount = 0;
                    var submittalsCount = 0;
                    // Grouping by month and year leaves at most one entry per label. For these
                    // anonymous reference types, MinBy returns null on an empty match rather than
                    // throwing.
                    var approvals = groupBySecurityPlanApprovals.Where(x => x.dt == dt).MinBy(x => x.dt);
                    if (approvals != null)
                    {
                        approvalsCount = approvals.count;
                    }

                    var expirations = groupBySecurityPlanExpirations.Where(x => x.dt == dt).MinBy(x => x.dt);
                    if (expirations != null)
                    {
                        expirationsCount = expirations.count;
                    }

                    var submittals = groupBySecurityPlanSubmissions.Where(x => x.dt == dt).MinBy(x => x.dt);
                    if (submittals != null)
                    {
                        submittalsCount = submittals.count;
                    }

                    chartData.Add(new { date = dt, Submittals = submittalsCount, Approvals = approvalsCount, Expirations = expirationsCount });
                }


                // The result holds twelve rows in calendar order, even when the year has no plans
                // at all.
                return chartData;
            }


        }
    }
