/*
 * Exposes EF Core DbSets for the user, user-role and role tables directly, so callers can query or
 * modify them.
 */
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;


namespace Atlas.RepositoryContracts;

public interface IIdentityTableAdapter
{
    DbSet<atlasUser> AccessUsers();
    DbSet<atlasUserRole> AccessUserRoles();
    DbSet<atlasRole> AccessRoles();
}
