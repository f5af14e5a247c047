/*
 * Writes audit history rows for entity events and, when the tenant allows it, echoes each entry to
 * syslog. The generic single-entity methods work out a module name and record ID and pass them to
 * the string-based CreateAuditLog. The two batch methods build many history rows and save them in
 * one call. Every method stamps rows with the tenant and user from the request context and saves
 * inside a repository transaction. It then checks the tenant's syslog setting; syslog errors are
 * caught and printed, so they never undo saved rows.
 */
using Atlas.Application.Services;
using Atlas.Models.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using static atlas.Helpers.ModuleDefinition;
using atlas.Models;
using Atlas.Logging;

namespace atlas.Services;

public sealed class HistoryService(IAtlasDataRepository repository, RequestContextAccessor requestContextAccessor, ITenantService tenantService, ISyslogLogger<HistoryService> syslogFactory) : IHistoryService
{
    private readonly IAtlasDataRepository _atlasDataRepository = repository;
    /// <summary>
    /// The request context is read once at construction, so every row this instance writes carries
    /// that request's tenant and user.
    /// </summary>
    private readonly Atlas.Application.Entities.RequestContext _requestContext = requestContextAccessor.RequestContext;
    private readonly ITenantService _tenantService = tenantService;
    private readonly ISyslogLogger<HistoryService> _syslogLogger = syslogFactory;

    public async Task<bool> CreateAuditDeleteLog<T>(int id, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        // Uses the bare type name of T as the module, whereas CreateAuditLog<T> maps the entity's
        // runtime type through GetModuleValueByType, so delete rows may hold a different module
        // string than other events for the same entity.
        var strModule = typeof(T).Name;
        var eventType = IHistoryService.HistoryEventType.Delete.ToString();
        return await CreateAuditLog(strModule, id, eventType, cancellationToken);
    }

    public async Task<bool> CreateAuditLog<T>(T entity, IHistoryService.HistoryEventType eventType, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        return await CreateAuditLog(GetModuleValueByType(entity.GetType()), entity.Id, eventType.ToString(), cancellationToken);
    }

    public async Task<bool> CreateAuditLog(string strModule, int intID, string strEventType, CancellationToken cancellationToken = default)
    {
        int tenantId = _requestContext.TenantId;
        string? strUser = _requestContext.UserId;
        history historyObject = new()
        {
            TenantsId = tenantId,
            module = strModule,
            eventType = strEventType,
            UserId = strUser,
            Title = strEventType,
            recordID = intID,
            CreatedById = strUser,
            LastUpdatedById = strUser,
            eventDate = DateTime.UtcNow,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow
        };
        // Repository exceptions are not caught and reach the caller; once the save returns, the
        // method returns true whatever happens in the syslog step.
        await _atlasDataRepository.ExecuteInTransactionAsync(async () =>
        {
            await _atlasDataRepository.AddOrUpdate(historyObject, cancellationToken);
        });
        try
        {
            // The syslog check runs only after the save, so a failure here, including one from
            // GetSysLogEnabled, is just printed to the console.
            if (await _tenantService.GetSysLogEnabled(cancellationToken))
            {
                Console.WriteLine(historyObject.DateCreated.ToString() + " - " + intID.ToString() + " -  " + strModule + " - " + strEventType + " - " + strUser);
                _syslogLogger.Information(historyObject.DateCreated.ToString() + " - " + historyObject.recordID.ToString() + " -  " + historyObject.module + " - " + historyObject.eventType + " - " + strUser);
            }
        }
        catch (Exception E)
        {
            Console.WriteLine("Error in HistoryService.AuditLog syslog message recording: " + E.Message);
        }
        return true;
    }

    public async Task<bool> BatchCreateAuditLog<T>(List<T> entities, IHistoryService.HistoryEventType eventType, CancellationToken cancellationToken = default) where T : class, IEntity
    {
        int tenantId = _requestContext.TenantId;
        string? strUser = _requestContext.UserId;
        var historyRecords = new List<history>();

        // Each row's module comes from that entity's runtime type, so a list of mixed subtypes can
        // yield rows with different modules.
        foreach (var entity in entities)
        {
            historyRecords.Add(new()
            {
                TenantsId = tenantId,
                module = GetModuleValueByType(entity.GetType()),
                eventType = eventType.ToString(),
                UserId = strUser,
                Title = eventType.ToString(),
                recordID = entity.Id,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                eventDate = DateTime.UtcNow,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            });
        }

        await _atlasDataRepository.ExecuteInTransactionAsync(async () =>
        {
            await _atlasDataRepository.AddOrUpdate<history>(historyRecords, cancellationToken);
        });
        try
        {
            if (await _tenantService.GetSysLogEnabled(cancellationToken))
            {
                // The timestamp is the first entity's own DateCreated, not the new rows' stamps;
                // for IDs 4 and 7 with Update the message reads "<date> - 4, 7 - <module> - Update
                // - <user>". With an empty list, entities[0] throws inside the try, and the catch
                // prints it.
                _syslogLogger.Information(entities[0].DateCreated.ToString() + " - " + string.Join(", ", entities.Select(x => x.Id)) + " - " + GetModuleValueByType(entities[0].GetType()) + " - " + eventType.ToString() + " - " + strUser);
            }
        }
        catch (Exception E)
        {
            Console.WriteLine("Error in HistoryService.AuditLog syslog message recording: " + E.Message);
        }
        return true;
    }

    public async Task<bool> BatchCreateAuditLogs(string moduleName, IEnumerable<int> recordIds, string eventType, CancellationToken cancellationToken = default)
    {
        int tenantId = _requestContext.TenantId;
        string? strUser = _requestContext.UserId;

        // One timestamp is shared by every row in the batch, unlike BatchCreateAuditLog, which
        // reads UtcNow for each field.
        var now = DateTime.UtcNow;

            // materialize into a simple List<history>
            var histories = recordIds.Select(recordId => new history
            {
                TenantsId        = tenantId,
                module           = moduleName,
                eventType        = eventType,
                UserId           = strUser,
                Title            = eventType,
                recordID         = recordId,
                CreatedById      = strUser,
                LastUpdatedById  = strUser,
                eventDate        = now,
                DateCreated      = now,
                DateLastUpdated  = now
            })
            .ToList();

        await _atlasDataRepository.ExecuteInTransactionAsync(async () =>
        {
            await _atlasDataRepository.AddOrUpdate<history>(histories, cancellationToken);
        });

        try
        {
            if (await _tenantService.GetSysLogEnabled(cancellationToken))
            {
                // Empty recordIds makes histories[0] throw inside the try, so the catch prints the
                // message and the method still returns true.
                _syslogLogger.Information(
                    histories[0].DateCreated +
                    " - " + string.Join(", ", recordIds)        // logs the list of IDs
                    + " -  " + moduleName + " - " + eventType + " - " + strUser
                );
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return true;
    }
}
