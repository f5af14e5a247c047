/*
 * Declares one method, ProcessRecurringAssignmentJobs, which reports its outcome as a bool.
 */
using System.Threading.Tasks;

namespace Atlas.Application.Interfaces;

public interface IReportSubscriptionService
{
    Task<bool> ProcessRecurringAssignmentJobs();
}
