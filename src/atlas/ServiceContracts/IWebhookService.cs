/*
 * Declares tenant-scoped webhook management: create and update with the acting user, listing, and
 * deleting, enabling or disabling by id. Delete, Enable and Disable return an int.
 */
using Atlas.Application.Models;

namespace Atlas.ServiceContracts;

using atlas.Models;
using System.Threading.Tasks;

public interface IWebhookService
{
    Task<WebHooks> Create(WebhookCreateModel webHook, string strUser, int tenantId);

    Task<WebHooks> Update(int id, WebhookUpdateModel webHook, string strUser, int tenantId);

    Task<IEnumerable<WebHooks>> GetAll(int tenantId);

    Task<int> Delete(int id, int tenantId);

    Task<int> Enable(int id, string strUser, int tenantId);

    Task<int> Disable(int id, int tenantId);
}
