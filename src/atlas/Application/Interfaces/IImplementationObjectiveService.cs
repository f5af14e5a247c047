/*
 * Declares deletion and lookup of implementation objectives, either by record or by control
 * implementation. DeleteByControlImplementation takes a OneOf of one id or a list of ids, and
 * objectives can also be read as MergedObjectives for an sspId.
 */
using atlas.Models;
using Atlas.Application.Services;
using OneOf;

namespace Atlas.Application.Interfaces;

public interface IImplementationObjectiveService
{
    Task<bool> Delete(int recordId, CancellationToken cancellationToken = default);
    Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default);
    Task<List<ImplementationObjectives?>> GetImplementationObjectives(int ControlImplementationId, CancellationToken cancellationToken = default);

    Task<List<MergedObjectives?>> GetImplementationObjectivesBySSP(int sspId,
        CancellationToken cancellationToken = default);
}
