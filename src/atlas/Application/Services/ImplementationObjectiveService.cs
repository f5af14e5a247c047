/*
 * Reads and deletes implementation objectives through the data repository. Reads for a plan take
 * two queries: the first collects the ids of the control implementations whose parent is the plan,
 * and the second loads the objectives tied to those ids and converts each one to its merged form.
 * Deletes first load records for update, either one record by id or every record for one or more
 * control implementations. They then hand the records to one protected helper, which calls the
 * repository's single or collection delete.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Atlas.Application.Services;

public class ImplementationObjectiveService(
    IAtlasDataRepository dataRepository,
    ILogger<ImplementationObjectiveService> logger
    ) : IImplementationObjectiveService
{
    private readonly IAtlasDataRepository _dataRepository = dataRepository;
    private readonly ILogger<ImplementationObjectiveService> _logger = logger;

    public async Task<List<MergedObjectives>> GetImplementationObjectivesBySSP(int sspId, CancellationToken cancellationToken = default)
    {
        // The ids are read into an array first so that the second query can filter on them with
        // Contains.
        int[] controls;
        {
            // A plan's control implementations are the ones whose parent is the plan.
            controls = await _dataRepository.Read<controlImplementation>(null, cancellationToken)
            .Where(x => x.ParentId == sspId && x.ParentModule == "securityplans")
            .Select(x => x.Id)
            .ToArrayAsync(cancellationToken);

            // Both reads are read-only (no tracking). When the plan has no control implementations
            // the array is empty and no objectives match.
            return (await (from x in _dataRepository.Read<ImplementationObjectives>(null, cancellationToken).AsNoTracking()
                        .Include(x => x.Objective).ThenInclude(o => o.Control).Where(x => controls.Contains(x.ImplementationId))
                    select x
             ).ToListAsync(cancellationToken)).Select(x => x.ToMergedObjective()).ToList();
        }
    }

    public async Task<List<ImplementationObjectives>> GetImplementationObjectives(int ControlImplementationId, CancellationToken cancellationToken = default)
    {
        // The query is read-only, and an id with no objectives yields an empty list.
        return await _dataRepository.Read<ImplementationObjectives>(null, cancellationToken).AsNoTracking().Where(x => x.ImplementationId == ControlImplementationId).ToListAsync(cancellationToken);
    }

    protected async Task<bool> DeleteRecords(OneOf.OneOf<ImplementationObjectives, List<ImplementationObjectives>> recordsToDelete, CancellationToken cancellationToken = default)
    {
        if (!recordsToDelete.IsT0 && !recordsToDelete.IsT1)
        {
            _logger.LogWarning($"No records found to delete {nameof(ImplementationObjectiveService)}.Delete");
            return false;
        }

        // A list is wrapped again as the IEnumerable case, which is the shape the repository's
        // collection Delete accepts.
        return recordsToDelete.IsT0 ?
            await _dataRepository.Delete(recordsToDelete.AsT0, cancellationToken) :
            await _dataRepository.Delete(OneOf.OneOf<ImplementationObjectives, IEnumerable<ImplementationObjectives>>.FromT1(recordsToDelete.AsT1), cancellationToken);
    }

    public async Task<bool> DeleteByControlImplementation(OneOf.OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default)
    {
        // A single id is matched by equality and a list of ids by Contains, and both reads load
        // the records for update.
        var records = controlImplementationIds.IsT0 ?
            await _dataRepository.ReadAllRecordsForUpdate<ImplementationObjectives>(x => x.ImplementationId == controlImplementationIds.AsT0, cancellationToken) :
            await _dataRepository.ReadAllRecordsForUpdate<ImplementationObjectives>(x => controlImplementationIds.AsT1.Contains(x.ImplementationId), cancellationToken);

        // Only a null result stops here, so an empty result still goes on to DeleteRecords.
        if (records == null)
        {
            _logger.LogWarning($"No records found to delete {nameof(ImplementationObjectiveService)}.DeleteByControlImplementation");
            return false;
        }

        return await DeleteRecords(records, cancellationToken);
    }

    public async Task<bool> Delete(int recordId, CancellationToken cancellationToken = default)
    {
        var record = await _dataRepository.ReadRecordForUpdate<ImplementationObjectives>(recordId, null, null, cancellationToken);

        if (record == null)
        {
            // The doubled braces keep {Id} as a literal logging placeholder inside the
            // interpolated string, so recordId fills it as a structured value.
            _logger.LogWarning($"{nameof(ImplementationObjectiveService)}.Delete: Issue #{{Id}} not found", recordId);
            // Unlike DeleteByControlImplementation, a missing record throws here instead of
            // returning false.
            throw new DbUpdateException("Record not found in database");
        }

        return await DeleteRecords(record, cancellationToken);
    }
}
