using System.Linq.Expressions;
using Atlas.Application.Entities;
using Atlas.Models.Contracts;
using atlas.Models;
using Atlas.RepositoryContracts;
using atlas.Helpers;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Repositories
{
    public class DataPermissions : IDataPermissions
    {
        private readonly IAtlasDataRepository _atlasDataRepository;
        private readonly RequestContext _requestContext;

        public DataPermissions(IAtlasDataRepository atlasDataRepository, RequestContext requestContext)
        {
            _atlasDataRepository = atlasDataRepository;
            _requestContext = requestContext;
        }

        public async Task<bool> CanUpdateAll<T>(List<int> recordIds, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            //STEP 0
            //Super Admin has all permissions.
            if (_requestContext.IsAdmin)
                return true;

            //STEP 1
            var moduleId = ModuleDefinition.GetModuleIdByType(typeof(T));

            if (moduleId <= 0) //not a valid module, so default to yes.
                return true;

            //STEP 2
            //Gets the actual record and checks if the user created it.
            var ownedIds = await _atlasDataRepository.Read<T>(null, cancellationToken).Where(x => recordIds.Contains(x.Id))
                                                                              .Where(x => x.CreatedById == _requestContext.UserId ||
                                                                                                        x.IsPublic)
                                                                              .Select(x => x.Id)
                                                                              .ToListAsync(cancellationToken);


            if (ownedIds.Count == recordIds.Count) //the user created the record and can see all of it
                return true;

            var rbacData = _atlasDataRepository.Read<rbac>(null, cancellationToken);
            //The entity/record could also have been created by anyone (depending on entity), so need to do additional permissions checks.

            //get any relevant module changes for the current module and only for the current tenants within the groups.
            var test = rbacData
                                           //Join With groups table
                                           .Join(
                                                 _atlasDataRepository.Read<groups>(null, cancellationToken),
                                                   (rbac => rbac.GroupsId),
                                                   (groups => groups.Id),
                                                   (rbac, groups) => new { rbac, groups })
                                            //Join With userGroups table
                                            .Join(
                                                 _atlasDataRepository.Read<userGroups>(null, cancellationToken),
                                                   (joined => joined.groups.Id),
                                                   (userGroups => userGroups.GroupsId),
                                                   (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                                            .Where(joined =>
                                                joined.rbac.ModuleId == moduleId &&
                                                   recordIds.Contains(joined.rbac.ParentId) && // only the permissions for the given parentIds.
                                                   joined.groups.Activated &&
                                                   joined.groups.TenantsId == _requestContext.TenantId &&
                                                   joined.rbac.TenantsId == _requestContext.TenantId &&
                                                 joined.userGroups.UserId == _requestContext.UserId); // active settings, for the current tenants only, and for the current user only.

            var highest = await test.GroupBy(joined => joined.rbac.ParentId) // Group changes summaries by parent id.
                                    .Select(group => new
                                    {
                                        ParentId = group.Key,
                                        MaxPermissionsType = group.Max(g => g.rbac.PermissionsType)
                                    })
                                    .ToListAsync(cancellationToken);

            var updatableIds = highest.Where(x => x.MaxPermissionsType == RbacPermissions.ReadUpdate)
                                      .Select(x => x.ParentId)
                                      .ToHashSet();
            var ownedIdSet = new HashSet<int>(ownedIds);

            return recordIds.All(id => ownedIdSet.Contains(id) || updatableIds.Contains(id));
        }

        public async Task<bool> CanUpdate<T>(int recordId, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            var highestPermission = await GetHighestPermission(recordId, ModuleDefinition.GetModuleIdByType(typeof(T)), cancellationToken);
            return highestPermission == AccessPermissionsLevels.ReadUpdate;
        }

        /// <summary>
        /// Gets the <see cref="AccessPermissionsLevels"/> for the current user and record
        /// </summary>
        /// <param name="recordId">The Parent Id of the permissions to check</param>
        /// <param name="moduleId">The Module of the permissions to check</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<AccessPermissionsLevels> GetHighestPermission(int recordId, int moduleId, CancellationToken cancellationToken = default)
        {
            //STEP 0

            //0 Means no input, so the user can always see it.
            if (recordId == 0)
                return AccessPermissionsLevels.ReadUpdate;

            //STEP 1
            //No Module, Means the user sees everything
            if (moduleId <= 0)
                return AccessPermissionsLevels.ReadUpdate;

            //STEP 2
            //Super Admin has all permissions
            if (_requestContext.IsAdmin)
                return AccessPermissionsLevels.ReadUpdate;

            //STEP 3
            //Gets the actual record and checks if the user created it.
            var record = await _atlasDataRepository.RetrieveRecord(recordId, ModuleDefinition.GetModuleTypeForId(moduleId), cancellationToken);

            if (record.CreatedById == _requestContext.UserId || record.IsPublic)
                return AccessPermissionsLevels.ReadUpdate;

            //STEP 4
            //The entity/record could also have been created by anyone (depending on
            //entity), so need to do additional permissions checks.

            //get any relevant module changes for the current module and only
            //for the current tenants within the groups.
            var readPermissions = _atlasDataRepository.Read<rbac>(null, cancellationToken);
            var readGroups = _atlasDataRepository.Read<groups>(null, cancellationToken);
            Expression<Func<rbac, int>> rbacGroupKeySelector = rbac => rbac.GroupsId;
            Expression<Func<groups, int>> groupsKeySelector = groups => groups.Id;

            var test = readPermissions
                                       //Join With groups table
                                       .Join(
                                              readGroups,
                                              rbacGroupKeySelector,
                                              groupsKeySelector,
                                              (rbac, groups) => new { rbac, groups } )
                                        //Join With userGroups table
                                         .Join(
                                              _atlasDataRepository.Read<userGroups>(null, cancellationToken),
                                              joined => joined.groups.Id,
                                              userGroups => userGroups.GroupsId,
                                              (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                                        .Where(joined =>
                                            joined.rbac.ModuleId == moduleId &&
                                                joined.rbac.ParentId == recordId && // only the permissions for the given parentid.
                                                joined.groups.Activated &&
                                                joined.groups.TenantsId == _requestContext.TenantId &&
                                                joined.rbac.TenantsId == _requestContext.TenantId &&
                                                joined.userGroups.UserId == _requestContext.UserId)  // active settings, for the current tenants only, and for the current user only.
                                        .Select(joined => joined.rbac);

            var rbacRecords = await test.ToListAsync(cancellationToken);

            return (AccessPermissionsLevels)(rbacRecords.Count == 0 ? 0 : rbacRecords.MaxBy(r => r.PermissionsType).PermissionsType);

        }

        public IQueryable<TU> ForUser<TU>(IQueryable<TU> query, CancellationToken cancellationToken) where TU : class, IEntity
        {
            if (query == null) return null;

            //STEP 0
            //This is a backend request made by the system. Maybe nothing was returned from http context accessor,
            //or a key for tenants is missing. For system request we do not want to apply any tenancy logic,
            //because all records are available anyway (depending on LINQ in module) to the system.
            if (_requestContext == null || string.IsNullOrEmpty(_requestContext.UserName) || _requestContext.TenantId == 0)
            {
                //KeyNotFoundExceptions are needed to provide missing LINQ query filters data to the query result.
                //It is a fault control, that permits to not return all records to the client.
                throw new KeyNotFoundException();
            }

            //STEP 1
            //Super Admin has all permissions
            if (_requestContext.IsAdmin)
                return query;

            //STEP 2
            var moduleId = ModuleDefinition.GetModuleIdByType(typeof(TU));

            if (moduleId <= 0) //not a valid module, so default to yes.
                return query;

            //STEP 3
            //The entity/record could also have been created by anyone (depending on
            //entity), so need to do additional permissions checks.

            //get any relevant module changes for the current module and only
            //for the current tenants within the groups.
            query = query.GroupJoin(
                                        _atlasDataRepository.Read<rbac>(null, cancellationToken),
                                        model => model.Id,
                                        rbac => rbac.ParentId,
                                        (model, rbac) => new { model, rbac })      //Join With permissions table
                               .SelectMany(
                                    joined => joined.rbac.DefaultIfEmpty(),        //to implement left join
                                    (joined, rbac) => new { joined.model, rbac }
                                 )
                               .GroupJoin(
                                        _atlasDataRepository.Read<groups>(null, cancellationToken),
                                        prevJoin => prevJoin.rbac.GroupsId,
                                        groups => groups.Id,
                                        (joined, groups) => new { joined.model, joined.rbac, groups })    //Join With Groups table
                              .SelectMany(
                                    joined => joined.groups.DefaultIfEmpty(),        //to implement left join
                                    (joined, groups) => new { joined.model, joined.rbac, groups }
                                 )
                             .GroupJoin(
                                        _atlasDataRepository.Read<userGroups>(null, cancellationToken),
                                        prevJoin => prevJoin.groups.Id,
                                        userGroups => userGroups.GroupsId,
                                        (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups })    //Join With UserGroups table
                            .SelectMany(
                                    joined => joined.userGroups.DefaultIfEmpty(),   //to implement left join
                                    (joined, userGroups) => new { joined.model, joined.rbac, joined.groups, userGroups }
                                 )
                           .Where(x =>
                                         x.model.IsPublic || // if the tenant record is public, or
                                         x.model.CreatedById == _requestContext.UserId || // if the user created the record, or
                                         (x.rbac.ModuleId == moduleId && // if the module and properties match, or
                                                x.rbac.TenantsId == _requestContext.TenantId &&
                                                x.groups.TenantsId == _requestContext.TenantId &&
                                                x.userGroups.TenantsId == _requestContext.TenantId &&
                                                x.groups.Activated && // The group is activated, and
                                                x.userGroups.UserId == _requestContext.UserId) // it's for the current user
                                 )
                                 .Select(result => result.model)
                                 .Distinct()
                                 .AsQueryable();

            return query;
        }
    }
}
