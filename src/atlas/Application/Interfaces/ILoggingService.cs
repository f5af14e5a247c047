/*
 * Declares log-event maintenance: paged reads by skip and take counts, and removal of events older
 * than a number of days (14 when omitted). It also declares monthly error counts and SQL storage
 * statistics.
 */
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface ILoggingService
{
    Task<IList<LogEventInformation>> FilterLogEvents(int numToSkip, int numToTake, CancellationToken cancellationToken);
    Task<int> RemoveOlderLogEvents(int daysOlderThan = 14, CancellationToken cancellationToken = default);
    Task<List<ErrorLogsByMonthResponseModel>> GetErrorLogCountByMonth();
    Task<List<SqlStats>> GetSqlStorageStats();
}
