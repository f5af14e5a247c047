/*
 * Hosted service that starts Quartz with the application. On start it gets a scheduler, installs
 * the injected job factory, registers one job and one cron trigger per JobSchedule, and then
 * starts the scheduler; on stop it shuts the scheduler down. The job factory is set before any job
 * is scheduled or started, so every fired job is built by it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Quartz;
using Quartz.Spi;

namespace atlas.Schedulers
{
    public class QuartzHostedService : IHostedService
    {
        private readonly IEnumerable<JobSchedule> _jobSchedules;
        private readonly ISchedulerFactory _schedulerFactory;
        private readonly IJobFactory _jobFactory;

        public QuartzHostedService(ISchedulerFactory schedulerFactory, IJobFactory jobFactory, IEnumerable<JobSchedule> jobSchedules)
        {
            _schedulerFactory = schedulerFactory;
            _jobSchedules = jobSchedules;
            _jobFactory = jobFactory;
        }

        public IScheduler Scheduler { get; set; }

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            try
            {
                Console.WriteLine("QuartzHostedService.StartAsyc");
                Scheduler = await _schedulerFactory.GetScheduler(cancellationToken);
                Scheduler.JobFactory = _jobFactory;
                foreach (JobSchedule jobSchedule in _jobSchedules)
                {
                    // Job and trigger keys come from the job type's full name, so two schedules
                    // for the same type collide. Quartz rejects the duplicate, and the catch below
                    // then skips the remaining schedules and never starts the scheduler.
                    IJobDetail job = CreateJob(jobSchedule);
                    ITrigger trigger = CreateTrigger(jobSchedule);
                    await Scheduler.ScheduleJob(job, trigger, cancellationToken);
                }

                await Scheduler.Start(cancellationToken);
            }
            catch (Exception ex)
            {
                // Errors are printed rather than rethrown, so host startup continues without
                // running jobs.
                Console.WriteLine("Error in QuartzHostedService.StartAsync()");
                Console.WriteLine(ex.ToString());
            }
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            // Scheduler is null when StartAsync never obtained one.
            if (Scheduler != null)
            {
                await Scheduler.Shutdown(cancellationToken);
            }
            else
            {
                Console.WriteLine("Quartz Scheduler is null");
            }
        }

        private static IJobDetail CreateJob(JobSchedule schedule)
        {
            Type jobType = schedule.JobType;
            return JobBuilder
                .Create(jobType)
                .WithIdentity(jobType.FullName)
                .WithDescription(jobType.Name)
                .Build();
        }

        /// <summary>
        /// The cron expression is evaluated in the schedule's own time zone and also serves as the
        /// trigger description.
        /// </summary>
        private static ITrigger CreateTrigger(JobSchedule schedule)
        {
            return TriggerBuilder
                .Create()
                .WithIdentity($"{schedule.JobType.FullName}.trigger")
                .WithCronSchedule(schedule.CronExpression, scheduleBuilder => scheduleBuilder.InTimeZone(schedule.TimeZone))
                .WithDescription(schedule.CronExpression)
                .Build();
        }
    }
}
