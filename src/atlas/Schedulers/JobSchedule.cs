/*
 * Immutable description of one scheduled job: the job type, the cron expression for its trigger,
 * and the time zone that expression is read in. The two-argument constructor uses the server's
 * local zone.
 */
using System;

namespace atlas.Schedulers
{
    public class JobSchedule
    {
        public JobSchedule(Type jobType, string cronExpression) : this(jobType, cronExpression, TimeZoneInfo.Local)
        {
        }

        public JobSchedule(Type jobType, string cronExpression, TimeZoneInfo timeZone)
        {
            JobType = jobType;
            CronExpression = cronExpression;
            TimeZone = timeZone;
        }

        public Type JobType { get; }
        public string CronExpression { get; }
        public TimeZoneInfo TimeZone { get; }
    }
}
