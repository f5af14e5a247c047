/*
 * Declares the asynchronous operations on policy parameter records: lookup by id or by owning
 * policy, single create, update and delete, and batch variants that take lists or arrays of create
 * or update models.
 */
using atlas.Models;
using Atlas.Application.Models;

namespace Atlas.ServiceContracts;

public interface IPolicyParameterService
{
    Task<PolicyParameters> Find(int id);
    Task<IEnumerable<PolicyParameters>> GetByPolicy(int policyId);
    Task<PolicyParameters> Create(PolicyParameterCreateModel policyParam);
    Task<PolicyParameters> Update(int id, PolicyParameterUpdateModel policyParam);
    Task<bool> Delete(int id);
    Task<IEnumerable<PolicyParameters>> BatchCreate(List<PolicyParameterCreateModel> listOfParams);
    Task<IEnumerable<PolicyParameters>> BatchUpdate(List<PolicyParameterUpdateModel> listOfParams);
    /// <summary>
    /// Unlike Delete, which takes an id and returns a bool, this takes whole update models and
    /// returns the records.
    /// </summary>
    Task<IEnumerable<PolicyParameters>> BatchDelete(PolicyParameterUpdateModel[] listOfParams);
}
