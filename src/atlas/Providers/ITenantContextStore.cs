/*
 * Maps a user-name key to a tenant id through async and sync get and set methods; implementations
 * must also be disposable.
 */
namespace Atlas.Providers
{
  public interface ITenantContextStore : IDisposable
  {
    ValueTask<int> TryGetTenantIdAsync(string userNameKey = "", CancellationToken cancellationToken = default);
    Task SetAsync(string userNameKey, int tenantId, CancellationToken cancellationToken = default);
    bool TryGetTenantId(out int tenantId, string userName = "");
    void Set(string userNameKey, int tenantId);
  }
}
