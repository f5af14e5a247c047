/*
 * Maintains and reports on the log event table. It deletes old entries only when no cleanup marker
 * row was written in the last two hours, and pages through recent events newest first. It also
 * counts errors and fatals per month over the last year and lists row counts and space per table
 * from SQL Server catalog views.
 */
using Atlas.Application.Models;
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using LogEventInformation = Atlas.Application.Models.LogEventInformation;

namespace Atlas.Application.Services;

public class LoggingService : ILoggingService
{
    private readonly ATLASDbContext                 _atlasDbContext;
    private readonly IAtlasDataRepository           _atlasDataRepository;
    /// <summary>
    /// RemoveOlderLogEvents both writes and searches for this exact message, so changing it stops
    /// older marker rows from blocking a new cleanup.
    /// </summary>
    protected const  string                         CleanDBLogEntry = "Log Event : Clean Database";

    public LoggingService(ATLASDbContext atlasDbContext, IAtlasDataRepository atlasDataRepository)
    {
        _atlasDbContext      = atlasDbContext;
        _atlasDataRepository = atlasDataRepository;
    }

    /// <summary>
    /// Returns the rows deleted, or 0 when skipped. Only the 5000 old rows with the highest Id go
    /// per call, and each marker blocks the next call for two hours, so 12000 old rows need three
    /// calls at least two hours apart.
    /// </summary>
    public async Task<int> RemoveOlderLogEvents(int daysOlderThan = 14, CancellationToken cancellationToken = default)
    {
        var intDeleted = 0;
        // A marker younger than two hours means cleanup ran recently, so this call does nothing.
        var res = _atlasDbContext.LogEvents
                                 .AsNoTracking()
                                 .Where(x => x.TimeStamp > DateTime.UtcNow.AddHours(-Math.Abs(2))
                                             && x.Message == CleanDBLogEntry).ToList();
        if (res is null || res.Count == 0)
        {
            // Add what we're doing to the logs
            var logEvent = new AtlasLogEvent()
            {
                Message= CleanDBLogEntry,
                Level="System",
                TimeStamp = DateTime.UtcNow,
                MessageTemplate="",
                Properties = ""
            };

            _atlasDbContext.LogEvents.Add(logEvent);
            // The marker is committed before the delete, so it blocks retries for two hours even
            // if the delete fails.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            // Remove log events older than the given number of days, at most 5000 per call
            await Task.Run(async () =>
            {
                // ExecuteDeleteAsync runs one DELETE in the database without loading rows. The
                // cutoff uses the absolute value of daysOlderThan, so 14 and -14 act alike. The
                // new marker is newer than the cutoff and survives.
                var deleted = await _atlasDbContext.LogEvents.AsNoTracking()
                                                   .Where(x => x.TimeStamp < DateTime.UtcNow.AddDays(-Math.Abs(daysOlderThan))).OrderByDescending(x => x.Id).Take(5000).ExecuteDeleteAsync(cancellationToken);
                intDeleted = deleted;
            }, cancellationToken);

            return intDeleted;

        }
        else
        {
            return 0;   // Someone else is doing this
        }
    }

    public async Task<IList<LogEventInformation>> FilterLogEvents(int numToSkip, int numToTake, CancellationToken cancellationToken)
    {
        // Ordering by descending Id gives newest first. For example, skip 20 and take 10 return
        // the 21st to 30th newest events.
        var res = await _atlasDbContext.LogEvents.AsNoTracking().OrderByDescending(x => x.Id).Skip(numToSkip).Take(numToTake).ToListAsync(cancellationToken);
        var evs = res.Select(ev => new LogEventInformation(ev));
        return evs.ToList();
    }

    public async Task<List<ErrorLogsByMonthResponseModel>> GetErrorLogCountByMonth()
    {
        // Grouping by year keeps the partial month a year ago apart from the current one. Year is
        // not selected, so both rows can share a Month number, ordered oldest first.
        var sql = @"
                        SELECT 
                            MONTH(TimeStamp) AS Month,
                            COUNT(*) AS TotalErrors
                        FROM 
                            LogEvents
                        WHERE 
                            TimeStamp >= DATEADD(YEAR, -1, GETDATE()) 
                            AND Level IN ('Error', 'Fatal')
                        GROUP BY 
                            MONTH(TimeStamp),
                            YEAR(TimeStamp)
                        ORDER BY 
                            YEAR(TimeStamp),
                            MONTH(TimeStamp)
              ";

        return await _atlasDataRepository.GetDbContext().Database.SqlQueryRaw<ErrorLogsByMonthResponseModel>(sql).ToListAsync();
    }

    public async Task<List<SqlStats>> GetSqlStorageStats()
    {
        // Index 0 or 1 is the heap or clustered index, giving one row per table. Only in-row
        // allocation units count rows. Pages are 8 KB, so 300 pages give 2400 KB, which integer
        // division turns into 2 MB.
        var res = await _atlasDbContext.Database.SqlQuery<SqlStats>($@"
                            SELECT 
                                t.name AS TableName,
                                i.name as IndexName,
                                CAST(sum(CASE WHEN a.type = 1 THEN p.rows ELSE 0 END) AS INT) as RowCounts,
                                CAST((sum(a.total_pages) * 8) / 1024 AS INT) as TotalSpaceMB
                            FROM 
                                sys.tables t
                            INNER JOIN      
                                sys.indexes i ON t.object_id = i.object_id
                            INNER JOIN 
                                sys.partitions p ON i.object_id = p.object_id AND i.index_id = p.index_id
                            INNER JOIN 
                                sys.allocation_units a ON p.partition_id = a.container_id
                            WHERE 
                                t.name NOT LIKE 'dt%' AND
                                i.object_id > 255 AND  
                                i.index_id <= 1
                            GROUP BY 
                                t.name, i.object_id, i.index_id, i.name 
                            ORDER BY 
                            RowCounts DESC
                            ").ToListAsync();

        return res;
    }
}
