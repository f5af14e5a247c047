using Atlas.ServiceContracts;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {

        #region Causal Analysis

        /// <summary>
        /// Set the current record's IsPublic property in the database.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="isAdmin">The isAdmin flag.</param>
        /// <param name="intTenantId">Specifies the current record's TenantId value.</param>
        /// <param name="intParentId">Specifies the current Causal Analysis record ID.</param>
        /// <param name="isPublic">Specifies whether this record will be marked as public.</param>
        /// <param name="strSessionUserId">Specifies the current CreatedById value.</param>
        /// <returns>A bool value.</returns>
        private static async Task<bool> SetIsPublicForCausalAnalysis(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            // The record is looked up by id and tenant together, so an id from another tenant
            // gives null, and the owner check below then throws.
            CausalAnalysis causalAnalysis = await context.CausalAnalysis.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // if user is not owner and they don't have permissions to update the record, return true without saving the new IsPublic value
            if (!isAdmin && causalAnalysis.CreatedById != strSessionUserId)
                return true;

            // Only the value 1 makes the record public. Every other integer, including 2 or -1,
            // makes it private.
            causalAnalysis.IsPublic = isPublic == 1;
            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Gets the record with the specified ID and returns the record's IsPublic property.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="intGrandparentId">Specifies the ID of the record.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <returns>The status of the record's IsPublic property.</returns>
        private static async Task<bool> GetGrandparentPermissionForCausalAnalysis(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // If no record has this id in the tenant, FirstOrDefaultAsync gives null and reading
            // IsPublic throws.
            CausalAnalysis causalAnalysis = await context.CausalAnalysis.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return causalAnalysis.IsPublic;
        }

        /// <summary>
        /// Get the Rbac Groups for the specified Casusal Analysis ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the ID for Causal Analysis.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForCausalAnalysis(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row. UndefinedId.Value throws when
            // that column is null.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // if the parent Causal Analysis's record IsPublic = 1,
            if (await GetGrandparentPermissionForCausalAnalysis(context, intParentId, intTenantId))
                // add Permission Type Undefined to the current action
                listRbacLinks = await CreateRbacRecordForCausalAnalysis(context, intTenantId, isAdmin, intModuleId, intParentId, DEF_GRP_UNDEFINED, (int)Rights.Undefined, strSessionUserId);
            else
                // The Causal Analysis record is private (IsPublic = 0)
                listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId && grps.Module == intModuleId).ToListAsync();

            // On the public path a user who is neither admin nor creator gets an empty list,
            // because the Create helper returns early.
            return listRbacLinks;
        }


        #endregion

        #region Data Calls

        /// <summary>
        /// Get for Data Calls.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="strUser">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<IQueryable<datacalls>> GetDataCalls(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_DATA_CALLS = (int)Roles.DataCalls;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bKontinue = true;
            var bIsAdmin = userSvc.IsAdmin(strUser);

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUser);
            // The count sets the size of the array, and the loop copies GroupId by index, so
            // userGroups must be an indexable list. If the user is in no group the array is empty
            // and Contains matches nothing.
            int intGroupCount = userGroups.Count;

            // create a groups array
            int[] intGroups = new int[intGroupCount];

            // iterate over the user rbac groups , need array of groups
            for (var i = 0; i < intGroupCount; i++)
                intGroups[i] = userGroups[i].GroupId;

            var results = from s in context.RbacPermissions
                          where (intGroups.Contains(s.GroupId))
                          where (s.Module == MOD_DATA_CALLS || s.Module == MOD_ADM_ACS)
                          where (s.RecordId == null || s.RecordId < 2)
                          where (s.Action == UAD_RGHT_FULL)
                          select s;

            // Any() sends one query to the database. With no group, module or record match it
            // comes back false, and a user who is not an admin then gets null from this method,
            // not an empty query, so callers must check for null.
            if (results.Any() == false)
            {
                bKontinue = false;
            }

            // Admins get past this gate even without a Full grant. Their result is still cut down
            // to records linked to their own groups in RbacGroups and to the filter ids, so an
            // admin in no group sees an empty set.
            if (bIsAdmin == false && bKontinue == false)
                return null;

            // get the sub querys of allowed child items
            IQueryable<string> qryRecords = from r in context.RbacGroups
                                            where r.Module == MOD_DATA_CALLS
                                            where intGroups.Contains(r.GroupId)
                                            select r.RecordId.ToString();

            // get all of the filter records needed
            var filters = await context.ApplicationUsers.Where(m => m.TenantId == intTenantId && m.UserName.Contains("filter -")).Include(m => m.UserRbacGroups).ToListAsync();

            // get the assets based on filter restrictions
            IQueryable<string> qryFilteredIds = filters.GetDataCalls();

            // get results of allowed and filtered ids
            IQueryable<datacalls> data = context.DataCalls.Where(m => m.TenantsId == intTenantId)
                .IgnoreQueryFilters()
                .Include(m => m.DataCallsNavigation)
                .AsNoTracking()
                .Where(p => (qryRecords.Contains(p.Id.ToString())))
                .Where(p => (qryFilteredIds.Contains(p.Id.ToString())));
            // The query is returned without running it, and AsNoTracking means changes made to its
            // entities are not saved. Enumerating it later runs the qryRecords subquery against
            // the database at that point.
            return data;
        }

        /// <summary>
        /// Determine if the user has privileges for update on Data Calls.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="intParentId">Specifies the unique ID for the Data Call.</param>
        /// <param name="strUserName">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<bool> CanUpdateDataCall(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            int UAD_RGHT_CREATE = (int)Rights.Create;
            int UAD_RGHT_UPDATE = (int)Rights.Update;
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_DATA_CALLS = (int)Roles.DataCalls;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bIsAdmin = userSvc.IsAdmin(strUserName);

            // Admins are allowed before any lookup, so they can update even an id that does not
            // exist in their tenant.
            if (bIsAdmin == true)
                return true;

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUserName);

            // get the Data Call record
            var dataCall = await context.DataCalls.Where(m => m.TenantsId == intTenantId).FirstOrDefaultAsync(m => m.Id == intParentId) as datacalls;

            // scroll thru the list get the first item
            var bFoundOne = false;
            // Only groups whose Permission is Update or Full count. A Create grant alone never
            // allows an update.
            foreach (var group in userGroups)
            {
                if (group.Permission == UAD_RGHT_UPDATE || group.Permission == UAD_RGHT_FULL)
                {
                    // The OR keeps bFoundOne true once any group has matched, so the result is
                    // true if at least one qualifying group's RecordId equals the record id. If
                    // the record is not in the caller's tenant, dataCall is null and reading its
                    // Id throws.
                    bFoundOne = ((group.RecordId == dataCall.Id && group.Module == MOD_DATA_CALLS) || bFoundOne);
                }
            }

            // The result is false when the user is in no group or no group names this record with
            // Update or Full.
            return bFoundOne;
        }


        /// <summary>
        /// Create a permissions record for Data Calls.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the unique ID for Data Calls.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="intGroupId">Specifies the group's ID.</param>
        /// <param name="intPermissionType">Specifies the permission type from the Permissions enum, which is the unique ID for Create.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForDataCalls(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // The list is returned as it is, either empty or holding exactly two entries. The
            // caller is responsible for adding and saving them.
            var listRbacLinks = new List<RbacGroups>();

            // get the resource
            var resource = await context.DataCalls.FindAsync(intParentId);

            // if user is not owner and not enough permissions to update record, break
            if (!isAdmin && resource.CreatedById != strSessionUserId)
                return listRbacLinks;

            // This is the first Groups row for the tenant. FirstAsync throws if there is none, and
            // .Value throws if AdministratorId or UndefinedId is null.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_ADMIN = tblgroups.AdministratorId.Value;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // the array of groups to process
            int[] arrIds = { DEF_GRP_UNDEFINED, intGroupId };

            // create a new rbac entry for each group item in the list
            for (var i = 0; i < 2; i++)
            {
                // DateTime.Now is read separately for CreatedOn and ModifiedOn, so the two values
                // can differ slightly. Both are local server time, not UTC.
                listRbacLinks.Add(new RbacGroups
                {
                    RecordId = intParentId,
                    GroupId = arrIds[i],
                    Module = intModuleId,
                    Permission = intPermissionType,
                    TenantsId = intTenantId,
                    CreatedById = strSessionUserId,
                    CreatedOn = DateTime.Now,
                    ModifiedById = strSessionUserId,
                    ModifiedOn = DateTime.Now
                });
            }

            return listRbacLinks;
        }

        /// <summary>
        /// Delete the Rbac Groups for the specified Data Call ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="intParentId">Specifies the parent ID record.</param>
        /// <param name="intRbacId">Specifies which child (Rbac allocation) record to delete.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForDataCalls(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // delete the identified record
            var listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Id == intRbacId).ToListAsync();

            // get the rbac record
            var rbacRecord = listRbacLinks.FirstOrDefault();

            // user doesnt have enough privileges to delete record
            if (!isAdmin && rbacRecord.CreatedById != strSessionUserId)
                return new List<RbacGroups>();

            // Remove only marks the link. The database delete happens at SaveChangesAsync on the
            // next line, and the reload below depends on that save having run first.
            context.RbacGroups.Remove(rbacRecord);
            await context.SaveChangesAsync();

            // return all records now with correct local context
            return listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Module == rbacRecord.Module).ToListAsync();
        }

        /// <summary>
        /// Set the current record's IsPublic property in the database.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="isAdmin">The isAdmin flag.</param>
        /// <param name="intTenantId">Specifies the current record's TenantId value.</param>
        /// <param name="intParentId">Specifies the current Data Call record ID.</param>
        /// <param name="isPublic">Specifies whether this record will be marked as public.</param>
        /// <param name="strSessionUserId">Specifies the current CreatedById value.</param>
        /// <returns>A bool value.</returns>
        private static async Task<bool> SetIsPublicForDataCalls(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            // The record is looked up by id and tenant. A missing record or one from another
            // tenant gives null, and the owner check then throws.
            datacalls dataCalls = await context.DataCalls.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // if user is not owner and they don't have permissions to update the record, return true without saving the new IsPublic value
            if (!isAdmin && dataCalls.CreatedById != strSessionUserId)
                return true;

            // Only the value 1 makes the record public. Any other value makes it private.
            dataCalls.IsPublic = isPublic == 1;
            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Gets the record with the specified ID and returns the record's IsPublic property.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="intGrandparentId">Specifies the ID of the record.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <returns>The status of the record's IsPublic property.</returns>
        private static async Task<bool> GetGrandparentPermissionForDataCalls(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // If no record has this id in the tenant the result is null, and reading IsPublic
            // throws.
            datacalls dataCalls = await context.DataCalls.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return dataCalls.IsPublic;
        }

        /// <summary>
        /// Get the Rbac Groups for the specified Data Call ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the ID for Data Calls.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForDataCalls(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row, and .Value throws on a null
            // UndefinedId.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // if the parent Data Call's record IsPublic = 1,
            if (await GetGrandparentPermissionForDataCalls(context, intParentId, intTenantId))
                // add Permission Type Undefined to the current action
                listRbacLinks = await CreateRbacRecordForDataCalls(context, intTenantId, isAdmin, intModuleId, intParentId, DEF_GRP_UNDEFINED, (int)Rights.Undefined, strSessionUserId);
            else
                // The Data Call record is private (IsPublic = 0)
                listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId && grps.Module == intModuleId).ToListAsync();

            // A user who is neither admin nor creator of a public record gets an empty list.
            return listRbacLinks;
        }


        #endregion

        #region Exceptions

        /// <summary>
        /// Get for Exceptions.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="strUser">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<IQueryable<exceptions>> GetExceptions(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_EXC = (int)Roles.Exceptions;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bKontinue = true;
            var bIsAdmin = userSvc.IsAdmin(strUser);

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUser);
            // If the user is in no group the array is empty, and no grant or record link can
            // match.
            int intGroupCount = userGroups.Count;

            // create a groups array
            int[] intGroups = new int[intGroupCount];

            // iterate over the user rbac groups , need array of groups
            for (var i = 0; i < intGroupCount; i++)
                intGroups[i] = userGroups[i].GroupId;

            var results = from s in context.RbacPermissions
                          where (intGroups.Contains(s.GroupId))
                          where (s.Module == MOD_EXC || s.Module == MOD_ADM_ACS)
                          where (s.RecordId == null || s.RecordId < 2)
                          where (s.Action == UAD_RGHT_FULL)
                          select s;

            // Any() sends one query to the database. With no matching Full grant on Exceptions or
            // AdminAccess it comes back false, and a user who is not an admin then gets null here
            // rather than an empty query.
            if (results.Any() == false)
            {
                bKontinue = false;
            }

            // Admins get past this gate without a grant. They are still limited to records linked
            // to their groups and to the filter ids.
            if (bIsAdmin == false && bKontinue == false)
                return null;

            // get the sub querys of allowed child items
            IQueryable<string> qryRecords = from r in context.RbacGroups
                                            where r.Module == MOD_EXC
                                            where intGroups.Contains(r.GroupId)
                                            select r.RecordId.ToString();

            // get all of the filter records needed
            var filters = await context.ApplicationUsers.Where(m => m.TenantId == intTenantId && m.UserName.Contains("filter -")).Include(m => m.UserRbacGroups).ToListAsync();

            // get the assets based on filter restrictions
            IQueryable<string> qryFilteredIds = filters.GetExceptions();

            // get results of allowed and filtered ids
            IQueryable<exceptions> data = context.Exceptions.Where(m => m.TenantsId == intTenantId)
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(p => (qryRecords.Contains(p.Id.ToString())))
                .Where(p => (qryFilteredIds.Contains(p.Id.ToString())));
            return data;
        }

        /// <summary>
        /// Determine if the user has privileges for update on Exceptions.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="intParentId">Specifies the unique ID for the Exceptions.</param>
        /// <param name="strUserName">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<bool> CanUpdateException(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            int UAD_RGHT_CREATE = (int)Rights.Create;
            int UAD_RGHT_UPDATE = (int)Rights.Update;
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_EXC = (int)Roles.Exceptions;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bIsAdmin = userSvc.IsAdmin(strUserName);

            // Admins get true before the record is loaded, whatever intParentId is.
            if (bIsAdmin == true)
                return true;

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUserName);

            // get the Exception record
            var exception = await context.Exceptions.Where(m => m.TenantsId == intTenantId).FirstOrDefaultAsync(m => m.Id == intParentId) as exceptions;

            // scroll thru the list get the first item
            var bFoundOne = false;
            foreach (var group in userGroups)
            {
                // Only Update or Full grants count. A Create grant alone does not allow an update.
                if (group.Permission == UAD_RGHT_UPDATE || group.Permission == UAD_RGHT_FULL)
                {
                    // Once a match is found it stays true. If the id is not in the tenant,
                    // exception is null and reading Id throws.
                    bFoundOne = ((group.RecordId == exception.Id && group.Module == MOD_EXC) || bFoundOne);
                }
            }

            return bFoundOne;
        }


        /// <summary>
        /// Create a permissions record for Exceptions.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the unique ID for Exceptions.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="intGroupId">Specifies the group's ID.</param>
        /// <param name="intPermissionType">Specifies the permission type from the Permissions enum, which is the unique ID for Create.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForExceptions(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // The list is returned either empty or with exactly two entries, and none of them are
            // saved here.
            var listRbacLinks = new List<RbacGroups>();

            // get the resource
            var resource = await context.Exceptions.FindAsync(intParentId);

            // if user is not owner and not enough permissions to update record, break
            if (!isAdmin && resource.CreatedById != strSessionUserId)
                return listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row. .Value throws if either group
            // id is null.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_ADMIN = tblgroups.AdministratorId.Value;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // the array of groups to process
            int[] arrIds = { DEF_GRP_UNDEFINED, intGroupId };

            // create a new rbac entry for each group item in the list
            for (var i = 0; i < 2; i++)
            {
                // CreatedOn and ModifiedOn each read local DateTime.Now separately.
                listRbacLinks.Add(new RbacGroups
                {
                    RecordId = intParentId,
                    GroupId = arrIds[i],
                    Module = intModuleId,
                    Permission = intPermissionType,
                    TenantsId = intTenantId,
                    CreatedById = strSessionUserId,
                    CreatedOn = DateTime.Now,
                    ModifiedById = strSessionUserId,
                    ModifiedOn = DateTime.Now
                });
            }

            return listRbacLinks;
        }

        /// <summary>
        /// Delete the Rbac Groups for the specified Exceptions ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="intParentId">Specifies the parent ID record.</param>
        /// <param name="intRbacId">Specifies which child (Rbac allocation) record to delete.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForExceptions(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // delete the identified record
            var listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Id == intRbacId).ToListAsync();

            // get the rbac record
            var rbacRecord = listRbacLinks.FirstOrDefault();

            // user doesnt have enough privileges to delete record
            if (!isAdmin && rbacRecord.CreatedById != strSessionUserId)
                return new List<RbacGroups>();

            // The delete is only marked here and is applied by the save on the next line, before
            // the reload.
            context.RbacGroups.Remove(rbacRecord);
            await context.SaveChangesAsync();

            // return all records now with correct local context
            return listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Module == rbacRecord.Module).ToListAsync();
        }

        /// <summary>
        /// Set the current record's IsPublic property in the database.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="isAdmin">The isAdmin flag.</param>
        /// <param name="intTenantId">Specifies the current record's TenantId value.</param>
        /// <param name="intParentId">Specifies the current Exceptions record ID.</param>
        /// <param name="isPublic">Specifies whether this record will be marked as public.</param>
        /// <param name="strSessionUserId">Specifies the current CreatedById value.</param>
        /// <returns>A bool value.</returns>
        private static async Task<bool> SetIsPublicForExceptions(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            // A missing record, or one from another tenant, gives null and the owner check throws.
            exceptions exceptions = await context.Exceptions.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // if user is not owner and they don't have permissions to update the record, return true without saving the new IsPublic value
            if (!isAdmin && exceptions.CreatedById != strSessionUserId)
                return true;

            // Only the value 1 makes the record public.
            exceptions.IsPublic = isPublic == 1;
            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Gets the record with the specified ID and returns the record's IsPublic property.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="intGrandparentId">Specifies the ID of the record.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <returns>The status of the record's IsPublic property.</returns>
        private static async Task<bool> GetGrandparentPermissionForExceptions(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // If no record is found this gives null, and reading IsPublic throws.
            exceptions exceptions = await context.Exceptions.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return exceptions.IsPublic;
        }

        /// <summary>
        /// Get the Rbac Groups for the specified Exceptions ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the ID for Exceptions.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForExceptions(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row, and .Value throws on a null
            // UndefinedId.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // if the parent Exceptions's record IsPublic = 1,
            if (await GetGrandparentPermissionForExceptions(context, intParentId, intTenantId))
                // add Permission Type Undefined to the current action
                listRbacLinks = await CreateRbacRecordForExceptions(context, intTenantId, isAdmin, intModuleId, intParentId, DEF_GRP_UNDEFINED, (int)Rights.Undefined, strSessionUserId);
            else
                // The Exceptions record is private (IsPublic = 0)
                listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId && grps.Module == intModuleId).ToListAsync();

            return listRbacLinks;
        }


        #endregion

        #region Incidents

        /// <summary>
        /// Get for Incidents.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="strUser">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<IQueryable<incidents>> GetIncidents(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_ICDT = (int)Roles.SafetyIncidents;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bKontinue = true;
            var bIsAdmin = userSvc.IsAdmin(strUser);

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUser);
            // If the user is in no group the array is empty, and no grant or record link can
            // match.
            int intGroupCount = userGroups.Count;

            // create a groups array
            int[] intGroups = new int[intGroupCount];

            // iterate over the user rbac groups , need array of groups
            for (var i = 0; i < intGroupCount; i++)
                intGroups[i] = userGroups[i].GroupId;

            var results = from s in context.RbacPermissions
                          where (intGroups.Contains(s.GroupId))
                          where (s.Module == MOD_ICDT || s.Module == MOD_ADM_ACS)
                          where (s.RecordId == null || s.RecordId < 2)
                          where (s.Action == UAD_RGHT_FULL)
                          select s;

            // Any() sends one query to the database. With no Full grant on SafetyIncidents or
            // AdminAccess, a user who is not an admin gets null here, not an empty query.
            if (results.Any() == false)
            {
                bKontinue = false;
            }

            // Admins skip this gate. Their result is still narrowed by group links and filter ids.
            if (bIsAdmin == false && bKontinue == false)
                return null;

            // get the sub querys of allowed child items
            IQueryable<string> qryRecords = from r in context.RbacGroups
                                            where r.Module == MOD_ICDT
                                            where intGroups.Contains(r.GroupId)
                                            select r.RecordId.ToString();

            // get all of the filter records needed
            var filters = await context.ApplicationUsers.Where(m => m.TenantId == intTenantId && m.UserName.Contains("filter -")).Include(m => m.UserRbacGroups).ToListAsync();

            // get the assets based on filter restrictions
            IQueryable<string> qryFilteredIds = filters.GetIncidents();

            // get results of allowed and filtered ids
            IQueryable<incidents> data = context.Incidents.Where(m => m.TenantsId == intTenantId)
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(p => (qryRecords.Contains(p.Id.ToString())))
                .Where(p => (qryFilteredIds.Contains(p.Id.ToString())));
            return data;
        }

        /// <summary>
        /// Determine if the user has privileges for update on Incidents.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="intParentId">Specifies the unique ID for the Incidents.</param>
        /// <param name="strUserName">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<bool> CanUpdateIncident(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            int UAD_RGHT_CREATE = (int)Rights.Create;
            int UAD_RGHT_UPDATE = (int)Rights.Update;
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_ICDT = (int)Roles.SafetyIncidents;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bIsAdmin = userSvc.IsAdmin(strUserName);

            // Admins get true without any record lookup.
            if (bIsAdmin == true)
                return true;

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUserName);

            // get the Incident record
            var incident = await context.Incidents.Where(m => m.TenantsId == intTenantId).FirstOrDefaultAsync(m => m.Id == intParentId) as incidents;

            // scroll thru the list get the first item
            var bFoundOne = false;
            foreach (var group in userGroups)
            {
                // Only Update or Full grants count toward the result.
                if (group.Permission == UAD_RGHT_UPDATE || group.Permission == UAD_RGHT_FULL)
                {
                    // Once a match is found it stays true. If the incident is not in the tenant,
                    // incident is null and reading Id throws.
                    bFoundOne = ((group.RecordId == incident.Id && group.Module == MOD_ICDT) || bFoundOne);
                }
            }

            return bFoundOne;
        }


        /// <summary>
        /// Create a permissions record for Incidents.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the unique ID for Incidents.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="intGroupId">Specifies the group's ID.</param>
        /// <param name="intPermissionType">Specifies the permission type from the Permissions enum, which is the unique ID for Create.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForIncidents(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // The list is returned either empty or with exactly two entries, and none of them are
            // saved here.
            var listRbacLinks = new List<RbacGroups>();

            // get the resource
            var resource = await context.Incidents.FindAsync(intParentId);

            // if user is not owner and not enough permissions to update record, break
            if (!isAdmin && resource.CreatedById != strSessionUserId)
                return listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row. .Value throws if either group
            // id is null.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_ADMIN = tblgroups.AdministratorId.Value;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // the array of groups to process
            int[] arrIds = { DEF_GRP_UNDEFINED, intGroupId };

            // create a new rbac entry for each group item in the list
            for (var i = 0; i < 2; i++)
            {
                listRbacLinks.Add(new RbacGroups
                {
                    RecordId = intParentId,
                    GroupId = arrIds[i],
                    Module = intModuleId,
                    Permission = intPermissionType,
                    TenantsId = intTenantId,
                    CreatedById = strSessionUserId,
                    CreatedOn = DateTime.Now,
                    ModifiedById = strSessionUserId,
                    ModifiedOn = DateTime.Now
                });
            }

            return listRbacLinks;
        }

        /// <summary>
        /// Delete the Rbac Groups for the specified Incidents ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="intParentId">Specifies the parent ID record.</param>
        /// <param name="intRbacId">Specifies which child (Rbac allocation) record to delete.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForIncidents(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // delete the identified record
            var listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Id == intRbacId).ToListAsync();

            // get the rbac record
            var rbacRecord = listRbacLinks.FirstOrDefault();

            // user doesnt have enough privileges to delete record
            if (!isAdmin && rbacRecord.CreatedById != strSessionUserId)
                return new List<RbacGroups>();

            // The delete is applied by the save on the next line, before the reload.
            context.RbacGroups.Remove(rbacRecord);
            await context.SaveChangesAsync();

            // return all records now with correct local context
            return listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Module == rbacRecord.Module).ToListAsync();
        }

        /// <summary>
        /// Set the current record's IsPublic property in the database.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="isAdmin">The isAdmin flag.</param>
        /// <param name="intTenantId">Specifies the current record's TenantId value.</param>
        /// <param name="intParentId">Specifies the current Incidents record ID.</param>
        /// <param name="isPublic">Specifies whether this record will be marked as public.</param>
        /// <param name="strSessionUserId">Specifies the current CreatedById value.</param>
        /// <returns>A bool value.</returns>
        private static async Task<bool> SetIsPublicForIncidents(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            // A missing record, or one from another tenant, gives null and the owner check throws.
            incidents incidents = await context.Incidents.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // if user is not owner and they don't have permissions to update the record, return true without saving the new IsPublic value
            if (!isAdmin && incidents.CreatedById != strSessionUserId)
                return true;

            // Only the value 1 makes the record public.
            incidents.IsPublic = isPublic == 1;
            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Gets the record with the specified ID and returns the record's IsPublic property.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="intGrandparentId">Specifies the ID of the record.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <returns>The status of the record's IsPublic property.</returns>
        private static async Task<bool> GetGrandparentPermissionForIncidents(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // If no record is found this gives null, and reading IsPublic throws.
            incidents incidents = await context.Incidents.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return incidents.IsPublic;
        }

        /// <summary>
        /// Get the Rbac Groups for the specified Incidents ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the ID for Incidents.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForIncidents(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row, and .Value throws on a null
            // UndefinedId.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // if the parent Incidents's record IsPublic = 1,
            if (await GetGrandparentPermissionForIncidents(context, intParentId, intTenantId))
                // add Permission Type Undefined to the current action
                listRbacLinks = await CreateRbacRecordForIncidents(context, intTenantId, isAdmin, intModuleId, intParentId, DEF_GRP_UNDEFINED, (int)Rights.Undefined, strSessionUserId);
            else
                // The Incidents record is private (IsPublic = 0)
                listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId && grps.Module == intModuleId).ToListAsync();

            return listRbacLinks;
        }


        #endregion

        #region Interconnections

        /// <summary>
        /// Get for Interconnections.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="strUser">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<IQueryable<Interconnections>> GetInterconnections(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity)
        {
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_INTR = (int)Roles.Interconnections;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bKontinue = true;
            var bIsAdmin = userSvc.IsAdmin(strUser);

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUser);
            // If the user is in no group the array is empty, and no grant or record link can
            // match.
            int intGroupCount = userGroups.Count;

            // create a groups array
            int[] intGroups = new int[intGroupCount];

            // iterate over the user rbac groups , need array of groups
            for (var i = 0; i < intGroupCount; i++)
                intGroups[i] = userGroups[i].GroupId;

            var results = from s in context.RbacPermissions
                          where (intGroups.Contains(s.GroupId))
                          where (s.Module == MOD_INTR || s.Module == MOD_ADM_ACS)
                          where (s.RecordId == null || s.RecordId < 2)
                          where (s.Action == UAD_RGHT_FULL)
                          select s;

            // Any() sends one query to the database. With no Full grant on Interconnections or
            // AdminAccess, a user who is not an admin gets null here.
            if (results.Any() == false)
            {
                bKontinue = false;
            }

            // Admins skip this gate, but group links and filter ids still narrow what they see.
            if (bIsAdmin == false && bKontinue == false)
                return null;

            // get the sub querys of allowed child items
            IQueryable<string> qryRecords = from r in context.RbacGroups
                                            where r.Module == MOD_INTR
                                            where intGroups.Contains(r.GroupId)
                                            select r.RecordId.ToString();

            // get all of the filter records needed
            var filters = await context.ApplicationUsers.Where(m => m.TenantId == intTenantId && m.UserName.Contains("filter -")).Include(m => m.UserRbacGroups).ToListAsync();

            // get the assets based on filter restrictions
            IQueryable<string> qryFilteredIds = filters.GetInterconnections();

            // get results of allowed and filtered ids
            IQueryable<Interconnections> data = context.Interconnections.Where(m => m.TenantsId == intTenantId)
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(p => (qryRecords.Contains(p.Id.ToString())))
                .Where(p => (qryFilteredIds.Contains(p.Id.ToString())));
            return data;
        }

        /// <summary>
        /// Determine if the user has privileges for update on Interconnections.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="intParentId">Specifies the unique ID for the Interconnections.</param>
        /// <param name="strUserName">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<bool> CanUpdateInterconnection(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            int UAD_RGHT_CREATE = (int)Rights.Create;
            int UAD_RGHT_UPDATE = (int)Rights.Update;
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_INTR = (int)Roles.Interconnections;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bIsAdmin = userSvc.IsAdmin(strUserName);

            // Admins get true without any record lookup.
            if (bIsAdmin == true)
                return true;

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUserName);

            // get the Interconnection record
            var interconnectionAnalysis = await context.Interconnections.Where(m => m.TenantsId == intTenantId).FirstOrDefaultAsync(m => m.Id == intParentId) as Interconnections;

            // scroll thru the list get the first item
            var bFoundOne = false;
            foreach (var group in userGroups)
            {
                // Only Update or Full grants count toward the result.
                if (group.Permission == UAD_RGHT_UPDATE || group.Permission == UAD_RGHT_FULL)
                {
                    // Once a match is found it stays true. If the record is not in the tenant, the
                    // variable is null and reading Id throws.
                    bFoundOne = ((group.RecordId == interconnectionAnalysis.Id && group.Module == MOD_INTR) || bFoundOne);
                }
            }

            return bFoundOne;
        }


        /// <summary>
        /// Create a permissions record for Interconnections.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the unique ID for Interconnections.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="intGroupId">Specifies the group's ID.</param>
        /// <param name="intPermissionType">Specifies the permission type from the Permissions enum, which is the unique ID for Create.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> CreateRbacRecordForInterconnections(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, int intGroupId, int intPermissionType, string strSessionUserId)
        {
            // The list is returned either empty or with exactly two entries, and none of them are
            // saved here.
            var listRbacLinks = new List<RbacGroups>();

            // get the resource
            var resource = await context.Interconnections.FindAsync(intParentId);

            // if user is not owner and not enough permissions to update record, break
            if (!isAdmin && resource.CreatedById != strSessionUserId)
                return listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row. .Value throws if either group
            // id is null.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_ADMIN = tblgroups.AdministratorId.Value;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // the array of groups to process
            int[] arrIds = { DEF_GRP_UNDEFINED, intGroupId };

            // create a new rbac entry for each group item in the list
            for (var i = 0; i < 2; i++)
            {
                listRbacLinks.Add(new RbacGroups
                {
                    RecordId = intParentId,
                    GroupId = arrIds[i],
                    Module = intModuleId,
                    Permission = intPermissionType,
                    TenantsId = intTenantId,
                    CreatedById = strSessionUserId,
                    CreatedOn = DateTime.Now,
                    ModifiedById = strSessionUserId,
                    ModifiedOn = DateTime.Now
                });
            }

            return listRbacLinks;
        }

        /// <summary>
        /// Delete the Rbac Groups for the specified Interconnections ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="intParentId">Specifies the parent ID record.</param>
        /// <param name="intRbacId">Specifies which child (Rbac allocation) record to delete.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForInterconnections(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {
            // delete the identified record
            var listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Id == intRbacId).ToListAsync();

            // get the rbac record
            var rbacRecord = listRbacLinks.FirstOrDefault();

            // user doesnt have enough privileges to delete record
            if (!isAdmin && rbacRecord.CreatedById != strSessionUserId)
                return new List<RbacGroups>();

            // The delete is applied by the save on the next line, before the reload.
            context.RbacGroups.Remove(rbacRecord);
            await context.SaveChangesAsync();

            // return all records now with correct local context
            return listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId).Where(grps => grps.TenantsId == intTenantId).Where(grps => grps.Module == rbacRecord.Module).ToListAsync();
        }

        /// <summary>
        /// Set the current record's IsPublic property in the database.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="isAdmin">The isAdmin flag.</param>
        /// <param name="intTenantId">Specifies the current record's TenantId value.</param>
        /// <param name="intParentId">Specifies the current Interconnections record ID.</param>
        /// <param name="isPublic">Specifies whether this record will be marked as public.</param>
        /// <param name="strSessionUserId">Specifies the current CreatedById value.</param>
        /// <returns>A bool value.</returns>
        private static async Task<bool> SetIsPublicForInterconnections(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {
            // A missing record, or one from another tenant, gives null and the owner check throws.
            Interconnections interconnectionAnalysis = await context.Interconnections.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            // if user is not owner and they don't have permissions to update the record, return true without saving the new IsPublic value
            if (!isAdmin && interconnectionAnalysis.CreatedById != strSessionUserId)
                return true;

            // Only the value 1 makes the record public.
            interconnectionAnalysis.IsPublic = isPublic == 1;
            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Gets the record with the specified ID and returns the record's IsPublic property.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="intGrandparentId">Specifies the ID of the record.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <returns>The status of the record's IsPublic property.</returns>
        private static async Task<bool> GetGrandparentPermissionForInterconnections(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {
            // If no record is found this gives null, and reading IsPublic throws.
            Interconnections interconnectionAnalysis = await context.Interconnections.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return interconnectionAnalysis.IsPublic;
        }

        /// <summary>
        /// Get the Rbac Groups for the specified Interconnections ID.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="intTenantId">Specifies the current TenantId.</param>
        /// <param name="isAdmin">Specifies whether the requesting user is an admin.</param>
        /// <param name="intModuleId">Specifies the ModuleId from the Roles enum, which is the ID for Interconnections.</param>
        /// <param name="intParentId">Specifies the parent record's ID.</param>
        /// <param name="strSessionUserId">Especifies the ID of the record currently logged in.</param>
        /// <returns>The list of Rbac Groups.</returns>
        private static async Task<List<RbacGroups>> GetRbacRecordsForInterconnections(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> listRbacLinks;

            // FirstAsync throws when the tenant has no Groups row, and .Value throws on a null
            // UndefinedId.
            var tblgroups = await context.Groups.Where(gm => gm.TenantsId == intTenantId).FirstAsync() as Groups;
            int DEF_GRP_UNDEFINED = tblgroups.UndefinedId.Value;

            // if the parent Interconnections's record IsPublic = 1,
            if (await GetGrandparentPermissionForInterconnections(context, intParentId, intTenantId))
                // add Permission Type Undefined to the current action
                listRbacLinks = await CreateRbacRecordForInterconnections(context, intTenantId, isAdmin, intModuleId, intParentId, DEF_GRP_UNDEFINED, (int)Rights.Undefined, strSessionUserId);
            else
                // The Interconnections record is private (IsPublic = 0)
                listRbacLinks = await context.RbacGroups.Where(grps => grps.RecordId == intParentId && grps.Module == intModuleId).ToListAsync();

            return listRbacLinks;
        }


        #endregion

        #region Issues

        /// <summary>
        /// Get for Issues.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="strUser">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        /// <param name="cancellationToken">Cancellation token</param>
        public static async Task<IQueryable<issues>> GetIssues(ATLASDbContext context, IUserService userSvc, string strUser, IIdentity identity,
                                                               CancellationToken cancellationToken = default)
        {
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_ISSUE = (int)Roles.Issues;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bKontinue = true;
            var bIsAdmin = userSvc.IsAdmin(strUser);

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUser);
            // If the user is in no group the array is empty, and no grant or record link can
            // match.
            int intGroupCount = userGroups.Count;

            // create a groups array
            int[] intGroups = new int[intGroupCount];

            // iterate over the user rbac groups , need array of groups
            for (var i = 0; i < intGroupCount; i++)
                intGroups[i] = userGroups[i].GroupId;

            var results = from s in context.RbacPermissions
                where (intGroups.Contains(s.GroupId))
                where (s.Module == MOD_ISSUE || s.Module == MOD_ADM_ACS)
                where (s.RecordId == null || s.RecordId < 2)
                where (s.Action == UAD_RGHT_FULL)
                select s;

            // Any() sends one query to the database. With no Full grant on Issues or AdminAccess,
            // a user who is not an admin gets null here.
            if (results.Any() == false)
            {
                bKontinue = false;
            }

            // Admins skip this gate, but they are still narrowed by group links and filter ids.
            if (bIsAdmin == false && bKontinue == false)
                return null;

            // get the sub querys of allowed child items
            IQueryable<string> qryRecords = from r in context.RbacGroups
                where r.Module == MOD_ISSUE
                where intGroups.Contains(r.GroupId)
                select r.RecordId.ToString();

            // get all of the filter records needed
            var filters = await context.ApplicationUsers.Where(m => m.TenantId == intTenantId && m.UserName.Contains("filter -")).Include(m => m.UserRbacGroups).ToListAsync(cancellationToken);

            // get the assets based on filter restrictions
            IQueryable<string> qryFilteredIds = filters.GetIssues();

            // get results of allowed and filtered ids
            var data = context.Issues.Where(m => m.TenantsId == intTenantId)
                .IgnoreQueryFilters()
                .AsNoTracking()
                .Where(p => (qryRecords.Contains(p.Id.ToString())))
                .Where(p => (qryFilteredIds.Contains(p.Id.ToString())));


            // The query is returned without running it and is not tracked. The subqueries run when
            // the caller enumerates it.
            return data;
        }

        /// <summary>
        /// Determine if the user has privileges for update on Issues.
        /// </summary>
        /// <param name="context">Database context object.</param>
        /// <param name="userSvc">UserService object.</param>
        /// <param name="intParentId">Specifies the unique ID for the Issues.</param>
        /// <param name="strUserName">Specifies the requesting user.</param>
        /// <param name="identity">The identity.</param>
        public static async Task<bool> CanUpdateIssue(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, IIdentity identity)
        {
            int UAD_RGHT_CREATE = (int)Rights.Create;
            int UAD_RGHT_UPDATE = (int)Rights.Update;
            int UAD_RGHT_FULL = (int)Rights.Full;
            int MOD_ISSUE = (int)Roles.Issues;
            int MOD_ADM_ACS = (int)Roles.AdminAccess;
            int intTenantId = userSvc.GetUserTenant(identity);

            var bIsAdmin = userSvc.IsAdmin(strUserName);

            // Admins get true without any record lookup.
            if (bIsAdmin == true)
                return true;

            // get the user's rbac groups
            var userGroups = await userSvc.GetUserRbacGroupsAsync(strUserName);

            // get the Issue record
            var issue = await context.Issues.Where(m => m.TenantsId == intTenantId).FirstOrDefaultAsync(m => m.Id == intParentId) as issues;

            // scroll thru the list get the first item
            var bFoundOne = false;
            foreach (var group in userGroups)
            {
                // Only Update or Full grants count toward the result.
                if (group.Permission == UAD_RGHT_UPDATE || group.Permission == UAD_RGHT_FULL)
                {
                    // Once a match is found it stays true. If the issue is not in the tenant,
                    // issue is null and reading Id throws.
                    bFoundOne = ((group.RecordId == issue.Id && group.Module == MOD_ISSUE) || bFoundOne);
                }
            }

            return bFoundOne;
        }


        #endregion
    }
}
