/*
 * Decides and manages record-level access through rbac rows, each linking a module id, a record id
 * (ParentId), a group and a numeric PermissionsType within a tenant. The tenant, user id and admin
 * flag all come from the request context captured when the service is built, so every query is
 * scoped to that request. Access checks join rbac to groups and userGroups to find the session
 * user's active memberships and take the highest PermissionsType, while admins and record creators
 * bypass the group lookup in several places. Create and delete operations change one rbac row and
 * then return the visible list through a raw SQL query. Propagation copies a grandparent record's
 * rbac rows onto its child records, replaces what the children had, and sets their IsPublic flag
 * depending on whether the grandparent had any rows; PropagatePermissionsFor drives this for the
 * five child kinds of a security plan.
 */
using Atlas.Application;
using Atlas.Application.Entities;
using Atlas.Application.Enums;
using Atlas.Application.Models;
using Atlas.Application.Services;
using atlas.Helpers;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

namespace atlas.Services
{
    /// <summary>
    /// Sealed implementation of IRbacService; it holds no state beyond the injected repository,
    /// logger and the request context read in the constructor.
    /// </summary>
    public sealed class RbacService : IRbacService
    {
        /// <summary>
        /// All reads and writes go through this repository, including the raw SQL in
        /// GetRbacRecordsFor, which reaches the underlying DbContext through GetDbContext.
        /// </summary>
        private readonly IAtlasDataRepository _atlasDataRepository;
        /// <summary>
        /// Read once in the constructor, so each query in this service uses the tenant, user and
        /// admin flag of the request the service was created for.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly ILogger<RbacService> _logger;

        public RbacService(IAtlasDataRepository atlasDataRepository, RequestContextAccessor requestContextAccessor, ILogger<RbacService> logger)
        {
            _atlasDataRepository = atlasDataRepository;
            // The context is taken from the accessor at construction time instead of on each call.
            _requestContext = requestContextAccessor.RequestContext;
            _logger = logger;
        }

        public IQueryable<T> FindByUser<T>(string strUser = "", CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // The result is the repository's Read<T>() query as it is; this method adds no user or
            // tenant filter, and strUser and the token do not change the query.
            return _atlasDataRepository.Read<T>();
        }

        /// <summary>
        /// Checks whether the current user may update the record: admins and the record's creator always may,
        /// everyone else needs an update permission through one of their active groups.
        /// </summary>
        /// <param name="intParentId"></param>
        /// <param name="strUserName"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async ValueTask<bool> CanUpdate<T>(int intParentId, string strUserName, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Admins are allowed before any database work is done.
            if (_requestContext.IsAdmin)
            {
                return true;
            }

            var strSessionUserId = _requestContext.UserId;

            var canUpdate = false;

            // Count runs synchronously against the record's table; a result of exactly 1 means the
            // row with this Id was created by the session user, which grants update rights without
            // looking at groups.
            var recordCount = _atlasDataRepository.Read<T>()
                .Where(x => x.Id == intParentId)
                .Count(x => x.CreatedById == strSessionUserId);

            canUpdate = recordCount.Equals(1);

            if (canUpdate)
            {
                return true;
            }

            // The module id of T is what rbac.ModuleId stores for records of this type, so it
            // selects the permission rows for this kind of record.
            var moduleId = ModuleDefinition.GetModuleIdByType(typeof(T));

            var permissionType = 0;

            // Both joins are inner joins, so only rbac rows whose group has a membership row for
            // the session user survive; the group must be activated, and both the group and the
            // rbac row must belong to the request's tenant.
            var rbacRecords = await _atlasDataRepository.Read<rbac>()
                .Join(_atlasDataRepository.Read<groups>(),
                      rbac => rbac.GroupsId, groups => groups.Id, (rbac, groups) => new { rbac, groups })
                .Join(_atlasDataRepository.Read<userGroups>(),
                      joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == moduleId &&
                                joined.rbac.ParentId == intParentId &&
                                joined.groups.Activated &&
                                joined.groups.TenantsId == (int?)_requestContext.TenantId &&
                                joined.rbac.TenantsId == (int?)_requestContext.TenantId &&
                                joined.userGroups.UserId == strSessionUserId)
                .Select(joined => joined.rbac)
                .ToListAsync(cancellationToken);

            // Keeps the largest PermissionsType across the user's groups, starting from 0; with no
            // matching rows the result stays 0.
            foreach (var item in rbacRecords)
            {
                if (item.PermissionsType > permissionType)
                {
                    permissionType = item.PermissionsType;
                }
            }

            // Any permission value at or above ReadUpdate allows the update, so a user in one
            // group with Read and another with ReadUpdate on the same record passes because the
            // maximum is taken.
            return permissionType >= RbacPermissions.ReadUpdate;
        }

        /// <summary>
        /// Finds one rbac row by id, but only when it belongs to the given module and record, its
        /// group is active, both sit in the request's tenant, and the caller is an admin or created
        /// the protected record. The protected table is chosen at runtime from the module id. The
        /// GroupJoin with DefaultIfEmpty is a left join, so rows whose group has no members still
        /// match, and membership is not part of the filter. Returns null when nothing matches.
        /// </summary>
        private async Task<rbac> GetSpecifiedRecord(int moduleId, int parentId, int rbacId, CancellationToken cancellationToken = default)
        {
            return await _atlasDataRepository.GetTableFromType(ModuleDefinition.GetModuleTypeForId(moduleId))
                .AsQueryable()
                .Join(_atlasDataRepository.Read<rbac>(),
                      moduleRecords => moduleRecords.Id, rbac => rbac.ParentId, (moduleRecords, rbac) => new { moduleRecords, rbac })
                .Join(_atlasDataRepository.Read<groups>(),
                      joined => joined.rbac.GroupsId, groups => groups.Id, (joined, groups) => new { joined.moduleRecords, joined.rbac, groups })
                .GroupJoin(_atlasDataRepository.Read<userGroups>(),
                      joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.moduleRecords, joined.rbac, joined.groups, userGroups })
                .SelectMany(joined => joined.userGroups.DefaultIfEmpty(),
                      (joined, userGroups) => new { joined.moduleRecords, joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == moduleId &&
                                joined.rbac.ParentId == parentId &&
                                joined.rbac.Id == rbacId &&
                                joined.groups.Activated == true &&
                                joined.groups.TenantsId == (int?)_requestContext.TenantId &&
                                joined.rbac.TenantsId == (int?)_requestContext.TenantId &&
                                (_requestContext.IsAdmin || joined.moduleRecords.CreatedById == _requestContext.UserId))
                .Select(joined => joined.rbac)
                .FirstOrDefaultAsync();
        }

        /// <summary>
        /// Creates an access permission record for a control.
        /// 
        /// groupId col
        /// _requestContext TenantId = TenantsId
        /// _requestContext UserId = CreatedById
        /// LastUpdatedById
        /// DateLastUpdated
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="parentId"></param>
        /// <param name="groupId"></param>
        /// <param name="permissionType"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<List<RbacResponseModel>> CreateRbacRecordFor<T>(int moduleId, int parentId, int groupId, int permissionType, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Counts the protected record only when it is in the request's tenant and the caller
            // created it or is an admin; a count above zero is the permission to add a row for it.
            var recordCount = _atlasDataRepository.GetTableFromType(ModuleDefinition.GetModuleTypeForId(moduleId))
                .AsQueryable()
                .Count(x => (x.CreatedById == _requestContext.UserId || _requestContext.IsAdmin) && x.TenantsId == _requestContext.TenantId && x.Id == parentId);

            // Looks for an existing row for the same group, record, module and tenant regardless
            // of PermissionsType, so a repeat call with a different permission type does not
            // change or add a row.
            var rbacRecordCount = await _atlasDataRepository.Read<rbac>()
                .Where(x => x.GroupsId == groupId)
                .Where(x => x.ParentId == parentId)
                .Where(x => x.ModuleId == moduleId)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .CountAsync(cancellationToken: cancellationToken);

            // When the caller may not manage the record, or the group already has a row, nothing
            // is written, but the current list is still returned below.
            if (recordCount > 0 && rbacRecordCount == 0)
            {
                // The caller is recorded as both creator and last updater; the two UtcNow reads
                // are taken separately.
                var rbacRecord = new rbac
                {
                    TenantsId = _requestContext.TenantId,
                    ModuleId = moduleId,
                    ParentId = parentId,
                    GroupsId = groupId,
                    PermissionsType = permissionType,
                    CreatedById = _requestContext.UserId,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = _requestContext.UserId,
                    DateLastUpdated = DateTime.UtcNow
                };

                await _atlasDataRepository.AddOrUpdate<rbac>(rbacRecord, cancellationToken);
            }

            // Returns the rows visible to the caller for this record after the write. The type
            // argument rbac does not affect that query.
            var records = await GetRbacRecordsFor<rbac>(moduleId, parentId, cancellationToken);

            return records;
        }

        /// <summary>
        /// Deletes an access permission record for a control.
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="parentId"></param>
        /// <param name="rbacId"></param>
        /// <param name="strUser"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<List<RbacResponseModel>> DeleteRbacRecordFor<T>(int moduleId, int parentId, int rbacId, string strUser, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // GetSpecifiedRecord enforces the admin-or-creator rule, so for other callers this
            // yields null and nothing is deleted.
            var rbacRecord = await GetSpecifiedRecord(moduleId, parentId, rbacId, cancellationToken);

            if (rbacRecord != null)
                await _atlasDataRepository.Delete(cancellationToken, rbacRecord);

            // The refreshed list reflects the deletion when one happened.
            var records = await GetRbacRecordsFor<rbac>(moduleId, parentId, cancellationToken);

            return records;
        }

        /// <summary>
        /// Sets the IsPublic flag of one record, chosen by module id and record id within the
        /// request's tenant, and returns false when the record is not found or the caller is
        /// neither admin nor its creator. userName is not read.
        /// </summary>
        public async ValueTask<bool> SetIsPublicFor<T>(int moduleId, int parentId, bool isPublic, string userName, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            var records = _atlasDataRepository.GetTableFromType(ModuleDefinition.GetModuleTypeForId(moduleId)).AsQueryable();

            // The lookup runs synchronously, and the tenant filter means a record id from another
            // tenant is treated as not found.
            var record = records.Where(x => x.Id == parentId).FirstOrDefault(x => x.TenantsId == _requestContext.TenantId);

            if (record == null)
            {
                return false;
            }

            if (!(_requestContext.IsAdmin || record.CreatedById == _requestContext.UserId))
            {
                return false;
            }

            // The loaded entity is changed in place and then written back through the repository.
            record.IsPublic = isPublic;

            await _atlasDataRepository.AddOrUpdate(cancellationToken, record);

            return true;
        }

        /// <summary>
        /// Check if grandparent object is public. 
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="intGrandparentId"></param>
        /// <param name="intTenantId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async ValueTask<bool> GetGrandparentPermissionFor<T>(int moduleId, int intGrandparentId,int intTenantId, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // The grandparent's table comes from the module id; when no record is found the result
            // is true, so a missing grandparent counts as public.
            var grandParentEntity = await _atlasDataRepository.RetrieveRecord(intGrandparentId, ModuleDefinition.GetModuleTypeForId(moduleId), cancellationToken);

            // For example, a grandparent that exists with IsPublic false yields false, while an id
            // with no record yields true.
            return (grandParentEntity is null) || grandParentEntity.IsPublic;
        }

        public async ValueTask<bool> GetIsPublicForRecord(int moduleId, int recordId, CancellationToken cancellationToken = default)
        {
            // Same rule as the grandparent check: a missing record is reported as public,
            // otherwise its IsPublic flag is returned.
            var entity = await _atlasDataRepository.RetrieveRecord(recordId, ModuleDefinition.GetModuleTypeForId(moduleId), cancellationToken);

            return (entity is null) || entity.IsPublic;
        }

        /// <summary>
        /// GetRbacRecordsFor
        /// </summary>
        /// <param name="intModuleId"></param>
        /// <param name="intParentId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<List<RbacResponseModel>> GetRbacRecordsFor<T>(int intModuleId, int intParentId, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // The tenant is copied into a local so it can be bound as a SQL parameter.
            var intTenantId = _requestContext.TenantId;

            // Group must be active
            var rawSql = @"
                    SELECT DISTINCT g.Name AS GroupName, r.Id AS RbacId, r.GroupsId, r.ModuleId, r.ParentId, r.PermissionsType
                    FROM rbac r
                    INNER JOIN groups g ON r.GroupsId = g.Id
                    LEFT JOIN userGroups ug ON g.Id = ug.GroupsId
                    WHERE r.ModuleId = @ModuleId
                        AND r.ParentId = @ParentId
                        AND r.TenantsId = @TenantId
                        AND g.Activated = 1
                        AND (@IsAdmin = 1 OR r.CreatedById = @UserId OR ug.UserId = @UserId);
              ";

            // The SQL returns the record's rows whose rbac tenant matches and whose group is
            // active, visible to admins, to the creator of the rbac row, or to members of its
            // group. Because userGroups is a left join, a group with several members produces one
            // row per member, and DISTINCT collapses these since the projected columns are the
            // same. Values are bound as parameters; the admin flag is a bool, which SQL Server
            // receives as a bit compared with 1.
            var rawSqlParameters = new[] {
                    new SqlParameter("@ModuleId", intModuleId),
                    new SqlParameter("@ParentId", intParentId),
                    new SqlParameter("@TenantId", intTenantId),
                    new SqlParameter("@UserId", _requestContext.UserId),
                    new SqlParameter("@IsAdmin", _requestContext.IsAdmin)
            };

            // SqlQueryRaw maps the result columns by name onto RbacResponseModel properties, so
            // the aliases GroupName and RbacId must match that model.
            var records = await _atlasDataRepository.GetDbContext().Database
                .SqlQueryRaw<RbacResponseModel>(rawSql, rawSqlParameters).ToListAsync();

            return records;
        }

        /// <summary>
        /// CreateChildRecords
        /// </summary>
        /// <param name="grandparentModuleId"></param>
        /// <param name="grandparentId"></param>
        /// <param name="parentType"></param>
        /// <param name="parentId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> CreateChildRecords(int grandparentModuleId, int grandparentId, Type parentType, int parentId, CancellationToken cancellationToken = default)
        {
            // The module id is looked up from the given type and then turned back into a type; the
            // method returns false without writing when that type does not implement an interface
            // named IEntity.
            var moduleId = ModuleDefinition.GetModuleIdByType(parentType);

            var parentTypeTest = ModuleDefinition.GetModuleTypeForId(moduleId);

            if (parentTypeTest.GetInterface("IEntity") == null)
            {
                return false;
            }

            // Tenant and user are captured once so every copied row gets the same values.
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            // gets all the parent objects rbac records
            var parentObjectRbacRecords = await _atlasDataRepository.Read<rbac>()
                .Where(x => x.ParentId == grandparentId)
                .Where(x => x.ModuleId == grandparentModuleId)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync(cancellationToken);

            if (parentObjectRbacRecords != null)
            {
                // New rows are gathered here and written in one repository call after the loop.
                var writeRecords = new List<rbac>();

                // loop over the the child objects rbac records that are the grandparents
                foreach (var grandparentRbacRecord in parentObjectRbacRecords)
                {
                    // This checks to see if this records exist before adding. 
                    var recordFlag = true;
                    // The existence check includes PermissionsType, so a child row for the same
                    // group with a different permission type does not count as a match and another
                    // row is added next to it. The query is evaluated once per grandparent row by
                    // Any below.
                    var recordExists = _atlasDataRepository.Read<rbac>()
                        .Where(x => x.GroupsId == grandparentRbacRecord.GroupsId)
                        .Where(x => x.ParentId == parentId)
                        .Where(x => x.ModuleId == moduleId)
                        .Where(x => x.TenantsId == tenantId)
                        .Where(x => x.PermissionsType == grandparentRbacRecord.PermissionsType);

                    if (recordExists.Any())
                    {
                        recordFlag = false;
                    }

                    if (recordFlag)
                    {
                        // Puts it into a list to write to the database later
                        writeRecords.Add(new rbac
                        {
                            CreatedById = userId,
                            GroupsId = grandparentRbacRecord.GroupsId, // group / who or what
                            ModuleId = moduleId, // what module
                            ParentId = parentId, // what record
                            PermissionsType = grandparentRbacRecord.PermissionsType, // access
                            TenantsId = tenantId,
                            DateLastUpdated = DateTime.UtcNow,
                            LastUpdatedById = userId,
                            DateCreated = DateTime.UtcNow
                        });
                    }
                }
                // All collected copies are written in a single call; rows that already existed
                // were skipped above.
                await _atlasDataRepository.AddOrUpdate<rbac>(writeRecords, cancellationToken);
            }

            return true;
        }

        /// <summary>
        /// Overload that takes a user name and delegates to the overload without it; the name is
        /// not used.
        /// </summary>
        public async Task<bool> CreateChildRbacRecordsFor<T>(string grandparentModule, int grandparentId, string parentModule, int parentId, string strUserName, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            var results = await CreateChildRbacRecordsFor<T>(grandparentModule, grandparentId, parentModule, parentId, cancellationToken);
            return results;
        }

        /// <summary>
        /// CreateChildRbacRecords for any module.
        /// </summary>
        /// <param name="grandparentModule"></param>
        /// <param name="grandparentId"></param>
        /// <param name="parentModule"></param>
        /// <param name="parentId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> CreateChildRbacRecordsFor<T>(string grandparentModule, int grandparentId, string parentModule, int parentId, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Module names are resolved to ids through ModuleDefinition.GetModuleId, and every
            // grandparent row is copied to the child as it is, with no existence check before
            // writing.
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            // gets all the parent objects rbac records
            var parentObjectRbacRecords = await _atlasDataRepository.Read<rbac>()
                .Where(x => x.ParentId == grandparentId)
                .Where(x => x.ModuleId == ModuleDefinition.GetModuleId(grandparentModule))
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync(cancellationToken);

            if (parentObjectRbacRecords != null)
            {
                // Each grandparent row yields one child row; all are written together after the
                // loop.
                var writeRecords = new List<rbac>();

                // loop over the the child objects rbac records that are the grandparents
                foreach (var grandparentRbacRecord in parentObjectRbacRecords)
                {
                    // The copy keeps the grandparent's group and permission type but points at the
                    // child module and record, with the caller as creator and updater.
                    writeRecords.Add(new rbac
                    {
                        CreatedById = userId,
                        GroupsId = grandparentRbacRecord.GroupsId,
                        ModuleId = ModuleDefinition.GetModuleId(parentModule),
                        ParentId = parentId,
                        PermissionsType = grandparentRbacRecord.PermissionsType,
                        TenantsId = tenantId,
                        DateLastUpdated = DateTime.UtcNow,
                        LastUpdatedById = userId,
                        DateCreated = DateTime.UtcNow
                    });
                }

                // One write for the whole list of copies.
                await _atlasDataRepository.AddOrUpdate<rbac>(writeRecords, cancellationToken);
            }

            return true;
        }

        /// <summary>
        /// GetRbacDetailPerUser Gets highest access level of users across active groups.
        /// </summary>
        /// <param name="intModuleId"></param>
        /// <param name="intParentId"></param>
        /// <param name="strUser"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<RbacDetail> GetRbacDetailPerUser(int intModuleId, int intParentId, string strUser, CancellationToken cancellationToken = default)
        {
            // The check uses the session user from the request context; strUser is not consulted.
            var strSessionUserId = _requestContext.UserId;

            int permissionType = 0;

            // Same join and filters as in CanUpdate: only rows reached through an active group in
            // the request's tenant that the session user belongs to.
            var rbacRecords = await _atlasDataRepository.GetTable<rbac>()
                .Join(_atlasDataRepository.Read<groups>(),
                      rbac => rbac.GroupsId, groups => groups.Id, (rbac, groups) => new { rbac, groups })
                .Join(_atlasDataRepository.Read<userGroups>(),
                      joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == intModuleId &&
                                joined.rbac.ParentId == intParentId &&
                                joined.groups.Activated == true &&
                                joined.groups.TenantsId == (int?)_requestContext.TenantId &&
                                joined.rbac.TenantsId == (int?)_requestContext.TenantId &&
                                joined.userGroups.UserId == strSessionUserId)
                .Select(joined => joined.rbac)
                .ToListAsync(cancellationToken);

            // Keeps the maximum PermissionsType, so membership in several groups grants the
            // strongest of their permissions.
            foreach (var item in rbacRecords)
            {
                if (item.PermissionsType > permissionType)
                {
                    permissionType = item.PermissionsType;
                }
            }

            // With no matching rows the detail carries 0.
            return new RbacDetail { PermissionsType = permissionType };
        }

        /// <summary>
        /// PropagateRbacRecordsFor
        /// 
        /// Replaces the rbac records of the child records with copies of the grandparent's records
        /// and marks the child records public when the grandparent has none.
        /// </summary>
        /// <param name="grandParentModuleId"></param>
        /// <param name="grandparentId"></param>
        /// <param name="parentModuleId"></param>
        /// <param name="parentIds"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> PropagateRbacRecordsFor<T>(int grandParentModuleId, int grandparentId, int parentModuleId, List<int> parentIds, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Tenant and user are read once and applied to every deleted and created row.
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            // Gets all the child records of the parent object
            var parentObjectRbacRecords = await _atlasDataRepository.Read<rbac>()
                .Where(x => parentIds.Contains(x.ParentId) && x.ModuleId == parentModuleId)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync(cancellationToken);

            // All existing rows of the child records are deleted first, so afterwards each child
            // has exactly the grandparent's set and nothing it held before.
            if (parentObjectRbacRecords.Any())
            {
                await _atlasDataRepository.Delete<rbac>(parentObjectRbacRecords, cancellationToken);
            }

            // The grandparent's rows are read after the delete; they are the template for every
            // child.
            var grandparentRbacRecords = await _atlasDataRepository.Read<rbac>()
                .Where(x => x.ParentId == grandparentId)
                .Where(x => x.ModuleId == grandParentModuleId)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync(cancellationToken);

            // Creates rbac record for the parent child object from the grandparent
            if (grandparentRbacRecords.Any())
            {
                // Rows are collected and written in one call after the nested loops.
                var writeRecords = new List<rbac>();

                // Every grandparent row is combined with every child id, so 3 grandparent rows and
                // 4 children give 12 new rows.
                foreach (var grandParentRecord in grandparentRbacRecords)
                {
                    foreach (var parentId in parentIds)
                    {
                        writeRecords.Add(new rbac
                        {
                            CreatedById = userId,
                            GroupsId = grandParentRecord.GroupsId,
                            ModuleId = parentModuleId,
                            ParentId = parentId,
                            PermissionsType = grandParentRecord.PermissionsType,
                            TenantsId = tenantId,
                            DateLastUpdated = DateTime.UtcNow,
                            LastUpdatedById = userId,
                            DateCreated = DateTime.UtcNow
                        });
                    }
                }

                // All copies are written together, and the children are then marked not public
                // because they now have group restrictions.
                await _atlasDataRepository.AddOrUpdate<rbac>(writeRecords, cancellationToken);

                await SetIsPublic<T>(parentIds, false);
            }
            else
            {
                // When the grandparent has no rows, the children are left without rows and are
                // marked public.
                await SetIsPublic<T>(parentIds, true);
            }

            return true;
        }

        /// <summary>
        /// SetIsPublic
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="isPublic"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> SetIsPublic<T>(List<int> ids, bool isPublic, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Only records in the id list whose flag differs, in the request's tenant, and created
            // by the caller unless admin are loaded; records owned by others are left unchanged
            // for non-admin callers, and an empty id list loads nothing.
            var records = await _atlasDataRepository.Read<T>()
                .Where(x => ids.Contains(x.Id) && x.IsPublic != isPublic)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => _requestContext.IsAdmin || x.CreatedById == _requestContext.UserId)
                .ToListAsync(cancellationToken);

            // The loaded entities are changed in place and written back together.
            records.ForEach(x => x.IsPublic = isPublic);

            await _atlasDataRepository.AddOrUpdate<T>(records, cancellationToken);

            return true;
        }

        /// <summary>
        /// Only security plans are handled; for any other type the method does nothing and returns
        /// true.
        /// </summary>
        public async Task<bool> PropagatePermissionsFor(Type type, int recordId, CancellationToken cancellationToken = default)
        {
            if (type == typeof(security_plans))
            {
                // The security plan's module id is the grandparent module for every propagation
                // below.
                var moduleId = ModuleDefinition.GetModuleIdByType(type);

                // Control implementations belong to the plan when their ParentId is the plan's id
                // and ParentModule is "securityplans"; only ids are needed, so the query does not
                // track entities.
                var controlImplementationIds = await _atlasDataRepository.Read<controlImplementation>().AsNoTracking()
                    .Where(x => x.ParentId == recordId
                                && x.ParentModule == "securityplans")
                    .Select(x => x.Id)
                    .ToListAsync(cancellationToken);

                // Control implementations are stored under the "controls" module id, so their rbac
                // rows are written with that id.
                await PropagateRbacRecordsFor<controlImplementation>(moduleId, recordId,
                    ModuleDefinition.GetModuleId("controls"),
                    controlImplementationIds, cancellationToken);

                // Risks are linked to the plan the same way, by ParentId and ParentModule.
                var riskIds = await _atlasDataRepository.Read<risks>().AsNoTracking()
                    .Where(x => x.ParentId == recordId
                                && x.ParentModule == "securityplans")
                    .Select(x => x.Id)
                    .ToListAsync(cancellationToken);

                // Each propagation replaces the risks' rows with copies of the plan's rows and
                // sets their IsPublic flag.
                await PropagateRbacRecordsFor<risks>(moduleId, recordId,
                    ModuleDefinition.GetModuleId("risks"),
                    riskIds, cancellationToken);

                // Issues are found by the same parent link.
                var issueIds = await _atlasDataRepository.Read<issues>().AsNoTracking()
                    .Where(x => x.ParentId == recordId
                                && x.ParentModule == "securityplans")
                    .Select(x => x.Id)
                    .ToListAsync(cancellationToken);

                // Issues get the plan's rows under the "issues" module id.
                await PropagateRbacRecordsFor<issues>(moduleId, recordId, ModuleDefinition.GetModuleId("issues"),
                    issueIds, cancellationToken);

                // Assets are found by the same parent link.
                var assetIds = await _atlasDataRepository.Read<assets>().AsNoTracking()
                    .Where(x => x.ParentId == recordId
                                && x.ParentModule == "securityplans")
                    .Select(x => x.Id)
                    .ToListAsync(cancellationToken);

                // Assets get the plan's rows under the "assets" module id.
                await PropagateRbacRecordsFor<assets>(moduleId, recordId,
                    ModuleDefinition.GetModuleId("assets"),
                    assetIds, cancellationToken);

                // Assessments refer to the plan through SecurityPlanId instead of ParentId and
                // ParentModule.
                var assessmentIds = await _atlasDataRepository.Read<assessments>().AsNoTracking()
                    .Where(x => x.SecurityPlanId == recordId)
                    .Select(x => x.Id)
                    .ToListAsync(cancellationToken);

                // Assessments are the last child kind; each propagation call runs and saves
                // independently.
                await PropagateRbacRecordsFor<assessments>(moduleId, recordId,
                    ModuleDefinition.GetModuleId("assessments"),
                    assessmentIds, cancellationToken);
            }

            // The result is true whether or not any child records were found.
            return true;
        }

        /// <summary>
        /// Returns null, not an empty list, when no entities are given.
        /// </summary>
        public async Task<List<AccessPermissionLevelsModel>> GetAccessLevels(List<AccessPermissionModel> entities,
            CancellationToken cancellationToken)
        {
            if (entities.Count == 0)
            {
                return null;
            }

            var permissionLevels = new List<AccessPermissionLevelsModel>();

            foreach (var accessPermission in entities)
            {
                // Each requested entity gets an entry with an empty access list that the checks
                // below fill in.
                var itemPermission = new AccessPermissionLevelsModel
                {
                    Type = accessPermission.Type,
                    Id = accessPermission.Id,
                    Field = "",
                    AccessLevels = []
                };

                // Entities whose type name does not map to a positive module id are left out of
                // the result entirely.
                var moduleId = ModuleDefinition.GetModuleIdByTypeName(accessPermission.Type);

                if (moduleId > 0)
                {
                    // The highest permission comes from the repository; a None result is also
                    // logged there.
                    var highestPermission =
                        await GetHighestPermissionType(moduleId, accessPermission.Id, cancellationToken);

                    // Read adds only the Read description, ReadUpdate adds both Read and
                    // ReadUpdate, and None adds nothing, so a record without access still appears
                    // with an empty list.
                    if (highestPermission is AccessPermissionsLevels.Read or AccessPermissionsLevels.ReadUpdate)
                    {
                        itemPermission.AccessLevels.Add(EnumDescriptionHelper<AccessPermissionsLevels>
                            .GetEnumDescription(AccessPermissionsLevels.Read));
                    }

                    if (highestPermission == AccessPermissionsLevels.ReadUpdate)
                    {
                        itemPermission.AccessLevels.Add(EnumDescriptionHelper<AccessPermissionsLevels>
                            .GetEnumDescription(AccessPermissionsLevels.ReadUpdate));
                    }

                    // Entries are added in the same order as the input entities.
                    permissionLevels.Add(itemPermission);
                }
            }

            return permissionLevels;
        }

        /// <summary>
        /// get the users highest level of access.
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="recordId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<AccessPermissionsLevels> GetHighestPermissionType(int moduleId, int recordId, CancellationToken cancellationToken = default)
        {
            // The repository decides the user's highest permission for the record; this method
            // only adds logging.
            var hasAccessForId = await _atlasDataRepository.GetHighestPermission(recordId, moduleId,
                cancellationToken);

            // A None result is written both to the console and as a structured error log entry
            // with record, module and user ids; the value is still returned and no exception is
            // thrown.
            if (hasAccessForId == AccessPermissionsLevels.None)
            {
                var accessDeniedLogMessage =
                    $"SECURITY: Unauthorized access attempt to record ID: {recordId} in module ID: {moduleId}/{ModuleDefinition.GetModuleNameById(moduleId)} by user ID: {_requestContext.UserId}";

                Console.WriteLine(accessDeniedLogMessage);
                _logger.LogError(
                    "SECURITY: Unauthorized access attempt to record ID: {RecordId} in module ID: {ModuleId}/{ModuleName} by user ID: {UserId}",
                    recordId, moduleId, ModuleDefinition.GetModuleNameById(moduleId), _requestContext.UserId);
            }

            // Callers compare this value themselves; None means no access.
            return hasAccessForId;
        }

        /// <summary>
        /// The records of a module that the current user holds a permission on through one of their
        /// active groups in the current tenant, each record once.
        /// </summary>
        public async Task<List<RbacPermissionModel>> GetPermissionsFor<T>(int moduleId, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Joins rbac through active groups to the session user's memberships in the request's
            // tenant, then applies Distinct to the record ids, so a record granted through two
            // groups appears once. T does not affect the query.
            return await _atlasDataRepository.Read<rbac>()
                .Join(_atlasDataRepository.Read<groups>(),
                      rbac => rbac.GroupsId, groups => groups.Id, (rbac, groups) => new { rbac, groups })
                .Join(_atlasDataRepository.Read<userGroups>(),
                      joined => joined.groups.Id, userGroups => userGroups.GroupsId, (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == moduleId &&
                                joined.groups.Activated &&
                                joined.groups.TenantsId == (int?)_requestContext.TenantId &&
                                joined.rbac.TenantsId == (int?)_requestContext.TenantId &&
                                joined.userGroups.UserId == _requestContext.UserId)
                .Select(joined => joined.rbac.ParentId)
                .Distinct()
                .Select(recordId => new RbacPermissionModel { ChildRecordId = recordId })
                .ToListAsync(cancellationToken);
        }

        /// <summary>
        /// The records of a type the user may read, with the current tenant and user id.
        /// </summary>
        public Task<(IQueryable<T> Query, int TenantId, string UserId)> GetReadGuardQuery<T>(string strUser, CancellationToken cancellationToken = default) where T : class, IEntity
        {
            // Returns the FindByUser query for T together with the request's tenant and user id,
            // already completed through Task.FromResult.
            return Task.FromResult((FindByUser<T>(strUser, cancellationToken), _requestContext.TenantId, _requestContext.UserId));
        }
    }
}
