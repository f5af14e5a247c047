/*
 * Grants and checks per-record group permissions for assessments, assets, cases, categorizations
 * and causal analyses, using rbac rows keyed by tenant, module, parent record and group. The
 * public Get* and CanUpdate* methods look up the user's tenant and account through IUserService
 * and build an RbacDetail through GetRbacDetailPerUser. The CanUpdate* methods let admins through
 * at once; anyone else needs a row for that record marked Write or OwnerAll. The private helpers
 * for each module share one pattern: a gate reads the parent record's IsPublic flag and, if it is
 * false, sets it to true, which only the creator or an admin may do. After the gate comes an
 * upsert or delete of an rbac row, then a re-read of that parent's rows. The only shared state is
 * the EF context passed in, and each step saves at once, so a gate change stays committed even if
 * a later step throws.
 */
using Microsoft.EntityFrameworkCore;
using Atlas.Models;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using atlas.Helpers;
using atlas.Models;
using Microsoft.FeatureManagement;
using System.Security.Principal;
using Atlas.ServiceContracts;
using Atlas.Helpers;
namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        // Module and Parent (Module) ID --> rbac.Id
        // Args: Grandparent module = case, Grandparent ID = 1; Parent module = Capability; CREATION.
        public static async Task<bool> CreateChildRbacRecords(ATLASDbContext context, IUserService userSvc, string strGrandparentModule, int intGrandparentId, string strParentModule, int intParentId, string strUserName)
        {
            // Copies group grants from a grandparent record to a newly created child. Every rbac
            // row on the grandparent (same tenant, ParentId = intGrandparentId, grandparent module
            // id) becomes a new row on intParentId under the parent module, keeping its group and
            // permission type. For example, grandparent rows for groups 3 (Write) and 5 (OwnerAll)
            // yield two new child rows, for groups 3 and 5 with the same types.
            int intTenantId = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            // If GetUserByUserName returns null, reading Id throws here, before any query runs.
            var strSessionUserId = user.Id;

            // Both the tenant and the module filter apply, so rows for the same numeric id under
            // another module or tenant are never copied.
            var lstpar = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ParentId == intGrandparentId)
                .Where(x => x.ModuleId == ModuleIdentification.GetModuleId(strGrandparentModule))
                .ToListAsync();

            List<rbac> createlist = lstpar;

            if (createlist != null)
            {
                // Rows are only added to the context inside the loop, so nothing is written until
                // the save below.
                foreach (rbac rbpar in createlist)
                {
                    // A fresh entity with no Id set, so the insert gets a new key and leaves the
                    // grandparent row untouched.
                    rbac updatelist = new rbac();
                    updatelist.CreatedById = strSessionUserId;
                    updatelist.GroupsId = rbpar.GroupsId;
                    updatelist.ModuleId = ModuleIdentification.GetModuleId(strParentModule);
                    updatelist.ParentId = intParentId;
                    updatelist.PermissionsType = rbpar.PermissionsType;
                    updatelist.TenantsId = intTenantId;
                    // DateTime.Now is local server time; DateCreated and DateLastUpdated are read
                    // separately, so they can differ by a few ticks.
                    updatelist.DateLastUpdated = DateTime.Now;
                    updatelist.LastUpdatedById = strSessionUserId;
                    updatelist.DateCreated = DateTime.Now;
                    context.Rbac.Add(updatelist);
                }
      
               // One save commits every copied row together; with no grandparent rows it writes
               // nothing.
               await context.SaveChangesAsync();
            }

            // Returns true however many rows were copied, including none.
            return true;
        }

        /// <summary>
        /// Builds the permission view for one user on one module and parent record. It resolves the
        /// tenant and the user by user name, then hands the module, tenant, admin flag, parent id
        /// and context to the user's GetRbacDetail.
        /// </summary>
        public static async Task<RbacDetail> GetRbacDetailPerUser(ATLASDbContext context, IUserService userSvc, 
            int intModuleId, int intParentId, string strUser)
        {
            int tenantid = await userSvc.GetUserTenantByUserName(strUser);
            atlasUser user = await userSvc.GetUserByUserName(strUser);

            // The && stops before UserIsAdmin when the user is null, so no null id is passed to
            // the service.
            bool isAdmin = user != null && await userSvc.UserIsAdmin(user.Id);

            // An unknown user gets an empty RbacDetail rather than an exception, so callers that
            // only read from it get nothing back.
            return user == null ? new RbacDetail() : user.GetRbacDetail(intModuleId, tenantid, isAdmin, intParentId, context);
        }

        /// <summary>
        /// Returns the assessments query that RbacDetail produces for this user; the identity
        /// argument takes no part in the result.
        /// </summary>
        public static async Task<IQueryable<assessments>> GetAssessments (ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            // Passes module id 1 and parent id 0 to the per-user lookup.
            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, 1, 0, strUser);
            var query = lstRbac.GetAssessments();

            return query;
        }

        //NEW WAY (v. 5.1.x, July 2023) OF CHECKING PERMISSIONS TO UPDATE
        public static async Task<bool> CanUpdateAssessment(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            // Answers whether the named user may edit the record intParentId. The tenant lookup
            // result is not used further in this method.
            int tenantid = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            // An unknown user name gives a null user, and reading Id throws, so this method does
            // not return false for unknown users.
            string strUserId = user.Id;

            // Admins return true before any rbac data is loaded, even when the record id does not
            // exist.
            if (await userSvc.UserIsAdmin(strUserId)) return true;

            // GetRbacDetailPerUser resolves the tenant, user and admin flag again, at the cost of
            // a second round of service calls.
            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, 1, 0, strUserName);
            var query = lstRbac.GetAssessments();

            // True only if the visible assessments include id intParentId with permission Write or
            // OwnerAll. For example, a row for id 12 with Write gives true for 12; a row for 12
            // with any other type, or no row for 12, gives false.
            return query.Any(g => g.Id == intParentId && (g.PermissionType == (int)rbacpermissions.Write || g.PermissionType == (int)rbacpermissions.OwnerAll));
        }
        

        #region Create RBAC for assessment
        /// <summary>
        /// Grants or changes one group's permission on an assessment, then returns every grant on
        /// that assessment for the tenant and module. The parent must end up public before the
        /// grant is written; if it is private and the caller is neither admin nor creator, the
        /// method throws before any rbac change.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForAssessment(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, 
            int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForAssessment(context, intParentId, intTenantId);
            // Making the record public is saved in its own call, so it stays public even if the
            // rbac write below fails.
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForAssessment(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                // The message ends with the parent id and the text ParId, for example "…object
                // Owner.7ParId" for parent 7.
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");
            }
            // This existence check filters on module, parent, tenant and group, and runs
            // synchronously against the database.
            bool boolExists = 
                context.Rbac
                .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.TenantsId == intTenantId)
                    .Any(x => x.GroupsId == intGroupId);

            // Existing grant: it is updated in place rather than duplicated, so there is at most
            // one added row per group from this path.
            if (boolExists)
            {
                // The row updated here is the first match on module, parent and group; tenant is
                // not part of this lookup.
                var list = await context.Rbac
                    .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.GroupsId == intGroupId)
                    .FirstOrDefaultAsync();

                // The update refreshes DateCreated and the permission type; LastUpdatedById and
                // DateLastUpdated keep their stored values.
                list.DateCreated = DateTime.Now;
                list.PermissionsType = intPermissionType;
                await context.SaveChangesAsync();
            }
            else
            {
                // New grant: a full row with creator and last-updater both set to the session
                // user.
                var list = new rbac();
                list.CreatedById = strSessionUserId;
                list.GroupsId = intGroupId;
                list.ModuleId = intModuleId;
                list.ParentId = intParentId;
                list.PermissionsType = intPermissionType;
                list.TenantsId = intTenantId;
                list.DateLastUpdated = DateTime.Now;
                list.LastUpdatedById = strSessionUserId;
                list.DateCreated = DateTime.Now;
                context.Rbac.Add(list);
                await context.SaveChangesAsync();
            }

            // Re-reads after saving so the result includes the row just added or changed,
            // projected to RbacGroups.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
                .ToListAsync();

            return lstrbac;
        }
        #endregion Create RBAC for assessment
        
        #region Delete RBAC for assessment
        /// <summary>
        /// Removes one rbac row by id, then returns the assessment's remaining grants. The same
        /// public gate runs first, so a private record owned by someone else makes this throw
        /// before anything is removed.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForAssessment(ATLASDbContext context, bool isAdmin, int intTenantId,
            int intParentId, int intRbacId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForAssessment(context, intParentId, intTenantId);
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForAssessment(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

            }

            // The row is selected by tenant and rbac id only; it is not checked against
            // intParentId, so any row of the tenant can be removed by id.
            var list = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intRbacId)
                .FirstOrDefaultAsync();

            // If no row matched, list is null and is passed to Remove as is.
            context.Rbac.Remove(list);
            await context.SaveChangesAsync();

            // Re-reads with module id 1; this passes the gate again, which is a no-op now that the
            // record is public.
            var lstrbac = await GetRbacRecordsForAssessment(context, intTenantId, isAdmin, 1, intParentId, strSessionUserId);
            return lstrbac;
        }
        #endregion Delete RBAC for assessment

        /// <summary>
        /// Sets the assessment's IsPublic flag when the caller is an admin or the record's creator,
        /// and reports whether it did. Returns false without saving when that rule fails.
        /// </summary>
        private static async Task<bool> SetIsPublicForAssessment(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            // A missing assessment gives null here, and the CreatedById read below throws.
            var modulePar = await context.Assessments
                .Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();
            // Ownership is a string comparison of CreatedById with the session user id; admins
            // bypass it.
            if (!isAdmin && modulePar.CreatedById != strSessionUserId)
                return false;

            // Only 1 means public: isPublic 1 sets true, while 0 or 2 sets false.
            modulePar.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }
    /// <summary>
    /// Returns the IsPublic flag of the assessment whose id is passed; callers pass the parent
    /// record's id.
    /// </summary>
    private static async Task<bool> GetGrandparentPermissionForAssessment(ATLASDbContext context, int intGrandparentId,  int intTenantId)
        {
            var modulePar = await context.Assessments
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();
            // If no assessment with that id exists in the tenant, modulePar is null and this
            // throws.
            return modulePar.IsPublic;
        }
        #region GetRbacInModules
        /// <summary>
        /// Returns all grants for a parent record, but for a non-admin on a private record it first
        /// makes the record public or throws. Reading can therefore change and save the record's
        /// IsPublic flag.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForAssessment(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForAssessment(context, intParentId, intTenantId);
            // Admins skip the gate, but the flag was already read above, so a missing record still
            // throws for them.
            if(isAdmin == false)
            {
                if (boolIsPublic == false)
                {
                    // Set first.
                    bool isValueSet = await SetIsPublicForAssessment(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                    if (!isValueSet)
                        throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

                }
            }
            

            // Lists every group grant on the record within the tenant and module, in database
            // order.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
            .ToListAsync();

            return lstrbac;
        }
        #endregion GetRbacInModules
        #region Create RBAC for asset
        /// <summary>
        /// Asset counterpart of the assessment grant upsert: same public gate, same
        /// single-row-per-group update or insert, same re-read, using the Assets table for the
        /// flag.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForAsset(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId,
            int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForAsset(context, intParentId, intTenantId);
            // A private asset is switched to public first; a caller who is not admin or creator
            // gets the exception below.
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForAsset(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");
            }
            // The match covers tenant, module, parent and group; the update lookup below leaves
            // out tenant.
            bool boolExists =
                context.Rbac
                .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.TenantsId == intTenantId)
                    .Any(x => x.GroupsId == intGroupId);

            // An existing grant for the group is overwritten with the new permission type and a
            // new DateCreated.
            if (boolExists)
            {
                var list = await context.Rbac
                    .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.GroupsId == intGroupId)
                    .FirstOrDefaultAsync();

                list.DateCreated = DateTime.Now;
                list.PermissionsType = intPermissionType;
                await context.SaveChangesAsync();
            }
            else
            {
                // Otherwise a new row is created with the session user as both creator and last
                // updater.
                var list = new rbac();
                list.CreatedById = strSessionUserId;
                list.GroupsId = intGroupId;
                list.ModuleId = intModuleId;
                list.ParentId = intParentId;
                list.PermissionsType = intPermissionType;
                list.TenantsId = intTenantId;
                list.DateLastUpdated = DateTime.Now;
                list.LastUpdatedById = strSessionUserId;
                list.DateCreated = DateTime.Now;
                context.Rbac.Add(list);
                await context.SaveChangesAsync();
            }

            // Returns the asset's full grant list after the save.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
                .ToListAsync();

            return lstrbac;
        }
        #endregion Create RBAC
        #region Delete RBAC for asset
        /// <summary>
        /// Deletes an rbac row by id after the asset public gate, then lists the remaining grants.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForAsset(ATLASDbContext context, bool isAdmin, int intTenantId,
            int intParentId, int intRbacId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForAsset(context, intParentId, intTenantId);
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForAsset(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

            }

            // Selected by tenant and id only; the row need not belong to intParentId.
            var list = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intRbacId)
                .FirstOrDefaultAsync();

            context.Rbac.Remove(list);
            await context.SaveChangesAsync();

            // The re-read uses module id 1 with the asset id as parent.
            var lstrbac = await GetRbacRecordsForAsset(context, intTenantId, isAdmin, 1, intParentId, strSessionUserId);
            return lstrbac;
        }
        #endregion Delete RBAC for asset

        /// <summary>
        /// Asset version of the public-flag setter: creator or admin only, 1 means public and any
        /// other value private, and it returns true after saving.
        /// </summary>
        private static async Task<bool> SetIsPublicForAsset(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            var modulePar = await context.Assets
                .Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();
            // Non-creators who are not admins get false and nothing is saved.
            if (!isAdmin && modulePar.CreatedById != strSessionUserId)
                return false;

            // With isPublic 1 the asset becomes public; with 0 it becomes private.
            modulePar.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }
    /// <summary>
    /// Returns the IsPublic flag of the asset with the given id in the tenant.
    /// </summary>
    private static async Task<bool> GetGrandparentPermissionForAsset(ATLASDbContext context, int intGrandparentId,  int intTenantId)
        {
            var modulePar = await context.Assets
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();
            // Throws if no such asset exists, since modulePar is then null.
            return modulePar.IsPublic;
        }
        #region GetRbacInModules
        /// <summary>
        /// Lists an asset's grants; non-admins on a private asset cause it to be made public, or an
        /// exception if they are not its creator.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForAsset(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForAsset(context, intParentId, intTenantId);
            // Admin callers skip the gate entirely, whatever the flag.
            if(isAdmin == false)
            {
                if (boolIsPublic == false)
                {
                    // Set first.
                    bool isValueSet = await SetIsPublicForAsset(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                    if (!isValueSet)
                        throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

                }
            }
            

            // Projection of all grants for the tenant, module and asset id.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
            .ToListAsync();

            return lstrbac;
        }
        #endregion GetRbacInModules
        #region Cases

        /// <summary>
        /// Returns the cases query from RbacDetail for module Cases with parent id 0.
        /// </summary>
        public static async Task<IQueryable<Cases>> GetCases (ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, (int)Modules.Cases, 0, strUser);
            var query = lstRbac.GetCases();

            return query;
        }

        //NEW WAY (v. 5.1.x, July 2023) OF CHECKING PERMISSIONS TO UPDATE
        public static async Task<bool> CanUpdateCase(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            // Write check for a case; an unknown user name throws when Id is read below.
            int tenantid = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            string strUserId = user.Id;

            // Admins are allowed for any case id without a lookup.
            if (await userSvc.UserIsAdmin(strUserId)) return true;

            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, (int)Modules.Cases, 0, strUserName);
            var query = lstRbac.GetCases();

            // Needs a visible case with the given id whose permission is Write or OwnerAll; any
            // other type gives false.
            return query.Any(g => g.Id == intParentId && (g.PermissionType == (int)rbacpermissions.Write || g.PermissionType == (int)rbacpermissions.OwnerAll));
        }
        

        #region Create RBAC for case
        /// <summary>
        /// Case counterpart of the grant upsert. The gate here differs slightly: SetIsPublicForCase
        /// returns the new flag value, which is true whenever it succeeds with isPublic 1.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForCase(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, 
            int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCase(context, intParentId, intTenantId);
            // A private case is made public before granting; this save is separate from the grant
            // save.
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForCase(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");
            }
            // The existence check includes tenant; the later fetch selects by module, parent and
            // group.
            bool boolExists = 
                context.Rbac
                .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.TenantsId == intTenantId)
                    .Any(x => x.GroupsId == intGroupId);

            // Update in place keeps one row for the group, changing only its permission and
            // DateCreated.
            if (boolExists)
            {
                var list = await context.Rbac
                    .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.GroupsId == intGroupId)
                    .FirstOrDefaultAsync();

                list.DateCreated = DateTime.Now;
                list.PermissionsType = intPermissionType;
                await context.SaveChangesAsync();
            }
            else
            {
                // New row with all audit fields set to the session user and current local time.
                var list = new rbac();
                list.CreatedById = strSessionUserId;
                list.GroupsId = intGroupId;
                list.ModuleId = intModuleId;
                list.ParentId = intParentId;
                list.PermissionsType = intPermissionType;
                list.TenantsId = intTenantId;
                list.DateLastUpdated = DateTime.Now;
                list.LastUpdatedById = strSessionUserId;
                list.DateCreated = DateTime.Now;
                context.Rbac.Add(list);
                await context.SaveChangesAsync();
            }

            // Returns the case's grant list after the change.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
                .ToListAsync();

            return lstrbac;
        }
        #endregion Create RBAC for case
        
        #region Delete RBAC for Case
        /// <summary>
        /// Removes a grant by id after the case public gate and returns what remains.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForCase(ATLASDbContext context, bool isAdmin, int intTenantId,
            int intParentId, int intRbacId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCase(context, intParentId, intTenantId);
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForCase(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

            }

            // The row is found by tenant and id only; a null result is passed on to Remove.
            var list = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intRbacId)
                .FirstOrDefaultAsync();

            context.Rbac.Remove(list);
            await context.SaveChangesAsync();

            // The re-read uses Modules.Cases as module id with the case id as parent.
            var lstrbac = await GetRbacRecordsForCase(context, intTenantId, isAdmin, (int)Modules.Cases, intParentId, strSessionUserId);
            return lstrbac;
        }
        #endregion Delete RBAC for Case

        /// <summary>
        /// Sets a case's IsPublic flag for its creator or an admin. Unlike the other setters, it
        /// returns the resulting flag rather than true.
        /// </summary>
        private static async Task<bool> SetIsPublicForCase(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            var modulePar = await context.Cases
                .Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();
            // Returns false without saving when a non-admin is not the case's creator.
            if (!isAdmin && modulePar.CreatedById != strSessionUserId)
                return false;

            // With isPublic 1 the flag becomes true; 0 makes it false.
            modulePar.IsPublic = isPublic == 1 ? true : false;
            var par = modulePar.IsPublic;
            await context.SaveChangesAsync();

            // Returns the flag just set, so a successful call with isPublic 0 also returns false,
            // which callers cannot tell apart from a refusal; every call in this code passes 1.
            return par;
        }
    /// <summary>
    /// Reads the IsPublic flag of a case in the tenant by id.
    /// </summary>
    private static async Task<bool> GetGrandparentPermissionForCase(ATLASDbContext context, int intGrandparentId,  int intTenantId)
        {
            var modulePar = await context.Cases
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();
            // Throws if the case is missing, since modulePar is then null.
            return modulePar.IsPublic;
        }
        #region GetRbacInModules
        /// <summary>
        /// Lists a case's grants, making the case public first for non-admin callers or throwing if
        /// they are not its creator.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForCase(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCase(context, intParentId, intTenantId);
            // Admins bypass the gate, though the flag read above still runs for them.
            if(isAdmin == false)
            {
                if (boolIsPublic == false)
                {
                    // Set first.
                    bool isValueSet = await SetIsPublicForCase(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                    if (!isValueSet)
                        throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

                }
            }
            

            // All grants on the case for this tenant and module.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
            .ToListAsync();

            return lstrbac;
        }
        #endregion GetRbacInModules
        #endregion Cases

        #region Categorization

        /// <summary>
        /// Returns the categorization query from RbacDetail for module Categorization with parent
        /// id 0.
        /// </summary>
        public static async Task<IQueryable<Categorization>> GetCategorization (ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, (int)Modules.Categorization, 0, strUser);
            var query = lstRbac.GetCategorization();

            return query;
        }

        /// <summary>
        /// Write check for a categorization; the identity argument is not used.
        /// </summary>
        public static async Task<bool> CanUpdateCategorization(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            int tenantid = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            string strUserId = user.Id;

            // Admins are allowed at once; an unknown user name throws before this point when Id is
            // read.
            if (await userSvc.UserIsAdmin(strUserId)) return true;

            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, (int)Modules.Categorization, 0, strUserName);
            var query = lstRbac.GetCategorization();

            // True only for a visible categorization with the given id marked Write or OwnerAll.
            return query.Any(g => g.Id == intParentId && (g.PermissionType == (int)rbacpermissions.Write || g.PermissionType == (int)rbacpermissions.OwnerAll));
        }
        

        #region Create RBAC for categorization
        /// <summary>
        /// Categorization counterpart of the grant upsert, using the Categorization table for the
        /// public gate.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForCategorization(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, 
            int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCategorization(context, intParentId, intTenantId);
            // A private categorization is made public first, in its own save.
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForCategorization(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");
            }
            // Synchronous existence check on tenant, module, parent and group.
            bool boolExists = 
                context.Rbac
                .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.TenantsId == intTenantId)
                    .Any(x => x.GroupsId == intGroupId);

            // An existing group grant is overwritten; otherwise a new row is inserted.
            if (boolExists)
            {
                var list = await context.Rbac
                    .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.GroupsId == intGroupId)
                    .FirstOrDefaultAsync();

                list.DateCreated = DateTime.Now;
                list.PermissionsType = intPermissionType;
                await context.SaveChangesAsync();
            }
            else
            {
                var list = new rbac();
                list.CreatedById = strSessionUserId;
                list.GroupsId = intGroupId;
                list.ModuleId = intModuleId;
                list.ParentId = intParentId;
                list.PermissionsType = intPermissionType;
                list.TenantsId = intTenantId;
                list.DateLastUpdated = DateTime.Now;
                list.LastUpdatedById = strSessionUserId;
                list.DateCreated = DateTime.Now;
                context.Rbac.Add(list);
                await context.SaveChangesAsync();
            }

            // Returns the categorization's full grant list after saving.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
                .ToListAsync();

            return lstrbac;
        }
        #endregion Create RBAC for categorization
        
        #region Delete RBAC for categorization
        /// <summary>
        /// Removes a grant by id after the categorization public gate, then lists the remaining
        /// grants.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForCategorization(ATLASDbContext context, bool isAdmin, int intTenantId,
            int intParentId, int intRbacId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCategorization(context, intParentId, intTenantId);
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForCategorization(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

            }

            // Looked up by tenant and rbac id only, not by parent.
            var list = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intRbacId)
                .FirstOrDefaultAsync();

            context.Rbac.Remove(list);
            await context.SaveChangesAsync();

            // The re-read uses Modules.Categorization with the categorization id as parent.
            var lstrbac = await GetRbacRecordsForCategorization(context, intTenantId, isAdmin, (int)Modules.Categorization, intParentId, strSessionUserId);
            return lstrbac;
        }
        #endregion Delete RBAC for categorization

        /// <summary>
        /// Sets a categorization's IsPublic flag for its creator or an admin; returns true after
        /// saving, false on refusal.
        /// </summary>
        private static async Task<bool> SetIsPublicForCategorization(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            var modulePar = await context.Categorization
                .Where(x => x.Id == intParentId)
                .Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();
            // The ownership test compares CreatedById with the session user id; admins skip it.
            if (!isAdmin && modulePar.CreatedById != strSessionUserId)
                return false;

            // 1 makes it public; any other value makes it private.
            modulePar.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }
    /// <summary>
    /// Reads a categorization's IsPublic flag by tenant and id.
    /// </summary>
    private static async Task<bool> GetGrandparentPermissionForCategorization(ATLASDbContext context, int intGrandparentId,  int intTenantId)
        {
            var modulePar = await context.Categorization
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();
            // Throws when no categorization matches, since modulePar is then null.
            return modulePar.IsPublic;
        }
        #region GetRbacInModules
        /// <summary>
        /// Lists a categorization's grants; a non-admin caller on a private one makes it public or
        /// gets the exception.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForCategorization(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCategorization(context, intParentId, intTenantId);
            // Admins skip the gate regardless of the flag.
            if(isAdmin == false)
            {
                if (boolIsPublic == false)
                {
                    // Set first.
                    bool isValueSet = await SetIsPublicForCategorization(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                    if (!isValueSet)
                        throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

                }
            }
            

            // All grants for the tenant, module and categorization id.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
            .ToListAsync();

            return lstrbac;
        }
        #endregion GetRbacInModules
        #endregion Categorization

        #region CausalAnalysis

        /// <summary>
        /// Returns the causal analysis query from RbacDetail for module CausalAnalysis with parent
        /// id 0.
        /// </summary>
        public static async Task<IQueryable<CausalAnalysis>> GetCausalAnalysis (ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, (int)Modules.CausalAnalysis, 0, strUser);
            var query = lstRbac.GetCausalAnalysis();

            return query;
        }

        public static async Task<bool> CanUpdateCausalAnalysis(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            // Write check for a causal analysis; the tenant found here is not used, and an unknown
            // user makes the Id read throw.
            int tenantid = await userSvc.GetUserTenantByUserName(strUserName);
            atlasUser user = await userSvc.GetUserByUserName(strUserName);
            string strUserId = user.Id;

            // Admins are allowed at once, without reading rbac rows.
            if (await userSvc.UserIsAdmin(strUserId)) return true;

            RbacDetail lstRbac = await GetRbacDetailPerUser(context, userSvc, (int)Modules.CausalAnalysis, 0, strUserName);
            var query = lstRbac.GetCausalAnalysis();

            // True only for a visible causal analysis with this id whose permission is Write or
            // OwnerAll.
            return query.Any(g => g.Id == intParentId && (g.PermissionType == (int)rbacpermissions.Write || g.PermissionType == (int)rbacpermissions.OwnerAll));
        }
        

        #region Create RBAC for causal analysis
        /// <summary>
        /// Causal analysis counterpart of the grant upsert: run the public gate, upsert the group's
        /// row, return the parent's grant list.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForCausalAnalysis(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, 
            int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCausalAnalysis(context, intParentId, intTenantId);
            // When GetGrandparentPermissionForCausalAnalysis reports false,
            // SetIsPublicForCausalAnalysis is asked to set 1.
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForCausalAnalysis(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                // A false result from the setter throws here, before any rbac row changes.
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");
            }
            // The existence test covers tenant, module, parent and group.
            bool boolExists = 
                context.Rbac
                .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.TenantsId == intTenantId)
                    .Any(x => x.GroupsId == intGroupId);

            // A found row gets the new permission type and a new DateCreated; tenant is not part
            // of its lookup.
            if (boolExists)
            {
                var list = await context.Rbac
                    .Where(x => x.ModuleId == intModuleId)
                    .Where(x => x.ParentId == intParentId)
                    .Where(x => x.GroupsId == intGroupId)
                    .FirstOrDefaultAsync();

                list.DateCreated = DateTime.Now;
                list.PermissionsType = intPermissionType;
                await context.SaveChangesAsync();
            }
            else
            {
                // Otherwise a new row is created with the session user as creator and last
                // updater.
                var list = new rbac();
                list.CreatedById = strSessionUserId;
                list.GroupsId = intGroupId;
                list.ModuleId = intModuleId;
                list.ParentId = intParentId;
                list.PermissionsType = intPermissionType;
                list.TenantsId = intTenantId;
                list.DateLastUpdated = DateTime.Now;
                list.LastUpdatedById = strSessionUserId;
                list.DateCreated = DateTime.Now;
                context.Rbac.Add(list);
                await context.SaveChangesAsync();
            }

            // Re-read after saving, projected to RbacGroups.
            var lstrbac = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.ModuleId == intModuleId)
                .Where(x => x.ParentId == intParentId)
                .Select(x => new RbacGroups
                {
                    Id = x.Id,
                    GroupsId = x.GroupsId,
                    ModuleId = x.ModuleId,
                    ParentId = x.ParentId,
                    PermissionType = x.PermissionsType,
                })
                .ToListAsync();

            return lstrbac;
        }
        #endregion Create RBAC for causal analysis
        
        #region Delete RBAC for causal analysis
        /// <summary>
        /// Deletes a causal analysis grant by id after the same gate, then returns the remaining
        /// grants.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForCausalAnalysis(ATLASDbContext context, bool isAdmin, int intTenantId,
            int intParentId, int intRbacId, string strSessionUserId)

        {
            // Check if the parent has isPublic = 1 ("Shared" in the UI).
            bool boolIsPublic = await GetGrandparentPermissionForCausalAnalysis(context, intParentId, intTenantId);
            // A false flag leads to the setter call; a false from the setter throws.
            if (boolIsPublic == false)
            {
                // Set first.
                bool isValueSet = await SetIsPublicForCausalAnalysis(context, isAdmin, intTenantId, intParentId, 1, strSessionUserId);
                if (!isValueSet)
                    throw new Exception("User doesn't have permission to update. Please get access from the object Owner." + intParentId + "ParId");

            }

            // The row is found by tenant and id only, not by parent.
            var list = await context.Rbac
                .Where(x => x.TenantsId == intTenantId)
                .Where(x => x.Id == intRbacId)
                .FirstOrDefaultAsync();

            // Removes and saves at once; a null lookup result is passed on to Remove.
            context.Rbac.Remove(list);
            await context.SaveChangesAsync();

            // Returns whatever GetRbacRecordsForCausalAnalysis yields for Modules.CausalAnalysis
            // and this parent.
            var lstrbac = await GetRbacRecordsForCausalAnalysis(context, intTenantId, isAdmin, (int)Modules.CausalAnalysis, intParentId, strSessionUserId);
            return lstrbac;
        }
        #endregion Delete RBAC for causal analysis
        #endregion CausalAnalysis
    }
}
