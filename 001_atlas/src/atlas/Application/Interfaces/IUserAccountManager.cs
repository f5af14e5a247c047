using Atlas.Helpers;
using Atlas.Models;
using atlas.ViewModels;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace Atlas.Application.Interfaces;

public interface IUserAccountManager
{
    Task<bool> IsRoleValid(string roleUUID, CancellationToken cancellationToken = new CancellationToken());
}
