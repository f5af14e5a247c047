/*
 * Declares create, batch create, read, update and delete for implementation options. It also
 * declares a lookup by control id that returns ImplementationOptionsByControlId entries and takes
 * a securityPlanId that may be null.
 */
using atlas.ViewModels;
using atlas.Models;
using Atlas.Application.Models;

namespace Atlas.Application.Interfaces;

public interface IImplementationOptionService
{
    Task<List<ImplementationOption>> BatchCreate(
        ImplementationOptionCreateModel[] newRecords);
    Task<ImplementationOption> Create(
        ImplementationOptionCreateModel newRecord);
    Task<bool> Delete(int recordId);
    Task<List<ImplementationOptionsByControlId>> GetByControlId(int controlId, int? securityPlanId);
    Task<ImplementationOption> GetById(int recordId);
    Task<ImplementationOption> Update(ImplementationOptionUpdateModel updateModel);
}
