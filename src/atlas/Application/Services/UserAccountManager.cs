/*
 * Checks whether a role id exists among the repository's access roles, and returns false when no
 * roles exist or none has that id.
 */
using Atlas.Application.Interfaces;
using Atlas.Helpers;
using Atlas.Models;
using atlas.ViewModels;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace Atlas.Application.Services;
public class UserAccountManager : IUserAccountManager
{
    private readonly IAtlasDataRepository _dataRepository;

    public UserAccountManager(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<bool> IsRoleValid(string roleUUID, CancellationToken cancellationToken = new CancellationToken())
    {
        var roles = _dataRepository.AccessRoles();
        // If the role source is null or empty, the result is false before any lookup by id.
        if (roles == null || roles.Count() == 0)
        {
            return false;
        }

        var roleQuery = roles.Where(x => x.Id == roleUUID);
        var role = await roleQuery.FirstOrDefaultAsync(cancellationToken);
        if (role == null)
        {
            return false;
        }

        return true;
    }
}
