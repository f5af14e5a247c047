/*
 * Sends scheduled report-link emails at most once per UTC day. A ScheduledJobRuns row is saved
 * first and acts as the daily marker. The method then walks each subscription's recurrence forward
 * from its StartDate to see whether today is a send day. For each due subscription it builds a
 * link from the Config domain, sends an email through IEmailService and stamps LastSent. Finally
 * it closes the run record.
 */
using Atlas.Application.Enums;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Interfaces;

using HotChocolate.Types;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quartz.Util;
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.AspNetCore.Http.HttpResults;
using Quartz;

namespace Atlas.Application.Services
{
    public class ReportSubscriptionService : IReportSubscriptionService
    {
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IEmailService _emailService;

        // Constructor with ATLASDbContext injected
        public ReportSubscriptionService(ATLASDbContext atlasDbContext, IEmailService emailService)
        {
            this._atlasDbContext = atlasDbContext;
            _emailService = emailService;
        }

        /// <summary>
        /// Returns false without doing anything if a run already exists for today, and true once
        /// every subscription has been checked.
        /// </summary>
        public async Task<bool> ProcessRecurringAssignmentJobs()
        {
            // Any run started today counts, whether it finished, failed or is still marked
            // running, so a failed day is not retried by a later call.
            var jobRuns = await _atlasDbContext.ScheduledJobRuns.Where(x => x.JobName == ScheduledJobNames.CheckReportEmailSubscriptions && x.TimeStarted.Date == DateTime.UtcNow.Date).ToListAsync().ConfigureAwait(false);

            if (jobRuns.Count > 0)
            {
                //job already ran
                return false;
            }

            //job hasn't ran so start the job
            var newJobRun = new ScheduledJobRuns()
            {
                JobName = ScheduledJobNames.CheckReportEmailSubscriptions,
                TimeStarted = DateTime.UtcNow,
                IsRunning = true
            };
            await _atlasDbContext.ScheduledJobRuns.AddAsync(newJobRun);
            // Saving here assigns newJobRun its Id, which the error path and the closing step use
            // to reload the record.
            await _atlasDbContext.SaveChangesAsync();

            // The subscriptions are loaded untracked, so changes to them would not be saved; the
            // LastSent update below reloads a tracked copy instead.
            var subscriptions = await _atlasDbContext.ReportSubscriptions.
                Include(a => a.ReportBuilderConfig).AsNoTracking().ToListAsync().ConfigureAwait(false);

            foreach (var subscription in subscriptions)
            {
                var date = subscription.StartDate;

                //if we are already past start, increment by recurrence until we reach today or a later date
                while (date.Date <= DateTime.UtcNow.Date)
                {
                    if (date.Date == DateTime.UtcNow.Date)
                    {
                        break;
                    }

                    // AddMonths clamps to the month's last day, so a monthly schedule from 31 Jan
                    // moves to 28 or 29 Feb and then keeps that day. An unknown recurrence throws,
                    // which stops the remaining subscriptions.
                    date = subscription.Recurrence switch
                    {
                        ReportSubscriptionAssignmentTypes.Daily => date.AddDays(1),
                        ReportSubscriptionAssignmentTypes.Weekly => date.AddDays(7),
                        ReportSubscriptionAssignmentTypes.Monthly => date.AddMonths(1),
                        ReportSubscriptionAssignmentTypes.Quarterly => date.AddMonths(3),
                        _ => throw new InvalidOperationException("Unknown recurrence type"),
                    };
                }

                //If the date does not equal (but is >= now) it is not ready to push
                if (date.Date == DateTime.UtcNow.Date)
                {
                    var domainRecord = await _atlasDbContext.Config.FirstOrDefaultAsync();

                    // The run is closed with HadError before throwing, so it is not left marked as
                    // running.
                    if (domainRecord is null)
                    {
                        var run = await _atlasDbContext.ScheduledJobRuns.FirstOrDefaultAsync(x => x.Id == newJobRun.Id);
                        if (run != null)
                        {
                            run.IsRunning = false;
                            run.TimeEnded = DateTime.UtcNow;
                            run.HadError = true;
                            await _atlasDbContext.SaveChangesAsync();
                        }

                        throw new ArgumentException("Unable to determine domain for email link.");
                    }

                    var domain = domainRecord.Domain;
                    // Adds a trailing slash so the path joins with exactly one separator.
                    domain = (domain.EndsWith('/')) ? domain : domain + "/";
                    var link = $"{domain}reports/report-builder/report-view/{subscription.ReportBuilderConfigId}";
                    var type = subscription.Recurrence switch
                    {
                        ReportSubscriptionAssignmentTypes.Daily => "Daily",
                        ReportSubscriptionAssignmentTypes.Weekly => "Weekly",
                        ReportSubscriptionAssignmentTypes.Monthly => "Monthly",
                        ReportSubscriptionAssignmentTypes.Quarterly => "Quarterly",
                        _ => throw new InvalidOperationException("Unknown recurrence type"),
                    };

                    // The title is HTML-encoded in the body but used as-is in the plain-text
                    // subject.
                    Email newEmail = new Email()
                    {
                        CreatedById = subscription.CreatedById,
                        DateCreated = DateTime.UtcNow,
                        LastUpdatedById = subscription.LastUpdatedById,
                        IsPublic = true,
                        From = "noreply@reports.example",
                        To = subscription.Email,
                        Subject = $"{type}" + " " + subscription.ReportBuilderConfig.Title,
                        Body = $"{type} {System.Net.WebUtility.HtmlEncode(subscription.ReportBuilderConfig.Title)}<br><br>Report Link: <a href=\"{link}\">{link}</a>",
                        DateSent = DateTime.UtcNow,
                        TenantsId = subscription.TenantsId,
                        DateLastUpdated = DateTime.UtcNow
                    };

                    await _emailService.Send(newEmail, "");
                    // The due check relies only on StartDate and the recurrence, not on LastSent,
                    // which is just recorded here as today's UTC date.
                    var subscriptionToUpdate = await _atlasDbContext.ReportSubscriptions.FirstOrDefaultAsync(x => x.Id == subscription.Id);
                    if (subscriptionToUpdate != null)
                    {
                        subscriptionToUpdate.LastSent = DateTime.UtcNow.Date;
                        await _atlasDbContext.SaveChangesAsync();
                    }
                }
            }

            var currentRun = await _atlasDbContext.ScheduledJobRuns.FirstOrDefaultAsync(x => x.Id == newJobRun.Id);

            // If the run record can no longer be found, the job still reports success.
            if (currentRun == null)
            {
                return true;
            }

            currentRun.IsRunning = false;
            currentRun.TimeEnded = DateTime.UtcNow;
            await _atlasDbContext.SaveChangesAsync();

            return true;
        }
    }
}
