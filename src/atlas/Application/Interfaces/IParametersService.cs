/*
 * Declares deletion of parameters by record id, or by one or many control implementation ids
 * passed as a OneOf.
 */
using atlas.Models;
using OneOf;

namespace Atlas.Application.Interfaces;

public interface IParametersService
{
    Task<bool> Delete(int recordId, CancellationToken cancellationToken = default);
    Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default);
}
