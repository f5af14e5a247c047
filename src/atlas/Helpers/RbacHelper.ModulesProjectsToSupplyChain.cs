using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ServiceContracts;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Retrieve a list of projects a user is allowed to see
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="strUser">The user's id</param>
        /// <param name="identity">The user's identity</param>
        /// <returns>The projects the user is allowed to see</returns>
        public static async Task<IQueryable<projects>> GetProjects(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();
            
            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUser);
            // An empty tenant string returns an in-memory empty queryable, so callers can still
            // compose LINQ on it and no database query runs.
            if (strTenant.Length == 0)
            {
                return new EnumerableQuery<projects>(new List<projects>());
            }

            // Convert.ToInt32 throws FormatException for a non-numeric tenant and
            // OverflowException for one outside the Int32 range.
            int intTenantId = Convert.ToInt32(strTenant);

            // The query is deferred. Nothing runs until the caller enumerates it, so any filters
            // the caller adds are translated into the same SQL.
            IQueryable<projects> list;

            // check to see if the user is an administer
            if (isAdmin == true)
            {
                // admins can see all projects
                list = from x in context.Projects
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                        select x;
            }
            else
            {
                // get the user's groups
                List<string> groups = identity.GetMyGroupIds();

                // granular project permissions
                list = (from x in context.Projects
                        join r in context.RbacGroups on x.Id equals r.ObjectId into rGroup
                        from r in rGroup.DefaultIfEmpty()
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                            && (from p in context.ModulePermissions
                                where p.GroupsId != null
                                && p.ProjectsId == x.Id
                                && p.RequirementsId == null
                                && p.RiskId == null
                                && p.SecurityPoliciesLapsesId == null
                                && p.SupplyChainId == null
                                && p.ProvenanceVertexesId == null
                                && p.ProvenanceEdgesId == null
                                && p.MitigationId == null
                                && p.SecurityRequirementsId == null
                                && p.TenantsId == intTenantId
                                && p.ClassesId == null
                                && p.FrameworksId == null
                                && p.ProvisionsId == null
                                && p.PlansId == null
                                && p.SiteId == null
                                where groups.Contains(p.GroupsId)
                                select p.GroupsId).Count() > 0
                        select x).Distinct();
            }

            // all processing is done
            return list;
        }

        /// <summary>
        /// Determine if a user has authority to update a project
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intParentId">The project record we are checking</param>
        /// <param name="strUserName">The user's name</param>
        /// <param name="identity">The identity of the requesting user</param>
        /// <returns>True if they are authorised, false if not</returns>
        public static async Task<bool> CanUpdateProjects(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUserName);

            // If they are a global administrator, return true
            if (isAdmin == true)
            {
                // An administrator returns here, before any permission row is read.
                return true;
            }

            // get the user's groups
            List<string> groups = identity.GetMyGroupIds();

            // get the project
            RbacObject obj = await context.RbacObjects.Where(
                x => x.TenantsId == Convert.ToInt32(strTenant)
                && x.ModulesId == (Int32)ModuleIdentifier.PRO
                && x.ObjectId == intParentId
            ).FirstOrDefaultAsync();

            // get the list of live users and live groups
            List<string> aspUsers = await context.LiveUsers(null);
            // Both lists are loaded into memory so that Contains can be sent to the database as an
            // IN list.
            List<int> liveGroups = await context.LiveGroups(null);

            // try individual users
            IQueryable<int?> userPermissions = from p in context.ModulePermissions
                                               where p.UsersId == strUserName
                                               && p.TenantsId == Convert.ToInt32(strTenant)
                                               && p.ProjectsId == intParentId
                                               && aspUsers.Contains(p.UsersId)
                                               && p.GroupsId == strUserName
                                               && p.Permissions.Value >= (Int32)PermissionType.Write
                                               select p.ProjectsId;

            // A user grant has to name this user, the project and a live user, have GroupsId equal
            // to the user's id, and carry a permission value of at least Write. Count()
            // runs a synchronous query, and the first check that matches ends the method.
            if (userPermissions.Count() > 0)
                return true;

            // try groups
            IQueryable<string?> groupPermissions = from p in context.ModulePermissions
                                                where p.TenantsId == Convert.ToInt32(strTenant)
                                                && p.ProjectsId == intParentId
                                                && groups.Contains(p.GroupsId) 
                                                && liveGroups.Select(g => g.ToString()).Contains(p.GroupsId)
                                                && p.Permissions.Value >= (Int32)PermissionType.Write
                                                select p.GroupsId;

            // A group grant counts only if its GroupsId is one of the caller's groups and is also
            // a live group. For example, group 7 matches only if "7" is in the caller's list and 7
            // is in liveGroups.
            if (groupPermissions.Count() > 0)
                return true;

            // Otherwise, return false
            return false;
        }

        /// <summary>
        /// Create a record for a user, group or everyone permission for Entities
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="isAdmin">Is the user an administrator</param>
        /// <param name="intModuleId">The module (IE Assessments)</param>
        /// <param name="intParentId">Is the owner object (IE Assessment id)</param>
        /// <param name="intGroupId">The group id to insert</param>
        /// <param name="intPermissionType">The permission to insert</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated list of rbac groups for an entity</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForProjects(ATLASDbContext context, int intTenantId, bool isAdmin,
         int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // add the record
            ModulePermissions permRecord = new();
            
            // Module identifier
            permRecord.ModulesId = intModuleId;
            
            // Entity identifier
            permRecord.ProjectsId = intParentId;
            
            // tenant
            permRecord.TenantsId = intTenantId;
            
            // user id
            permRecord.UsersId = strSessionUserId;
            
            // For user permissions
            if (intGroupId == -1)
            {
                // An intGroupId of -1 makes a grant for the session user, and GroupsId then holds
                // that user id.
                permRecord.GroupsId = strSessionUserId;
            }
            // For group permissions
            else if (intGroupId > 0)
            {
                // A positive intGroupId is stored as text, so group 7 becomes "7". Queries compare
                // GroupsId as a string.
                permRecord.GroupsId = intGroupId.ToString();
            }
            // For public permissions
            else
            {
                // An intGroupId of 0, or any value below -1, produces a grant for everyone under
                // the literal "everyone".
                permRecord.GroupsId = "everyone";
            }

            // RBAC value (Read, Write or Delete)
            permRecord.Permissions = intPermissionType;

            // create an audit record
            AuditLogProjectsModulePermissions auditRecord = new()
            {
                Id = permRecord.Id,
                ProjectsId = permRecord.ProjectsId,
                UsersId = permRecord.UsersId,
                GroupsId = permRecord.GroupsId,
                ModulesId = permRecord.ModulesId,
                Permissions = permRecord.Permissions,
                TenantsId = permRecord.TenantsId
            };

            // The permission row and its audit row are only staged here. They are written together
            // by the SaveChangesAsync below.
            await context.ProjectsModulePermissions.AddAsync(permRecord);
            await context.ProjectsAuditLogProjectsModulePermissions.AddAsync(auditRecord);

            // For private permissions, set the flag
            // For public permissions, set the flag
            if (intGroupId >= -1)
            {
                // Any intGroupId from -1 upward reaches SetIsPublicForProjects, which sets the
                // flag only when the value passed is exactly 1.
                await RbacHelper.SetIsPublicForProjects(context, isAdmin, intTenantId, intParentId, intGroupId == 0 ? 1 : 0, strSessionUserId);
            }

            // submit the changes to the db
            await context.SaveChangesAsync();

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForProjects(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Delete a single rbac record for a user, group or everyone permission
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">Is the logged in user an admin</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intRbacId">The rbac record to delete</param>
        /// <param name="intParentId">The entity the rbac is for the apply rules for a public priviliage</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated rbac records for an entity</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForProjects(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // get the rbac record
            ModulePermissions? permRecord = await context.ModulePermissions.Where(x => x.Id == intRbacId
                && x.TenantsId == intTenantId
                && x.ProjectsId == intParentId).FirstOrDefaultAsync();

            // make sure it exists
            if (permRecord != null)
            {
                // Remove the permission
                context.Remove(permRecord);

                // add the audit log record
                AuditLogProjectsModulePermissions auditRecord = new()
                {
                    Id = permRecord.Id,
                    ProjectsId = permRecord.ProjectsId,
                    UsersId = permRecord.UsersId,
                    GroupsId = permRecord.GroupsId,
                    ModulesId = permRecord.ModulesId,
                    Permissions = permRecord.Permissions,
                    TenantsId = permRecord.TenantsId,
                    Deleted = true
                };

                // The audit row, marked Deleted, is staged with the Remove, so one save writes
                // both.
                context.ProjectsAuditLogProjectsModulePermissions.Add(auditRecord);

                // save the changes
                await context.SaveChangesAsync();

                // For public permissions, clear the flag
                if (permRecord.GroupsId == "everyone")
                {
                    // Removing an "everyone" grant passes 0, which marks the project private
                    // when the caller is allowed to change it. Removing a user or group grant leaves
                    // the flag as it is.
                    await RbacHelper.SetIsPublicForProjects(context, isAdmin, intTenantId, intParentId, 0, strSessionUserId);
                }

                // save the changes
                await context.SaveChangesAsync();
            }

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForProjects(context, intTenantId, true, (Int32)ModuleIdentifier.PRO, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Set if an entity is public
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">If the user is an admin or not</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intParentId">The entity we are changing</param>
        /// <param name="isPublic">Is the entity public or private 1 (yes) or 0 (no)</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>If it was successful</returns>
        private static async Task<bool> SetIsPublicForProjects(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, Int32 isPublic, string strSessionUserId)
        {
            // get the project
            projects project = await context.Projects.Where(x => x.Id == intParentId && x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // make sure they are allowed, if not an admin
            if (!isAdmin && project.CreatedById != strSessionUserId)
            {
                // A caller who is neither an admin nor the creator leaves the flag unchanged, and
                // the method still returns true.
                return true;
            }

            // change the flag
            project.IsPublic = isPublic == 1;

            // submit the changes to the db
            await context.SaveChangesAsync();

            // The method returns true whether or not the flag was changed.
            return true;
        }

        /// <summary>
        /// Determine if the parent object was public or private, so we can apply the permissions
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intGrandparentId">The id of the grandparent of the object</param>
        /// <param name="intTenantId">The tenant the object belongs to</param>
        /// <returns>True if the object is public, false otherwise</returns>
        private static async Task<bool> GetGrandparentPermissionForProjects(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // get the project
            projects project = await context.Projects.Where(x => x.TenantsId == intTenantId && x.Id == intGrandparentId).FirstOrDefaultAsync();
            // FirstOrDefaultAsync gives null when no project with this id exists in the tenant,
            // and reading IsPublic then throws NullReferenceException.
            return project.IsPublic;
        }
 
        /// <summary>
        /// Load all Rbac records For an Entity
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intTenantId">The id of the user's tenant</param>
        /// <param name="intParentId">The id of the parent entity</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>The list of rbac records that apply to an entity</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForProjects(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            // below for everyone

            // get all modules
            IQueryable<RbacGroups> list1;

            // This gives one row per top-level module of the tenant. DefaultIfEmpty makes it a
            // left join, so a module with no "everyone" grant still appears, with all actions
            // false.
            list1 = from m in context.Modules
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.ProjectsId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where m.TenantsId == intTenantId && m.ParentId == null
                    select new RbacGroups()
                    {
                        // When no grant matched, p is null and EF translates p.Id to NULL instead
                        // of throwing.
                        RbacId = p.Id,
                        GroupId = 0,
                        GroupName = "All Users",
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = true,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };


            // get all non-admin groups
            IQueryable<RbacGroups> list2;

            // Every non-admin, non-deleted group in the tenant is crossed with the chosen module.
            // The left joins add this group's grant (p), any "everyone" grant (lp) and any
            // RbacGroups row (r).
            list2 = from g in context.Groups
                    from r in context.RbacGroups
                        .Where(x => x.ModuleId == intModuleId && x.ObjectId == intParentId && x.TenantId == intTenantId)
                        .DefaultIfEmpty()
                    from m in context.Modules.Where(x => x.Id == intModuleId)
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.ProjectsId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == g.Id.ToString()
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    from lp in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.ProjectsId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where g.TenantId == intTenantId && g.IsAdmin != true && g.IsDeleted != true
                    orderby g.Name, m.Name
                    select new RbacGroups()
                    {
                        // IsPublic is true if an "everyone" grant exists at Read level or higher.
                        // Otherwise it comes from the RbacGroups row, and it is false when there
                        // is none.
                        RbacId = p.Id,
                        GroupId = g.Id,
                        GroupName = g.Name,
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = lp.Permissions == (Int32)PermissionType.Manage || lp.Permissions == (Int32)PermissionType.Write || lp.Permissions == (Int32)PermissionType.Read
                           ? true : r == null ? false : r.IsPublic,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };

            // add the two result sets and return the list
            return list1.Concat(list2).ToList();
        }

        /// <summary>
        /// Retrieve a list of requirements a user is allowed to see
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="strUser">The user's id</param>
        /// <param name="identity">The user's identity</param>
        /// <returns>The requirements the user is allowed to see</returns>
        public static async Task<IQueryable<Requirement>> GetRequirements(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUser);
            // An empty tenant string returns an in-memory empty queryable, and no database query
            // runs.
            if (strTenant.Length == 0)
            {
                // Callers get an IQueryable of their own type, so they can apply the same filters
                // to an empty result.
                return new EnumerableQuery<Requirement>(new List<Requirement>());
            }

            // Convert.ToInt32 throws for a tenant string that is non-numeric or out of range.
            int intTenantId = Convert.ToInt32(strTenant);

            // The query is deferred until the caller enumerates it.
            IQueryable<Requirement> list;

            // check to see if the user is an administer
            if (isAdmin == true)
            {
                // admins can see all requirements
                list = from x in context.Requirements
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                        select x;
            }
            else
            {
                // get the user's groups
                List<string> groups = identity.GetMyGroupIds();

                // granular requirement permissions
                list = (from x in context.Requirements
                        join r in context.RbacGroups on x.Id equals r.ObjectId into rGroup
                        from r in rGroup.DefaultIfEmpty()
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                            && (from p in context.ModulePermissions
                                where p.GroupsId != null
                                && p.ProjectsId == null
                                && p.RequirementsId == x.Id
                                && p.RiskId == null
                                && p.SecurityPoliciesLapsesId == null
                                && p.SupplyChainId == null
                                && p.ProvenanceVertexesId == null
                                && p.ProvenanceEdgesId == null
                                && p.MitigationId == null
                                && p.SecurityRequirementsId == null
                                && p.TenantsId == intTenantId
                                && p.ClassesId == null
                                && p.FrameworksId == null
                                && p.ProvisionsId == null
                                && p.PlansId == null
                                && p.SiteId == null
                                where groups.Contains(p.GroupsId)
                                select p.GroupsId).Count() > 0
                        select x).Distinct();
            }

            // all processing is done
            return list;
        }

        /// <summary>
        /// Determine if a user has authority to update a requirement
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intParentId">The requirement record we are checking</param>
        /// <param name="strUserName">The user's name</param>
        /// <param name="identity">The identity of the requesting user</param>
        /// <returns>True if they are authorised, false if not</returns>
        public static async Task<bool> CanUpdateRequirements(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUserName);

            // If they are a global administrator, return true
            if (isAdmin == true)
            {
                // An administrator returns here, before any permission row is read.
                return true;
            }

            // get the user's groups
            List<string> groups = identity.GetMyGroupIds();

            // get the requirement
            RbacObject obj = await context.RbacObjects.Where(
                x => x.TenantsId == Convert.ToInt32(strTenant)
                && x.ModulesId == (Int32)ModuleIdentifier.RSK
                && x.ObjectId == intParentId
            ).FirstOrDefaultAsync();

            // get the list of live users and live groups
            List<string> aspUsers = await context.LiveUsers(null);
            // Both lists are loaded into memory so that Contains is sent to the database as an IN
            // list.
            List<int> liveGroups = await context.LiveGroups(null);

            // try individual users
            IQueryable<int?> userPermissions = from p in context.ModulePermissions
                                               where p.UsersId == strUserName
                                               && p.TenantsId == Convert.ToInt32(strTenant)
                                               && p.RequirementsId == intParentId
                                               && aspUsers.Contains(p.UsersId)
                                               && p.GroupsId == strUserName
                                               && p.Permissions.Value >= (Int32)PermissionType.Write
                                               select p.RequirementsId;

            // A user grant needs this user, the requirement, a live user, a GroupsId equal to the
            // user's id, and a permission value of at least Write.
            if (userPermissions.Count() > 0)
                return true;

            // try groups
            IQueryable<string?> groupPermissions = from p in context.ModulePermissions
                                                where p.TenantsId == Convert.ToInt32(strTenant)
                                                && p.RequirementsId == intParentId
                                                && groups.Contains(p.GroupsId) 
                                                && liveGroups.Select(g => g.ToString()).Contains(p.GroupsId)
                                                && p.Permissions.Value >= (Int32)PermissionType.Write
                                                select p.GroupsId;

            // A group grant counts only if its GroupsId is both one of the caller's groups and a
            // live group.
            if (groupPermissions.Count() > 0)
                return true;

            // Otherwise, return false
            return false;
        }

        /// <summary>
        /// Create a record for a user, group or everyone permission for Entities
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="isAdmin">Is the user an administrator</param>
        /// <param name="intModuleId">The module (IE Assessments)</param>
        /// <param name="intParentId">Is the owner object (IE Assessment id)</param>
        /// <param name="intGroupId">The group id to insert</param>
        /// <param name="intPermissionType">The permission to insert</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated list of rbac groups for an entity</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForRequirements(ATLASDbContext context, int intTenantId, bool isAdmin,
         int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // add the record
            ModulePermissions permRecord = new();
            
            // Module identifier
            permRecord.ModulesId = intModuleId;
            
            // Entity identifier
            permRecord.RequirementsId = intParentId;
            
            // tenant
            permRecord.TenantsId = intTenantId;
            
            // user id
            permRecord.UsersId = strSessionUserId;
            // For user permissions
            if (intGroupId == -1)
            {
                // An intGroupId of -1 stores the session user id in GroupsId, which makes it a
                // grant for that user.
                permRecord.GroupsId = strSessionUserId;
            }
            // For group permissions
            else if (intGroupId > 0)
            {
                // A positive group id is stored as text, so group 12 becomes "12".
                permRecord.GroupsId = intGroupId.ToString();
            }
            // For public permissions
            else
            {
                // An intGroupId of 0, or any value below -1, stores the literal "everyone".
                permRecord.GroupsId = "everyone";
            }

            // RBAC value (Read, Write or Delete)
            permRecord.Permissions = intPermissionType;

            // create an audit record
            AuditLogRequirementsModulePermissions auditRecord = new()
            {
                Id = permRecord.Id,
                RequirementsId = permRecord.RequirementsId,
                UsersId = permRecord.UsersId,
                GroupsId = permRecord.GroupsId,
                ModulesId = permRecord.ModulesId,
                Permissions = permRecord.Permissions,
                TenantsId = permRecord.TenantsId
            };

            // Both rows are only staged here, and the SaveChangesAsync below writes them together.
            await context.RequirementsModulePermissions.AddAsync(permRecord);
            await context.RequirementsAuditLogRequirementsModulePermissions.AddAsync(auditRecord);

            // For private permissions, set the flag
            // For public permissions, set the flag
            if (intGroupId >= -1)
            {
                // SetIsPublicForRequirements marks the requirement public only when the value
                // passed is exactly 1.
                await RbacHelper.SetIsPublicForRequirements(context, isAdmin, intTenantId, intParentId, intGroupId == 0 ? 1 : 0, strSessionUserId);
            }

            // submit the changes to the db
            await context.SaveChangesAsync();

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForRequirements(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Delete a single rbac record for a user, group or everyone permission
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">Is the logged in user an admin</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intRbacId">The rbac record to delete</param>
        /// <param name="intParentId">The entity the rbac is for the apply rules for a public priviliage</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated rbac records for an entity</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForRequirements(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // get the rbac record
            ModulePermissions? permRecord = await context.ModulePermissions.Where(x => x.Id == intRbacId
                && x.TenantsId == intTenantId
                && x.RequirementsId == intParentId).FirstOrDefaultAsync();

            // make sure it exists
            if (permRecord != null)
            {
                // Remove the permission
                context.Remove(permRecord);

                // add the audit log record
                AuditLogRequirementsModulePermissions auditRecord = new()
                {
                    Id = permRecord.Id,
                    RequirementsId = permRecord.RequirementsId,
                    UsersId = permRecord.UsersId,
                    GroupsId = permRecord.GroupsId,
                    ModulesId = permRecord.ModulesId,
                    Permissions = permRecord.Permissions,
                    TenantsId = permRecord.TenantsId,
                    Deleted = true
                };

                // The audit row, marked Deleted, is staged alongside the Remove.
                context.RequirementsAuditLogRequirementsModulePermissions.Add(auditRecord);

                // save the changes
                await context.SaveChangesAsync();

                // For public permissions, clear the flag
                if (permRecord.GroupsId == "everyone")
                {
                    // Removing an "everyone" grant passes 0, which marks the requirement private
                    // when the caller is allowed to change it.
                    await RbacHelper.SetIsPublicForRequirements(context, isAdmin, intTenantId, intParentId, 0, strSessionUserId);
                }

                // save the changes
                await context.SaveChangesAsync();
            }

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForRequirements(context, intTenantId, true, permRecord?.ModulesId ?? (Int32)ModuleIdentifier.RSK, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Set if an entity is public
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">If the user is an admin or not</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intParentId">The entity we are changing</param>
        /// <param name="isPublic">Is the entity public or private 1 (yes) or 0 (no)</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>If it was successful</returns>
        private static async Task<bool> SetIsPublicForRequirements(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, Int32 isPublic, string strSessionUserId)
        {
            // get the requirement
            Requirement requirement = await context.Requirements.Where(x => x.Id == intParentId && x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // make sure they are allowed, if not an admin
            if (!isAdmin && requirement.CreatedById != strSessionUserId)
            {
                // A caller who is neither an admin nor the creator leaves the flag unchanged, and
                // the method still returns true.
                return true;
            }

            // change the flag
            requirement.IsPublic = isPublic == 1;

            // submit the changes to the db
            await context.SaveChangesAsync();

            // The method returns true whether or not the flag was changed.
            return true;
        }

        /// <summary>
        /// Determine if the parent object was public or private, so we can apply the permissions
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intGrandparentId">The id of the grandparent of the object</param>
        /// <param name="intTenantId">The tenant the object belongs to</param>
        /// <returns>True if the object is public, false otherwise</returns>
        private static async Task<bool> GetGrandparentPermissionForRequirements(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // get the requirement
            Requirement requirement = await context.Requirements.Where(x => x.TenantsId == intTenantId && x.Id == intGrandparentId).FirstOrDefaultAsync();
            // With no matching requirement in the tenant, this throws NullReferenceException.
            return requirement.IsPublic;
        }
 
        /// <summary>
        /// Load all Rbac records For an Entity
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intTenantId">The id of the user's tenant</param>
        /// <param name="intParentId">The id of the parent entity</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>The list of rbac records that apply to an entity</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForRequirements(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            // below for everyone

            // get all modules
            IQueryable<RbacGroups> list1;

            // This gives one row per top-level module of the tenant. The left join keeps modules
            // that have no "everyone" grant, with every action false.
            list1 = from m in context.Modules
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.RequirementsId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where m.TenantsId == intTenantId && m.ParentId == null
                    select new RbacGroups()
                    {
                        // When no grant matched, p is null and the projection yields NULL rather
                        // than throwing.
                        RbacId = p.Id,
                        GroupId = 0,
                        GroupName = "All Users",
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = true,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };


            // get all non-admin groups
            IQueryable<RbacGroups> list2;

            // Every live non-admin group is crossed with the chosen module, and left joins add
            // this group's grant, the "everyone" grant and the RbacGroups row.
            list2 = from g in context.Groups
                    from r in context.RbacGroups
                        .Where(x => x.ModuleId == intModuleId && x.ObjectId == intParentId && x.TenantId == intTenantId)
                        .DefaultIfEmpty()
                    from m in context.Modules.Where(x => x.Id == intModuleId)
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.RequirementsId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == g.Id.ToString()
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    from lp in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.RequirementsId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where g.TenantId == intTenantId && g.IsAdmin != true && g.IsDeleted != true
                    orderby g.Name, m.Name
                    select new RbacGroups()
                    {
                        // An "everyone" grant at Read level or higher forces IsPublic to true.
                        // Otherwise it comes from the RbacGroups row, and it is false when that
                        // row is missing.
                        RbacId = p.Id,
                        GroupId = g.Id,
                        GroupName = g.Name,
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = lp.Permissions == (Int32)PermissionType.Manage || lp.Permissions == (Int32)PermissionType.Write || lp.Permissions == (Int32)PermissionType.Read
                           ? true : r == null ? false : r.IsPublic,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };

            // add the two result sets and return the list
            return list1.Concat(list2).ToList();
        }

        /// <summary>
        /// Retrieve a list of risks a user is allowed to see
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="strUser">The user's id</param>
        /// <param name="identity">The user's identity</param>
        /// <returns>The risks the user is allowed to see</returns>
        public static async Task<IQueryable<risks>> GetRisks(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUser);
            // An empty tenant string returns an in-memory empty queryable without touching the
            // database.
            if (strTenant.Length == 0)
            {
                // An empty list wrapped as a queryable keeps the return type composable for
                // callers.
                return new EnumerableQuery<risks>(new List<risks>());
            }

            // Convert.ToInt32 throws for a tenant string that is non-numeric or out of range.
            int intTenantId = Convert.ToInt32(strTenant);

            // The query is deferred until the caller enumerates it.
            IQueryable<risks> list;

            // check to see if the user is an administer
            if (isAdmin == true)
            {
                // admins can see all risks
                list = from x in context.Risks
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                        select x;
            }
            else
            {
                // get the user's groups
                List<string> groups = identity.GetMyGroupIds();

                // granular risk permissions
                list = (from x in context.Risks
                        join r in context.RbacGroups on x.Id equals r.ObjectId into rGroup
                        from r in rGroup.DefaultIfEmpty()
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                            && (from p in context.ModulePermissions
                                where p.GroupsId != null
                                && p.ProjectsId == null
                                && p.RequirementsId == null
                                && p.RiskId == x.Id
                                && p.SecurityPoliciesLapsesId == null
                                && p.SupplyChainId == null
                                && p.ProvenanceVertexesId == null
                                && p.ProvenanceEdgesId == null
                                && p.MitigationId == null
                                && p.SecurityRequirementsId == null
                                && p.TenantsId == intTenantId
                                && p.ClassesId == null
                                && p.FrameworksId == null
                                && p.ProvisionsId == null
                                && p.PlansId == null
                                && p.SiteId == null
                                where groups.Contains(p.GroupsId)
                                select p.GroupsId).Count() > 0
                        select x).Distinct();
            }

            // all processing is done
            return list;
        }

        /// <summary>
        /// Determine if a user has authority to update a risk
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intParentId">The risk record we are checking</param>
        /// <param name="strUserName">The user's name</param>
        /// <param name="identity">The identity of the requesting user</param>
        /// <returns>True if they are authorised, false if not</returns>
        public static async Task<bool> CanUpdateRisks(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUserName);

            // If they are a global administrator, return true
            if (isAdmin == true)
            {
                // An administrator returns here, before any permission row is read.
                return true;
            }

            // get the user's groups
            List<string> groups = identity.GetMyGroupIds();

            // get the risk
            RbacObject obj = await context.RbacObjects.Where(
                x => x.TenantsId == Convert.ToInt32(strTenant)
                && x.ModulesId == (Int32)ModuleIdentifier.RSK
                && x.ObjectId == intParentId
            ).FirstOrDefaultAsync();

            // get the list of live users and live groups
            List<string> aspUsers = await context.LiveUsers(null);
            // Both lists are loaded into memory so that Contains becomes an IN list in SQL.
            List<int> liveGroups = await context.LiveGroups(null);

            // try individual users
            IQueryable<int?> userPermissions = from p in context.ModulePermissions
                                               where p.UsersId == strUserName
                                               && p.TenantsId == Convert.ToInt32(strTenant)
                                               && p.RiskId == intParentId
                                               && aspUsers.Contains(p.UsersId)
                                               && p.GroupsId == strUserName
                                               && p.Permissions.Value >= (Int32)PermissionType.Write
                                               select p.RiskId;

            // A user grant needs this user, the risk, a live user, a GroupsId equal to the user's
            // id, and a permission value of at least Write.
            if (userPermissions.Count() > 0)
                return true;

            // try groups
            IQueryable<string?> groupPermissions = from p in context.ModulePermissions
                                                where p.TenantsId == Convert.ToInt32(strTenant)
                                                && p.RiskId == intParentId
                                                && groups.Contains(p.GroupsId) 
                                                && liveGroups.Select(g => g.ToString()).Contains(p.GroupsId)
                                                && p.Permissions.Value >= (Int32)PermissionType.Write
                                                select p.GroupsId;

            // A group grant counts only if its GroupsId is both one of the caller's groups and a
            // live group.
            if (groupPermissions.Count() > 0)
                return true;

            // Otherwise, return false
            return false;
        }

        /// <summary>
        /// Create a record for a user, group or everyone permission for Entities
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="isAdmin">Is the user an administrator</param>
        /// <param name="intModuleId">The module (IE Assessments)</param>
        /// <param name="intParentId">Is the owner object (IE Assessment id)</param>
        /// <param name="intGroupId">The group id to insert</param>
        /// <param name="intPermissionType">The permission to insert</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated list of rbac groups for an entity</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForRisks(ATLASDbContext context, int intTenantId, bool isAdmin,
         int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // add the record
            ModulePermissions permRecord = new();
            
            // Module identifier
            permRecord.ModulesId = intModuleId;
            
            // Entity identifier
            permRecord.RiskId = intParentId;
            
            // tenant
            permRecord.TenantsId = intTenantId;
            
            // user id
            permRecord.UsersId = strSessionUserId;
            // For user permissions
            if (intGroupId == -1)
            {
                // An intGroupId of -1 stores the session user id in GroupsId, which makes it a
                // grant for that user.
                permRecord.GroupsId = strSessionUserId;
            }
            // For group permissions
            else if (intGroupId > 0)
            {
                // A positive group id is stored as text, so group 3 becomes "3".
                permRecord.GroupsId = intGroupId.ToString();
            }
            // For public permissions
            else
            {
                // An intGroupId of 0, or any value below -1, stores the literal "everyone".
                permRecord.GroupsId = "everyone";
            }

            // RBAC value (Read, Write or Delete)
            permRecord.Permissions = intPermissionType;

            // create an audit record
            AuditLogRiskModulePermissions auditRecord = new()
            {
                Id = permRecord.Id,
                RiskId = permRecord.RiskId,
                UsersId = permRecord.UsersId,
                GroupsId = permRecord.GroupsId,
                ModulesId = permRecord.ModulesId,
                Permissions = permRecord.Permissions,
                TenantsId = permRecord.TenantsId
            };

            // Both rows are only staged here, and the SaveChangesAsync below writes them together.
            await context.RiskModulePermissions.AddAsync(permRecord);
            await context.RiskAuditLogRiskModulePermissions.AddAsync(auditRecord);

            // For private permissions, set the flag
            // For public permissions, set the flag
            if (intGroupId >= -1)
            {
                // SetIsPublicForRisks marks the risk public only when the value passed is exactly
                // 1.
                await RbacHelper.SetIsPublicForRisks(context, isAdmin, intTenantId, intParentId, intGroupId == 0 ? 1 : 0, strSessionUserId);
            }

            // submit the changes to the db
            await context.SaveChangesAsync();

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForRisks(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Delete a single rbac record for a user, group or everyone permission
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">Is the logged in user an admin</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intRbacId">The rbac record to delete</param>
        /// <param name="intParentId">The entity the rbac is for the apply rules for a public priviliage</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated rbac records for an entity</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForRisks(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // get the rbac record
            ModulePermissions? permRecord = await context.ModulePermissions.Where(x => x.Id == intRbacId
                && x.TenantsId == intTenantId
                && x.RiskId == intParentId).FirstOrDefaultAsync();

            // make sure it exists
            if (permRecord != null)
            {
                // Remove the permission
                context.Remove(permRecord);

                // add the audit log record
                AuditLogRiskModulePermissions auditRecord = new()
                {
                    Id = permRecord.Id,
                    RiskId = permRecord.RiskId,
                    UsersId = permRecord.UsersId,
                    GroupsId = permRecord.GroupsId,
                    ModulesId = permRecord.ModulesId,
                    Permissions = permRecord.Permissions,
                    TenantsId = permRecord.TenantsId,
                    Deleted = true
                };

                // The audit row, marked Deleted, is staged alongside the Remove.
                context.RiskAuditLogRiskModulePermissions.Add(auditRecord);

                // save the changes
                await context.SaveChangesAsync();

                // For public permissions, clear the flag
                if (permRecord.GroupsId == "everyone")
                {
                    // Removing an "everyone" grant passes 0, which marks the risk private when
                    // the caller is allowed to change it.
                    await RbacHelper.SetIsPublicForRisks(context, isAdmin, intTenantId, intParentId, 0, strSessionUserId);
                }

                // save the changes
                await context.SaveChangesAsync();
            }

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForRisks(context, intTenantId, true, (Int32)ModuleIdentifier.RSK, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Set if an entity is public
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">If the user is an admin or not</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intParentId">The entity we are changing</param>
        /// <param name="isPublic">Is the entity public or private 1 (yes) or 0 (no)</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>If it was successful</returns>
        private static async Task<bool> SetIsPublicForRisks(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, Int32 isPublic, string strSessionUserId)
        {
            // get the risk
            risks risk = await context.Risks.Where(x => x.Id == intParentId && x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // make sure they are allowed, if not an admin
            if (!isAdmin && risk.CreatedById != strSessionUserId)
            {
                // A caller who is neither an admin nor the creator leaves the flag unchanged, and
                // the method still returns true.
                return true;
            }

            // change the flag
            risk.IsPublic = isPublic == 1;

            // submit the changes to the db
            await context.SaveChangesAsync();

            // The method returns true whether or not the flag was changed.
            return true;
        }

        /// <summary>
        /// Determine if the parent object was public or private, so we can apply the permissions
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intGrandparentId">The id of the grandparent of the object</param>
        /// <param name="intTenantId">The tenant the object belongs to</param>
        /// <returns>True if the object is public, false otherwise</returns>
        private static async Task<bool> GetGrandparentPermissionForRisks(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // get the risk
            risks risk = await context.Risks.Where(x => x.TenantsId == intTenantId && x.Id == intGrandparentId).FirstOrDefaultAsync();
            // With no matching risk in the tenant, this throws NullReferenceException.
            return risk.IsPublic;
        }
 
        /// <summary>
        /// Load all Rbac records For an Entity
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intTenantId">The id of the user's tenant</param>
        /// <param name="intParentId">The id of the parent entity</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>The list of rbac records that apply to an entity</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForRisks(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            // below for everyone

            // get all modules
            IQueryable<RbacGroups> list1;

            // This gives one row per top-level module of the tenant, with a left join to the
            // "everyone" grant for this risk.
            list1 = from m in context.Modules
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.RiskId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where m.TenantsId == intTenantId && m.ParentId == null
                    select new RbacGroups()
                    {
                        // When no grant matched, p is null and the projection yields NULL.
                        RbacId = p.Id,
                        GroupId = 0,
                        GroupName = "All Users",
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = true,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };


            // get all non-admin groups
            IQueryable<RbacGroups> list2;

            // Every live non-admin group is crossed with the chosen module, and left joins add the
            // group grant, the "everyone" grant and the RbacGroups row.
            list2 = from g in context.Groups
                    from r in context.RbacGroups
                        .Where(x => x.ModuleId == intModuleId && x.ObjectId == intParentId && x.TenantId == intTenantId)
                        .DefaultIfEmpty()
                    from m in context.Modules.Where(x => x.Id == intModuleId)
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.RiskId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == g.Id.ToString()
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    from lp in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.RiskId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where g.TenantId == intTenantId && g.IsAdmin != true && g.IsDeleted != true
                    orderby g.Name, m.Name
                    select new RbacGroups()
                    {
                        // An "everyone" grant at Read level or higher forces IsPublic to true.
                        // Otherwise it comes from the RbacGroups row, and it is false when that
                        // row is missing.
                        RbacId = p.Id,
                        GroupId = g.Id,
                        GroupName = g.Name,
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = lp.Permissions == (Int32)PermissionType.Manage || lp.Permissions == (Int32)PermissionType.Write || lp.Permissions == (Int32)PermissionType.Read
                           ? true : r == null ? false : r.IsPublic,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };

            // add the two result sets and return the list
            return list1.Concat(list2).ToList();
        }

        /// <summary>
        /// Retrieve a list of security profiles a user is allowed to see
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="strUser">The user's id</param>
        /// <param name="identity">The user's identity</param>
        /// <returns>The security profiles the user is allowed to see</returns>
        public static async Task<IQueryable<profiles>> GetSecurityProfiles(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUser);
            // An empty tenant string returns an in-memory empty queryable without touching the
            // database.
            if (strTenant.Length == 0)
            {
                // An empty list wrapped as a queryable keeps the return type composable for
                // callers.
                return new EnumerableQuery<profiles>(new List<profiles>());
            }

            // Convert.ToInt32 throws for a tenant string that is non-numeric or out of range.
            int intTenantId = Convert.ToInt32(strTenant);

            // Security profile grants are matched on SiteId, and every other object id must be
            // null.
            IQueryable<profiles> list;

            // check to see if the user is an administer
            if (isAdmin == true)
            {
                // admins can see all security profiles
                list = from x in context.Profiles
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                        select x;
            }
            else
            {
                // get the user's groups
                List<string> groups = identity.GetMyGroupIds();

                // granular security profile permissions
                list = (from x in context.Profiles
                        join r in context.RbacGroups on x.Id equals r.ObjectId into rGroup
                        from r in rGroup.DefaultIfEmpty()
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                            && (from p in context.ModulePermissions
                                where p.GroupsId != null
                                && p.ProjectsId == null
                                && p.RequirementsId == null
                                && p.RiskId == null
                                && p.SecurityPoliciesLapsesId == null
                                && p.SupplyChainId == null
                                && p.ProvenanceVertexesId == null
                                && p.ProvenanceEdgesId == null
                                && p.MitigationId == null
                                && p.SecurityRequirementsId == null
                                && p.TenantsId == intTenantId
                                && p.ClassesId == null
                                && p.FrameworksId == null
                                && p.ProvisionsId == null
                                && p.PlansId == null
                                && p.SiteId == x.Id
                                where groups.Contains(p.GroupsId)
                                select p.GroupsId).Count() > 0
                        select x).Distinct();
            }

            // all processing is done
            return list;
        }

        /// <summary>
        /// Determine if a user has authority to update a security profile
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intParentId">The security profile record we are checking</param>
        /// <param name="strUserName">The user's name</param>
        /// <param name="identity">The identity of the requesting user</param>
        /// <returns>True if they are authorised, false if not</returns>
        public static async Task<bool> CanUpdateSecurityProfiles(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUserName);

            // If they are a global administrator, return true
            if (isAdmin == true)
            {
                // An administrator returns here, before any permission row is read.
                return true;
            }

            // get the user's groups
            List<string> groups = identity.GetMyGroupIds();

            // get the security profile
            RbacObject obj = await context.RbacObjects.Where(
                x => x.TenantsId == Convert.ToInt32(strTenant)
                && x.ModulesId == (Int32)ModuleIdentifier.RSK
                && x.ObjectId == intParentId
            ).FirstOrDefaultAsync();

            // get the list of live users and live groups
            List<string> aspUsers = await context.LiveUsers(null);
            // Both lists are loaded into memory so that Contains becomes an IN list in SQL.
            List<int> liveGroups = await context.LiveGroups(null);

            // try individual users
            IQueryable<int?> userPermissions = from p in context.ModulePermissions
                                               where p.UsersId == strUserName
                                               && p.TenantsId == Convert.ToInt32(strTenant)
                                               && p.SiteId == intParentId
                                               && aspUsers.Contains(p.UsersId)
                                               && p.GroupsId == strUserName
                                               && p.Permissions.Value >= (Int32)PermissionType.Write
                                               select p.SiteId;

            // A user grant is matched on SiteId and needs a live user, the user's id in
            // GroupsId, and a permission value of at least Write.
            if (userPermissions.Count() > 0)
                return true;

            // try groups
            IQueryable<string?> groupPermissions = from p in context.ModulePermissions
                                                where p.TenantsId == Convert.ToInt32(strTenant)
                                                && p.SiteId == intParentId
                                                && groups.Contains(p.GroupsId) 
                                                && liveGroups.Select(g => g.ToString()).Contains(p.GroupsId)
                                                && p.Permissions.Value >= (Int32)PermissionType.Write
                                                select p.GroupsId;

            // A group grant counts only if its GroupsId is both one of the caller's groups and a
            // live group.
            if (groupPermissions.Count() > 0)
                return true;

            // Otherwise, return false
            return false;
        }

        /// <summary>
        /// Create a record for a user, group or everyone permission for Entities
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="isAdmin">Is the user an administrator</param>
        /// <param name="intModuleId">The module (IE Assessments)</param>
        /// <param name="intParentId">Is the owner object (IE Assessment id)</param>
        /// <param name="intGroupId">The group id to insert</param>
        /// <param name="intPermissionType">The permission to insert</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated list of rbac groups for an entity</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForSecurityProfiles(ATLASDbContext context, int intTenantId, bool isAdmin,
         int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // add the record
            ModulePermissions permRecord = new();
            
            // Module identifier
            permRecord.ModulesId = intModuleId;
            
            // Entity identifier
            permRecord.SiteId = intParentId;
            
            // tenant
            permRecord.TenantsId = intTenantId;
            
            // user id
            permRecord.UsersId = strSessionUserId;
            // For user permissions
            if (intGroupId == -1)
            {
                // An intGroupId of -1 stores the session user id in GroupsId, which makes it a
                // grant for that user.
                permRecord.GroupsId = strSessionUserId;
            }
            // For group permissions
            else if (intGroupId > 0)
            {
                // A positive group id is stored as text in GroupsId.
                permRecord.GroupsId = intGroupId.ToString();
            }
            // For public permissions
            else
            {
                // An intGroupId of 0, or any value below -1, stores the literal "everyone".
                permRecord.GroupsId = "everyone";
            }

            // RBAC value (Read, Write or Delete)
            permRecord.Permissions = intPermissionType;

            // create an audit record
            AuditLogSecurityProfilesModulePermissions auditRecord = new()
            {
                Id = permRecord.Id,
                SiteId = permRecord.SiteId,
                UsersId = permRecord.UsersId,
                GroupsId = permRecord.GroupsId,
                ModulesId = permRecord.ModulesId,
                Permissions = permRecord.Permissions,
                TenantsId = permRecord.TenantsId
            };

            // Both rows are only staged here, and the SaveChangesAsync below writes them together.
            await context.SecurityProfilesModulePermissions.AddAsync(permRecord);
            await context.SecurityProfilesAuditLogSecurityProfilesModulePermissions.AddAsync(auditRecord);

            // For private permissions, set the flag
            // For public permissions, set the flag
            if (intGroupId >= -1)
            {
                // SetIsPublicForSecurityProfiles marks the profile public only when the value
                // passed is exactly 1.
                await RbacHelper.SetIsPublicForSecurityProfiles(context, isAdmin, intTenantId, intParentId, intGroupId == 0 ? 1 : 0, strSessionUserId);
            }

            // submit the changes to the db
            await context.SaveChangesAsync();

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForSecurityProfiles(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Delete a single rbac record for a user, group or everyone permission
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">Is the logged in user an admin</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intRbacId">The rbac record to delete</param>
        /// <param name="intParentId">The entity the rbac is for the apply rules for a public priviliage</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated rbac records for an entity</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForSecurityProfiles(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // get the rbac record
            ModulePermissions? permRecord = await context.ModulePermissions.Where(x => x.Id == intRbacId
                && x.TenantsId == intTenantId
                && x.SiteId == intParentId).FirstOrDefaultAsync();

            // make sure it exists
            if (permRecord != null)
            {
                // Remove the permission
                context.Remove(permRecord);

                // add the audit log record
                AuditLogSecurityProfilesModulePermissions auditRecord = new()
                {
                    Id = permRecord.Id,
                    SiteId = permRecord.SiteId,
                    UsersId = permRecord.UsersId,
                    GroupsId = permRecord.GroupsId,
                    ModulesId = permRecord.ModulesId,
                    Permissions = permRecord.Permissions,
                    TenantsId = permRecord.TenantsId,
                    Deleted = true
                };

                // The audit row, marked Deleted, is staged alongside the Remove.
                context.SecurityProfilesAuditLogSecurityProfilesModulePermissions.Add(auditRecord);

                // save the changes
                await context.SaveChangesAsync();

                // For public permissions, clear the flag
                if (permRecord.GroupsId == "everyone")
                {
                    // Removing an "everyone" grant passes 0, which marks the profile private
                    // when the caller is allowed to change it.
                    await RbacHelper.SetIsPublicForSecurityProfiles(context, isAdmin, intTenantId, intParentId, 0, strSessionUserId);
                }

                // save the changes
                await context.SaveChangesAsync();
            }

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForSecurityProfiles(context, intTenantId, true, permRecord?.ModulesId ?? (Int32)ModuleIdentifier.RSK, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Set if an entity is public
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">If the user is an admin or not</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intParentId">The entity we are changing</param>
        /// <param name="isPublic">Is the entity public or private 1 (yes) or 0 (no)</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>If it was successful</returns>
        private static async Task<bool> SetIsPublicForSecurityProfiles(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, Int32 isPublic, string strSessionUserId)
        {
            // get the security profile
            profiles profile = await context.Profiles.Where(x => x.Id == intParentId && x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // make sure they are allowed, if not an admin
            if (!isAdmin && profile.CreatedById != strSessionUserId)
            {
                // A caller who is neither an admin nor the creator leaves the flag unchanged, and
                // the method still returns true.
                return true;
            }

            // change the flag
            profile.IsPublic = isPublic == 1;

            // submit the changes to the db
            await context.SaveChangesAsync();

            // The method returns true whether or not the flag was changed.
            return true;
        }

        /// <summary>
        /// Determine if the parent object was public or private, so we can apply the permissions
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intGrandparentId">The id of the grandparent of the object</param>
        /// <param name="intTenantId">The tenant the object belongs to</param>
        /// <returns>True if the object is public, false otherwise</returns>
        private static async Task<bool> GetGrandparentPermissionForSecurityProfiles(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // get the security profile
            profiles requirement = await context.Profiles.Where(x => x.TenantsId == intTenantId && x.Id == intGrandparentId).FirstOrDefaultAsync();
            // With no matching profile in the tenant, this throws NullReferenceException.
            return requirement.IsPublic;
        }
 
        /// <summary>
        /// Load all Rbac records For an Entity
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intTenantId">The id of the user's tenant</param>
        /// <param name="intParentId">The id of the parent entity</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>The list of rbac records that apply to an entity</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForSecurityProfiles(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            // below for everyone

            // get all modules
            IQueryable<RbacGroups> list1;

            // This gives one row per top-level module, with a left join to the "everyone" grant
            // matched on SiteId.
            list1 = from m in context.Modules
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.SiteId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where m.TenantsId == intTenantId && m.ParentId == null
                    select new RbacGroups()
                    {
                        // When no grant matched, p is null and the projection yields NULL.
                        RbacId = p.Id,
                        GroupId = 0,
                        GroupName = "All Users",
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = true,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };


            // get all non-admin groups
            IQueryable<RbacGroups> list2;

            // Every live non-admin group is crossed with the chosen module, and left joins add the
            // group grant, the "everyone" grant and the RbacGroups row.
            list2 = from g in context.Groups
                    from r in context.RbacGroups
                        .Where(x => x.ModuleId == intModuleId && x.ObjectId == intParentId && x.TenantId == intTenantId)
                        .DefaultIfEmpty()
                    from m in context.Modules.Where(x => x.Id == intModuleId)
                    from p in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.SiteId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == g.Id.ToString()
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    from lp in context.ModulePermissions.Where(x => x.ModulesId == m.Id
                        && x.SiteId == intParentId
                        && x.UsersId == strSessionUserId
                        && x.GroupsId == "everyone"
                        && x.TenantsId == intTenantId)
                        .DefaultIfEmpty()
                    where g.TenantId == intTenantId && g.IsAdmin != true && g.IsDeleted != true
                    orderby g.Name, m.Name
                    select new RbacGroups()
                    {
                        // An "everyone" grant at Read level or higher forces IsPublic to true.
                        // Otherwise it comes from the RbacGroups row, and it is false when that
                        // row is missing.
                        RbacId = p.Id,
                        GroupId = g.Id,
                        GroupName = g.Name,
                        ModuleName = m.Name,
                        ModuleId = m.Id,
                        ParentModuleName = "",
                        ParentId = m.ParentId,
                        IsPublic = lp.Permissions == (Int32)PermissionType.Manage || lp.Permissions == (Int32)PermissionType.Write || lp.Permissions == (Int32)PermissionType.Read
                           ? true : r == null ? false : r.IsPublic,
                        ActionRead = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write || p.Permissions == (Int32)PermissionType.Read,
                        ActionWrite = p.Permissions == (Int32)PermissionType.Manage || p.Permissions == (Int32)PermissionType.Write,
                        ActionDelete = p.Permissions == (Int32)PermissionType.Manage
                    };

            // add the two result sets and return the list
            return list1.Concat(list2).ToList();
        }

        /// <summary>
        /// Retrieve a list of supply chain records a user is allowed to see
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="strUser">The user's id</param>
        /// <param name="identity">The user's identity</param>
        /// <returns>The supply chain records the user is allowed to see</returns>
        public static async Task<IQueryable<SupplyChain>> GetSupplyChain(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();
            
            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUser);
            // An empty tenant string returns an in-memory empty queryable without touching the
            // database.
            if (strTenant.Length == 0)
            {
                // An empty list wrapped as a queryable keeps the return type composable for
                // callers.
                return new EnumerableQuery<SupplyChain>(new List<SupplyChain>());
            }

            // Convert.ToInt32 throws for a tenant string that is non-numeric or out of range.
            int intTenantId = Convert.ToInt32(strTenant);

            // Supply chain grants are matched on SupplyChainId, and every other object id must be
            // null.
            IQueryable<SupplyChain> list;

            // check to see if the user is an administer
            if (isAdmin == true)
            {
                // admins can see all supply chain records
                list = from x in context.SupplyChain
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                        select x;
            }
            else
            {
                // get the user's groups
                List<string> groups = identity.GetMyGroupIds();

                // granular supply chain permissions
                list = (from x in context.SupplyChain
                        join r in context.RbacGroups on x.Id equals r.ObjectId into rGroup
                        from r in rGroup.DefaultIfEmpty()
                        where
                            x.ParentId == null
                            && x.TenantsId == intTenantId
                            && (from p in context.ModulePermissions
                                where p.GroupsId != null
                                && p.ProjectsId == null
                                && p.RequirementsId == null
                                && p.RiskId == null
                                && p.SecurityPoliciesLapsesId == null
                                && p.SupplyChainId == x.Id
                                && p.ProvenanceVertexesId == null
                                && p.ProvenanceEdgesId == null
                                && p.MitigationId == null
                                && p.SecurityRequirementsId == null
                                && p.TenantsId == intTenantId
                                && p.ClassesId == null
                                && p.FrameworksId == null
                                && p.ProvisionsId == null
                                && p.PlansId == null
                                && p.SiteId == null
                                where groups.Contains(p.GroupsId)
                                select p.GroupsId).Count() > 0
                        select x).Distinct();
            }

            // all processing is done
            return list;
        }

        /// <summary>
        /// Determine if a user has authority to update a supply chain record
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="intParentId">The supply chain record we are checking</param>
        /// <param name="strUserName">The user's name</param>
        /// <param name="identity">The identity of the requesting user</param>
        /// <returns>True if they are authorised, false if not</returns>
        public static async Task<bool> CanUpdateSupplyChain(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity? identity)
        {
            // get all variables we need
            bool isAdmin = identity.IsAdmin();

            // get tenant
            string strTenant = await userSvc.GetTenantAsync(strUserName);

            // If they are a global administrator, return true
            if (isAdmin == true)
            {
                // An administrator returns here, before any permission row is read.
                return true;
            }

            // get the user's groups
            List<string> groups = identity.GetMyGroupIds();

            // get the supply chain record
            RbacObject obj = await context.RbacObjects.Where(
                x => x.TenantsId == Convert.ToInt32(strTenant)
                && x.ModulesId == (Int32)ModuleIdentifier.RSK
                && x.ObjectId == intParentId
            ).FirstOrDefaultAsync();

            // get the list of live users and live groups
            List<string> aspUsers = await context.LiveUsers(null);
            // Both lists are loaded into memory so that Contains becomes an IN list in SQL.
            List<int> liveGroups = await context.LiveGroups(null);

            // try individual users
            IQueryable<int?> userPermissions = from p in context.ModulePermissions
                                               where p.UsersId == strUserName
                                               && p.TenantsId == Convert.ToInt32(strTenant)
                                               && p.SupplyChainId == intParentId
                                               && aspUsers.Contains(p.UsersId)
                                               && p.GroupsId == strUserName
                                               && p.Permissions.Value >= (Int32)PermissionType.Write
                                               select p.SupplyChainId;

            // A user grant needs this user, the record, a live user, the user's id in GroupsId,
            // and a permission value of at least Write.
            if (userPermissions.Count() > 0)
                return true;

            // try groups
            IQueryable<string?> groupPermissions = from p in context.ModulePermissions
                                                where p.TenantsId == Convert.ToInt32(strTenant)
                                                && p.SupplyChainId == intParentId
                                                && groups.Contains(p.GroupsId) 
                                                && liveGroups.Select(g => g.ToString()).Contains(p.GroupsId)
                                                && p.Permissions.Value >= (Int32)PermissionType.Write
                                                select p.GroupsId;

            // A group grant counts only if its GroupsId is both one of the caller's groups and a
            // live group.
            if (groupPermissions.Count() > 0)
                return true;

            // Otherwise, return false
            return false;
        }

        /// <summary>
        /// Create a record for a user, group or everyone permission for Entities
        /// </summary>
        /// <param name="context">The database context</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="isAdmin">Is the user an administrator</param>
        /// <param name="intModuleId">The module (IE Assessments)</param>
        /// <param name="intParentId">Is the owner object (IE Assessment id)</param>
        /// <param name="intGroupId">The group id to insert</param>
        /// <param name="intPermissionType">The permission to insert</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated list of rbac groups for an entity</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForSupplyChain(ATLASDbContext context, int intTenantId, bool isAdmin,
         int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // add the record
            ModulePermissions permRecord = new();
            
            // Module identifier
            permRecord.ModulesId = intModuleId;
            
            // Entity identifier
            permRecord.SupplyChainId = intParentId;
            
            // tenant
            permRecord.TenantsId = intTenantId;
            
            // user id
            permRecord.UsersId = strSessionUserId;
            // For user permissions
            if (intGroupId == -1)
            {
                // An intGroupId of -1 stores the session user id in GroupsId, which makes it a
                // grant for that user.
                permRecord.GroupsId = strSessionUserId;
            }
            // For group permissions
            else if (intGroupId > 0)
            {
                // A positive group id is stored as text in GroupsId.
                permRecord.GroupsId = intGroupId.ToString();
            }
            // For public permissions
            else
            {
                // An intGroupId of 0, or any value below -1, stores the literal "everyone".
                permRecord.GroupsId = "everyone";
            }

            // RBAC value (Read, Write or Delete)
            permRecord.Permissions = intPermissionType;

            // create an audit record
            AuditLogSupplyChainModulePermissions auditRecord = new()
            {
                Id = permRecord.Id,
                SupplyChainId = permRecord.SupplyChainId,
                UsersId = permRecord.UsersId,
                GroupsId = permRecord.GroupsId,
                ModulesId = permRecord.ModulesId,
                Permissions = permRecord.Permissions,
                TenantsId = permRecord.TenantsId
            };

            // Both rows are only staged here, and the SaveChangesAsync below writes them together.
            await context.SupplyChainModulePermissions.AddAsync(permRecord);
            await context.SupplyChainAuditLogSupplyChainModulePermissions.AddAsync(auditRecord);

            // For private permissions, set the flag
            // For public permissions, set the flag
            if (intGroupId >= -1)
            {
                // SetIsPublicForSupplyChain marks the record public only when the value passed is
                // exactly 1.
                await RbacHelper.SetIsPublicForSupplyChain(context, isAdmin, intTenantId, intParentId, intGroupId == 0 ? 1 : 0, strSessionUserId);
            }

            // submit the changes to the db
            await context.SaveChangesAsync();

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForSupplyChain(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Delete a single rbac record for a user, group or everyone permission
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">Is the logged in user an admin</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intRbacId">The rbac record to delete</param>
        /// <param name="intParentId">The entity the rbac is for the apply rules for a public priviliage</param>
        /// <param name="strSessionUserId">The user id for audit purposes</param>
        /// <returns>The updated rbac records for an entity</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForSupplyChain(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // get the rbac record
            ModulePermissions? permRecord = await context.ModulePermissions.Where(x => x.Id == intRbacId
                && x.TenantsId == intTenantId
                && x.SupplyChainId == intParentId).FirstOrDefaultAsync();

            // make sure it exists
            if (permRecord != null)
            {
                // Remove the permission
                context.Remove(permRecord);

                // add the audit log record
                AuditLogSupplyChainModulePermissions auditRecord = new()
                {
                    Id = permRecord.Id,
                    SupplyChainId = permRecord.SupplyChainId,
                    UsersId = permRecord.UsersId,
                    GroupsId = permRecord.GroupsId,
                    ModulesId = permRecord.ModulesId,
                    Permissions = permRecord.Permissions,
                    TenantsId = permRecord.TenantsId,
                    Deleted = true
                };

                // The audit row, marked Deleted, is staged alongside the Remove.
                context.SupplyChainAuditLogSupplyChainModulePermissions.Add(auditRecord);

                // save the changes
                await context.SaveChangesAsync();

                // For public permissions, clear the flag
                if (permRecord.GroupsId == "everyone")
                {
                    // Removing an "everyone" grant passes 0, which marks the record private when
                    // the caller is allowed to change it.
                    await RbacHelper.SetIsPublicForSupplyChain(context, isAdmin, intTenantId, intParentId, 0, strSessionUserId);
                }

                // save the changes
                await context.SaveChangesAsync();
            }

            // return the records for an entity
            return await RbacHelper.GetRbacRecordsForSupplyChain(context, intTenantId, true, permRecord?.ModulesId ?? (Int32)ModuleIdentifier.RSK, intParentId, strSessionUserId);
        }

        /// <summary>
        /// Set if an entity is public
        /// </summary>
        /// <param name="context">The database instance</param>
        /// <param name="isAdmin">If the user is an admin or not</param>
        /// <param name="intTenantId">The user's tenant</param>
        /// <param name="intParentId">The entity we are changing</param>
        /// <param name="isPublic">Is the entity public or private 1 (yes) or 0 (no)</param>
        /// <param name="strSessionUserId">The user's id for audit purposes</param>
        /// <returns>If it was successful</returns>
        private static async Task<bool> SetIsPublicForSupplyChain(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, Int32 isPublic, string strSessionUserId)
        {
            // get the supply chain record
            SupplyChain supplyChain = await context.SupplyChain.Where(x => x.Id == intParentId && x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // make sure they are allowed, if not an admin
            if (!isAdmin && supplyChain.CreatedById != strSessionUserId)
            {
                // A caller who is neither an admin nor the creator leaves the flag unchanged, and
                // the method still returns true.
                return true;
            }

            // change the flag
            supplyChain.IsPublic = isPublic == 1;

            // submit the changes to the db
            await context.SaveChangesAsync();

            // The method returns true whether or not the flag was changed.
            return true;
        }
    }
}
