/*
 * Runs index maintenance within a time limit, reporting success, lock not acquired, error, or time
 * limit exceeded.
 */
using System;
using System.Threading.Tasks;

namespace Atlas.ServiceContracts;

public interface IDatabaseMaintenanceService
{
    public enum Result
    {
        SUCCESS,
        LOCK_NOT_ACQUIRED,
        ERROR,
        TIME_LIMIT_EXCEEDED
    }
    Task<Result> MaintainIndexes(TimeSpan timeLimit);
}
