/*
 * Declares role-based access control over entity types that implement IEntity. It covers narrowing
 * queries to what a user may see, checking update rights, and creating, deleting and listing
 * access records for a module and parent record. It also covers public flags and copying access
 * records from a grandparent record down to child records. Most members are generic in the entity
 * type, take module and record ids, and accept an optional cancellation token.
 */
using Atlas.Application.Models;
using atlas.Helpers;
using Atlas.Models.Contracts;
using atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.ServiceContracts;

public interface IRbacService
{
    /// <summary>
    /// Returns an IQueryable, so callers can compose further query operators before it executes.
    /// The user name defaults to null.
    /// </summary>
    IQueryable<T> FindByUser<T>(string strUser = null, CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Returns a ValueTask, so an implementation can complete without allocating a Task. Each
    /// ValueTask result should be awaited only once.
    /// </summary>
    ValueTask<bool> CanUpdate<T>(int intParentId, string strUserName, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<RbacResponseModel>> CreateRbacRecordFor<T>(int moduleId, int parentId, int groupId, int permissionType, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<List<RbacResponseModel>> DeleteRbacRecordFor<T>(int intModuleId, int intParentId, int intRbacId, string strUser, CancellationToken cancellationToken = default) where T : class, IEntity;

    ValueTask<bool> SetIsPublicFor<T>(int intModuleId, int intParentId, bool isPublic, string strUser, CancellationToken cancellationToken = default) where T : class, IEntity;

    ValueTask<bool> GetGrandparentPermissionFor<T>(int moduleId, int intGrandparentId, int intTenantId, CancellationToken cancellationToken = default) where T : class, IEntity;

    ValueTask<bool> GetIsPublicForRecord(int moduleId, int recordId, CancellationToken cancellationToken = default);

    Task<List<RbacResponseModel>> GetRbacRecordsFor<T>(int intModuleId, int intParentId, CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// These two overloads name modules by string, and the second adds the acting user name.
    /// CreateChildRecords below identifies the grandparent by module id and the parent by runtime
    /// Type.
    /// </summary>
    Task<bool> CreateChildRbacRecordsFor<T>(string strGrandparentModule, int intGrandparentId, string strParentModule, int intParentId, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<bool> CreateChildRbacRecordsFor<T>(string strGrandparentModule, int intGrandparentId, string strParentModule, int intParentId, string strUserName, CancellationToken cancellationToken = default) where T : class, IEntity;

    Task<bool> CreateChildRecords(int grandparentModuleId, int grandparentId, Type parentType, int parentId, CancellationToken cancellationToken = default);
    Task<RbacDetail> GetRbacDetailPerUser(int intModuleId, int intParentId, string strUser, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sets the flag on many records of one type at once. Unlike SetIsPublicFor, it takes no module
    /// id or user name.
    /// </summary>
    Task<bool> SetIsPublic<T>(List<int> ids, bool isPublic, CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Unlike the other members, the cancellation token here has no default and must be passed.
    /// </summary>
    Task<List<AccessPermissionLevelsModel>> GetAccessLevels(
        List<Application.Models.AccessPermissionModel> entities,
        CancellationToken cancellationToken);

    Task<AccessPermissionsLevels> GetHighestPermissionType(int moduleId, int recordId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes several parent ids under one grandparent, where the child-record methods above take a
    /// single parent id.
    /// </summary>
    Task<bool> PropagateRbacRecordsFor<T>(
        int grandParentModuleId,
        int grandparentId,
        int parentModuleId,
        List<int> parentIds,
        CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// Identifies the entity by runtime Type instead of a type parameter, so it can be called when
    /// the type is known only at runtime.
    /// </summary>
    Task<bool> PropagatePermissionsFor(Type type, int recordId, CancellationToken cancellation = default);

    /// <summary>
    /// The records of a module the current user holds a permission on through their active groups.
    /// </summary>
    Task<List<RbacPermissionModel>> GetPermissionsFor<T>(int moduleId, CancellationToken cancellationToken = default) where T : class, IEntity;

    /// <summary>
    /// The records of a type the user may read (FindByUser), with the current tenant and user id
    /// the caller narrows them by.
    /// </summary>
    Task<(IQueryable<T> Query, int TenantId, string UserId)> GetReadGuardQuery<T>(string strUser, CancellationToken cancellationToken = default) where T : class, IEntity;
}
