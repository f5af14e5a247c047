using atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Interfaces;

public interface ISecurityProfileService
{
    Task<List<profileMapping>?> GetMappedControlsForProfileAsync(int profileID, CancellationToken cancellationToken);
    Task<profiles>? GetProfilesAsync(int profileID, CancellationToken cancellationToken);
    Task<security_controls>? GetSecurityControlAsync(int id, CancellationToken cancellationToken);
}
