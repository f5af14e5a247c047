/*
 * Declares one async link-creation call taking user, record, module, JSON and tenant.
 */
namespace Atlas.ServiceContracts;

public interface ITimeTravelService
{
    Task<bool> CreateLinkAsync(string strUser, int intId, string strModule, string strJson, int tenantId, CancellationToken cancellationToken = default);
}
