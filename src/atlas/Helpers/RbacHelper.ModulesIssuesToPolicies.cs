/*
 * Manages group-based access rows (RbacGroups) for issues, security plans, control
 * implementations, components and policies, with one near-identical set of private helpers per
 * record kind. Each Create/Delete helper writes or removes RbacGroups rows for the non-deleted
 * children of a parent record. It then reads the parent's access list through
 * GetRbacRecordForModule, and reads it again with isAdmin true when the user is parent admin or
 * the relevant record is public. The public Get methods turn the caller's permitted group ids into
 * a query of visible records, and return an empty query at several gates. Read rights on security
 * plans widen the control implementation, component and policy results through plugin values,
 * implementation statements and policy mappings. The CanUpdate methods allow writes for an admin,
 * then for the record's creator, then for a group holding a Write row on that exact record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Text.Json;
using atlas.Models;
using Atlas.Models;
using System.Security.Principal;
using Atlas.ServiceContracts;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Adds one RbacGroups row per non-deleted issue in the tenant whose ParentRecordId is
        /// intParentId, so the group's permission lands on the children rather than on the parent
        /// row itself. With no children the loop writes nothing, but the access list for
        /// intParentId is still read and returned. The writes come before the reads, so the
        /// returned list can already show them.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForIssues(ATLASDbContext context, int intTenantId,
            bool isAdmin, int intModuleId, int intParentId,
            int intGroupId, int intPermissionType, string strSessionUserId)
        {
            //Find all child records for association
            List<issues> lstChildForAssociation = await context.Issues
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Create/Update Rbac Record for Association
            foreach (issues cId in lstChildForAssociation)
            {
                // Each row targets the child's id as ParentId; module, group and permission type
                // come straight from the caller, so intModuleId is stored as passed, with no
                // fallback.
                RbacGroups t_rg = new()
                {
                    TenantId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = cId.Id,
                    GroupId = intGroupId,
                    PermissionType = intPermissionType
                };

                // CreateOrUpdateRbac runs once per child with the "Issues" label, so N children
                // mean N separate calls, each awaited before the next starts.
                await RbacHelper.CreateOrUpdateRbac(context, isAdmin, t_rg, strSessionUserId, "Issues");
            }

            // The parent issue's own ParentRecordId is the grandparent for the checks below; when
            // it is null, each check falls back to intParentId. Example: parent 12 with
            // ParentRecordId 5 checks issue 5, while parent 12 with no ParentRecordId checks issue
            // 12.
            int? intGrandparentId = (await context.Issues.FirstOrDefaultAsync(x => x.Id == intParentId &&
                                      x.TenantsId == intTenantId)).ParentRecordId;

            // The first read uses the caller's real isAdmin flag, and it stands as the result
            // unless the condition below holds.
            List<RbacGroups> lst_rbac = await GetRbacRecordsForIssues(context, intTenantId, isAdmin, intModuleId,
                    intParentId, strSessionUserId);

            // The three checks run left to right and stop at the first true one: the user is
            // parent admin over the grandparent, the grandparent is public, or the parent itself
            // is public. When the parent has no grandparent, the second and third checks both read
            // intParentId.
            if (await RbacHelper.IsUserParentAdmin(context, intModuleId, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                (await GetGrandparentPermissionForIssues(context, intGrandparentId ?? intParentId, intTenantId))
                || (await GetGrandparentPermissionForIssues(context, intParentId, intTenantId)))
            {
                // Reading again with isAdmin forced to true replaces the first list, so a public
                // record or a parent-admin user gets the list as an admin would see it.
                lst_rbac = await GetRbacRecordsForIssues(context, intTenantId, true, intModuleId, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Removes the RbacGroups row whose id is intRbacId, but only where that row's ParentId is
        /// one of the non-deleted children of intParentId in the tenant. A row pointing at the
        /// parent itself, at a deleted child or at another tenant is not matched by the loop. The
        /// read afterwards is fixed to module id 16 rather than taking a module parameter.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForIssues(ATLASDbContext context,
            bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {

            //Find all child records for association
            List<issues> lstChildForAssociation = await context.Issues
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Delete Rbac Record for Association
            foreach (issues cId in lstChildForAssociation)
            {
                // The match needs tenant, child id and row id together, so each child can only
                // ever match the row with id intRbacId. A separate synchronous query is issued for
                // every child.
                RbacGroups t_rg = context.RbacGroups.FirstOrDefault(x =>
                    x.TenantId == intTenantId &&
                    x.ParentId == cId.Id &&
                    x.Id == intRbacId);

                // Children that do not own row intRbacId are skipped without any call.
                if (t_rg != null)
                {
                    await RbacHelper.DeleteRbac(context, isAdmin, t_rg, strSessionUserId, "Issues");
                }
            }

            // Same grandparent lookup as in CreateRbacRecordForIssues, with the same fallback to
            // intParentId when ParentRecordId is null.
            int? intGrandparentId = (await context.Issues.FirstOrDefaultAsync(x => x.Id == intParentId && 
            x.TenantsId == intTenantId)).ParentRecordId;

            // Reads with the literal module id 16 and the caller's own isAdmin flag.
            List<RbacGroups> lst_rbac = await GetRbacRecordsForIssues(context, intTenantId, isAdmin, 16, intParentId,
                strSessionUserId);

            // Only two checks run here: parent admin over the grandparent, or the grandparent (the
            // parent when there is none) being public. Unlike the create path, the parent's own
            // IsPublic is not checked separately when a grandparent exists.
            if (await RbacHelper.IsUserParentAdmin(context, 16, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                await GetGrandparentPermissionForIssues(context, intGrandparentId ?? intParentId, intTenantId) == true)
            {
                // As on the create path, the read with the admin flag replaces the first list.
                lst_rbac = await GetRbacRecordsForIssues(context, intTenantId, true, 16, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Lets an admin or the issue's creator set IsPublic on issue intParentId in the tenant.
        /// For anyone else it returns without changing or saving anything. The result is true on
        /// both paths, so it does not report whether the flag changed.
        /// </summary>
        private static async Task<bool> SetIsPublicForIssues(ATLASDbContext context, bool isAdmin,
            int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {

            issues t_obj = await context.Issues.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();

            // CreatedById is compared with strSessionUserId by exact string equality, so the
            // caller must pass the same form of id that was stored when the issue was created.
            if (!isAdmin && t_obj.CreatedById != strSessionUserId)
            {
                return true;
            }

            // Only the value 1 turns the flag on; 0, 2 or any other number turns it off. Example:
            // isPublic 2 stores false.
            t_obj.IsPublic = isPublic == 1 ? true : false;
            // SaveChangesAsync persists every pending change tracked by this context, not just
            // this flag.
            await context.SaveChangesAsync();

            return true;
        }

        /// <summary>
        /// Returns the IsPublic flag of the issue with the given id in the tenant. Despite the
        /// parameter name, the create and delete helpers call it with either the grandparent id or
        /// the parent id.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForIssues(ATLASDbContext context,
            int intGrandparentId, int intTenantId)
        {
            issues gp = await context.Issues.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();

            return gp.IsPublic;
        }

        /// <summary>
        /// Passes through to the shared GetRbacRecordForModule with the "Issues" label; the other
        /// record kinds have the same wrapper with their own labels.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForIssues(ATLASDbContext context,
            int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> lst_rbac = await RbacHelper.GetRbacRecordForModule(context, intTenantId, isAdmin, strSessionUserId,
                intModuleId, intParentId, "Issues");

            return lst_rbac;
        }

        /// <summary>
        /// Builds the query of security plans the user may see from the group ids the user service
        /// reports for strUser. It returns an empty query in four cases: an unauthenticated
        /// identity has security plan rows in its groups; none of the groups has any row; the first
        /// such row fails the role check; or no security plan row exists and the role is not one of
        /// three admin names. Otherwise it returns non-built-in plans that are public, created by
        /// strUser, or matched by the id lists built below.
        /// </summary>
        public static async Task<IQueryable<security_plans>> GetSecurityPlans(ATLASDbContext context, IUserService userSvc,
            string strUser, IIdentity identity)
        {

            string strRole;
            // lstIds holds the group ids that the RbacGroups filters below test membership
            // against.
            List<int> lstIds = (await userSvc.GetPermittedGroupIds(strUser))?.ToList();
            var t_pIds = context.RbacGroups.Where(x =>
             (from g in lstIds select g).Contains((int)x.GroupId)).Select(y => y.ParentId).ToList();
            // Counts rows that give any of the user's groups the security plan module.
            var intResourceWitAccess = context.RbacGroups.Count(predicate: x =>
                x.ModuleId == (int)ModuleTypeEnum.Securityplan && ((from g in lstIds select g).Contains((int)x.GroupId)));
            // The test compares against false explicitly. A null identity therefore gives null,
            // which is not equal to false, and passes on; only an identity reporting
            // IsAuthenticated false, with matching rows, gets the empty result.
            if ((intResourceWitAccess > 0) && (identity?.IsAuthenticated == false))
            {
                // A predicate that is never true yields an empty query of the right type without
                // reading any plan rows.
                return context.SecurityPlans.Where(x => 1 == 2);
            }
            t_pIds = new List<int>();
            // Counts rows for any module in the user's groups; zero sends control to the empty
            // result at the end.
            intResourceWitAccess = context.RbacGroups.Count(x =>
                 (from g in lstIds select g).Contains((int)x.GroupId));
            if (intResourceWitAccess > 0)
            {
                // Takes an arbitrary first row for the user's groups, since no ordering is
                // applied, and uses its group for the role check below.
                var t_object = await context.RbacGroups.Where(x =>
                   (from g in lstIds select g).Contains((int)x.GroupId)).FirstOrDefaultAsync();
                if (t_object != null)
                {
                    // A null GroupId is looked up as group 0.
                    string t_rolename = (await userSvc.GetUserRoleAsync(t_object.GroupId ?? 0)).Role;  //Everyon check
                    // The empty result here needs both conditions: the row has ModuleId 0 and its
                    // group has no role name.
                    if (t_object.ModuleId == 0 && t_rolename == null)
                    {
                        // Unlike the other empty results, this one is already run and wrapped with
                        // AsQueryable, so further operators a caller adds are applied in memory
                        // rather than in the database.
                        return context.SecurityPlans.Where(x => 1 == 2).ToList().AsQueryable();
                    }
                }
                else
                {
                    // Reached when the first-row query finds nothing even though the count above
                    // was positive.
                    return context.SecurityPlans.Where(x => 1 == 2).ToList().AsQueryable();
                }
                // Counts security plan rows across all groups and tenants, not only the user's
                // groups, so any such row anywhere lets a non-admin continue.
                var t_isAuthorizedToModule = context.RbacGroups.Count(y =>
                y.ModuleId == (int)ModuleTypeEnum.Securityplan);

                // The role comes from the session user's group for this identity. The ?? default!
                // leaves a null role as null, because default for string is null, and a null role
                // matches none of the three admin names.
                strRole = (await userSvc.GetUserRoleAsync(CommonUtilities.GetSessionUserGroupId(context,
                    identity), strUser)) ?? default!;     //Admin check
                // The empty result needs both conditions: no security plan row exists in
                // RbacGroups, and the role is none of Administrator, Tenant_Admin or
                // BuiltIn_Admin. Example: with zero rows and role Administrator, control still
                // continues to the filter.
                if (t_isAuthorizedToModule == 0 && strRole != StringEnum.Administrator &&
                    strRole != StringEnum.Tenant_Admin &&
                    strRole != StringEnum.BuiltIn_Admin)
                {
                    return context.SecurityPlans.Where(x => 1 == 2);
                }
                else
                {
                    // t_ids holds the ParentId of each PermissionType 0 security plan row in the
                    // user's groups.
                    var t_ids = context.RbacGroups.Where(x => x.PermissionType == 0 &&
                    x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                    (from l in lstIds select l).Contains((int)x.GroupId)).Select(x => x.ParentId).ToList();

                    //Get Parents ids from controls id
                    var l = context.SspAnswer.Count(x => t_ids.Contains((int)x.ControlId));

                    // parentIds stays empty unless at least one SspAnswer row has a ControlId in
                    // t_ids. Only then are the Controls rows with ids in t_ids read, taking their
                    // StatusId values.
                    List<int> parentIds = new List<int>();
                    if (l != 0)
                    {
                        parentIds = context.Controls.Where(x => t_ids.Contains(x.Id)).Select(x => (int)x.StatusId).ToList();
                    }
                    // The final query is not run here; it is returned for the caller to compose
                    // further. Built-in plans, where BuiltIn is not 0, are left out in every case.
                    return context.SecurityPlans.Where(x => x.BuiltIn == 0
                        && (x.IsPublic == true || x.CreatedById == strUser
                        || t_pIds.Contains(x.Id)
                        || parentIds.Contains(x.Id)));
                }
            }
            else
            {
                return context.SecurityPlans.Where(x => 1 == 2);
            }
        }

        /// <summary>
        /// Decides write access to security plan intParentId. It returns true when IsAdminAsync
        /// reports admin for the literal 3, then when strUserName created the plan, then when one
        /// of the user's groups holds a Write row for the security plan module on exactly this plan
        /// id. Otherwise it returns false.
        /// </summary>
        public static async Task<bool> CanUpdateSecurityPlan(ATLASDbContext context, IUserService userSvc, int intParentId,
            string strUserName, IIdentity identity)
        {
            bool isParentAdmin = await userSvc.IsAdminAsync(3);
            if (isParentAdmin)
            {
                return true;
            }
            else
            {
                var strRole = (await userSvc.GetUserRoleAsync(identity,
                 strUserName)) ?? default!;
                // The plan is looked up by id alone, with no tenant filter. A missing plan gives
                // null, and the null-conditional makes the creator test false instead of throwing.
                IQueryable<security_plans> securityplan = context.SecurityPlans.Where(record => record.Id == intParentId);
                //find created by id
                security_plans t_createdSecurityPlans = securityplan.FirstOrDefault() ?? default!;
                if (t_createdSecurityPlans?.CreatedById == strUserName)
                {
                    return true;
                }
            }
            // set the result to false by default
            //snapshot list of ids
            // for now, access policies are restricted to containing a single ID, but this logic is
            //  already prepared for the day they support more than one
            bool right_result = false;
            // A null group list leaves right_result false.
            List<int> groupIds = (await userSvc.GetPermittedGroupIds(strUserName))?.ToList();

            if (groupIds != null)
            {
                // The Write row must name this exact plan id; rows for the plan's parent or
                // children do not count.
                List<RbacGroups> intMatchingGroups =
                   context.RbacGroups
                        .Where(x => x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                            (from g in groupIds select g).Contains((int)x.GroupId) &&
                            x.ParentId == intParentId &&
                            x.PermissionType == (int)PermissionTypeEnum.Write).ToList();
                // count each group access policy that contains the current resource
                if (intMatchingGroups.Count != 0)
                {
                    // One matching row is enough; further matches do not change the result.
                    right_result = true;
                }
            }

            return right_result;
        }

        /// <summary>
        /// Security plan version of CreateRbacRecordForIssues. It adds one RbacGroups row per
        /// non-deleted child plan of intParentId, labelled "SecurityPlan", then returns the
        /// parent's access list. That list is read again with isAdmin true if the user is parent
        /// admin or the grandparent or parent plan is public.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForSecurityPlans(ATLASDbContext context, int intTenantId, bool isAdmin,
    int intModuleId, int intParentId,
    int intGroupId, int intPermissionType, string strSessionUserId)
        {
            //Find all child records for association
            List<security_plans> lstChildForAssociation = await context.SecurityPlans
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Create/Update Rbac Record for Association
            foreach (security_plans cId in lstChildForAssociation)
            {
                // The child id becomes ParentId, and intModuleId is stored as passed.
                RbacGroups t_rg = new()
                {
                    TenantId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = cId.Id,
                    GroupId = intGroupId,
                    PermissionType = intPermissionType
                };

                // Each call is awaited per child, so children are handled one after another.
                await RbacHelper.CreateOrUpdateRbac(context, isAdmin, t_rg, strSessionUserId, "SecurityPlan");
            }

            // The grandparent is the parent plan's ParentRecordId; the checks below fall back to
            // intParentId when it is null.
            int? intGrandparentId = (await context.SecurityPlans.FirstOrDefaultAsync(x => x.Id == intParentId &&
                                      x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForSecurityPlans(context, intTenantId, isAdmin, intModuleId,
                    intParentId, strSessionUserId);

            // The checks stop at the first true one: parent admin, public grandparent, public
            // parent.
            if (await RbacHelper.IsUserParentAdmin(context, intModuleId, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                (await GetGrandparentPermissionForSecurityPlans(context, intGrandparentId ?? intParentId, intTenantId))
                || (await GetGrandparentPermissionForSecurityPlans(context, intParentId, intTenantId)))
            {
                lst_rbac = await GetRbacRecordsForSecurityPlans(context, intTenantId, true, intModuleId, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Security plan version of DeleteRbacRecordForIssues, with the "SecurityPlan" label and
        /// the reads fixed to module id 3.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForSecurityPlans(ATLASDbContext context,
            bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {

            //Find all child records for association
            List<security_plans> lstChildForAssociation = await context.SecurityPlans
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Delete Rbac Record for Association
            foreach (security_plans cId in lstChildForAssociation)
            {
                // Row intRbacId is removed only if its ParentId is a non-deleted child plan of
                // intParentId in the tenant.
                RbacGroups t_rg = context.RbacGroups.FirstOrDefault(x =>
                    x.TenantId == intTenantId &&
                    x.ParentId == cId.Id &&
                    x.Id == intRbacId);

                if (t_rg != null)
                {
                    await RbacHelper.DeleteRbac(context, isAdmin, t_rg, strSessionUserId, "SecurityPlan");
                }
            }

            int? intGrandparentId = (await context.SecurityPlans.FirstOrDefaultAsync(x => x.Id == intParentId &&
            x.TenantsId == intTenantId)).ParentRecordId;

            // The first read uses the caller's isAdmin; the read below replaces it when one of two
            // checks passes.
            List<RbacGroups> lst_rbac = await GetRbacRecordsForSecurityPlans(context, intTenantId, isAdmin, 3, intParentId,
                strSessionUserId);

            if (await RbacHelper.IsUserParentAdmin(context, 3, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                await GetGrandparentPermissionForSecurityPlans(context, intGrandparentId ?? intParentId, intTenantId) == true)
            {
                lst_rbac = await GetRbacRecordsForSecurityPlans(context, intTenantId, true, 3, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Same rule as SetIsPublicForIssues: only an admin or the plan's creator changes IsPublic.
        /// The value 1 means true and any other number false, and true is returned either way.
        /// </summary>
        private static async Task<bool> SetIsPublicForSecurityPlans(ATLASDbContext context, bool isAdmin,
            int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {

            security_plans t_obj = await context.SecurityPlans.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();

            if (!isAdmin && t_obj.CreatedById != strSessionUserId)
            {
                return true;
            }

            t_obj.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }

        /// <summary>
        /// Returns IsPublic of the security plan with this id in the tenant; it is called with a
        /// grandparent or a parent id.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForSecurityPlans(ATLASDbContext context,
            int intGrandparentId, int intTenantId)
        {
            security_plans gp = await context.SecurityPlans.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();

            return gp.IsPublic;
        }

        /// <summary>
        /// Wrapper over GetRbacRecordForModule with the "SecurityPlan" label.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForSecurityPlans(ATLASDbContext context,
            int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> lst_rbac = await RbacHelper.GetRbacRecordForModule(context, intTenantId, isAdmin,
                strSessionUserId, intModuleId, intParentId, "SecurityPlan");

            return lst_rbac;
        }

        /// <summary>
        /// Builds the query of control implementations the user may see, using the same gates as
        /// GetSecurityPlans except the unauthenticated-identity check. Past the gates, it returns
        /// non-built-in implementations that are public, created by strUser, or granted to a user's
        /// group by a PermissionType 0 row. When the user's groups also hold PermissionType 0
        /// security plan rows, implementations tied to those plans' plugin values are added.
        /// Results are ordered by Id.
        /// </summary>
        public static async Task<IQueryable<controlImplementation>> GetControlImplementations(ATLASDbContext context, IUserService userSvc,
            string strUser, IIdentity identity)
        {
            string strRole;
            List<int> lstIds = (await userSvc.GetPermittedGroupIds(strUser))?.ToList();
            // Counts rows in the user's groups for any module; zero goes straight to the empty
            // result at the end.
            int intResourceWitAccess = context.RbacGroups.Count(x =>
               (from g in lstIds select g).Contains((int)x.GroupId));
            if (intResourceWitAccess > 0)
            {
                // A synchronous first-row fetch with no ordering, used only for the role check
                // below.
                var t_object = context.RbacGroups.Where(x =>
                   (from g in lstIds select g).Contains((int)x.GroupId)).FirstOrDefault();
                if (t_object != null)
                {
                    string t_rolename = (await userSvc.GetUserRoleAsync(t_object.GroupId ?? 0)).Role;  //Everyon check
                    if (t_object.ModuleId == 0 && t_rolename == null)
                    {
                        // A materialized empty result, so operators added later run in memory.
                        return context.ControlImplementation.Where(x => 1 == 2).ToList().AsQueryable();
                    }
                }
                else
                {
                    return context.ControlImplementation.Where(x => 1 == 2).ToList().AsQueryable();
                }
                // Counts control implementation rows in any group; zero rows together with a
                // non-admin role ends in an empty query.
                var t_isAuthorizedToModule = context.RbacGroups.Count(y =>
                y.ModuleId == (int)ModuleTypeEnum.ControlImplementation);
                // A null role stays null through ?? default! and is treated as non-admin.
                strRole = (await userSvc.GetUserRoleAsync(CommonUtilities.GetSessionUserGroupId(context,
                    identity), strUser)) ?? default!; 
                if (t_isAuthorizedToModule == 0 && strRole != StringEnum.Administrator && strRole != StringEnum.Tenant_Admin
                    && strRole != StringEnum.BuiltIn_Admin)
                {
                    return context.ControlImplementation.Where(x => 1 == 2);
                }
                else
                {
                    // t_ids holds the control implementation ids granted to the user's groups with
                    // PermissionType 0.
                    var t_ids = context.RbacGroups.Where(x => x.PermissionType == 0 &&
                    x.ModuleId == (int)ModuleTypeEnum.ControlImplementation && (from l in lstIds select l).Contains((int)x.GroupId))
                        .Select(x => x.ParentId).ToList();

                    // Counts PermissionType 0 security plan rows in the user's groups; any such
                    // row switches on the plan-based widening below.
                    var t_securityPlanControllerRbac = context.RbacGroups.Count(x =>
                      (from l in lstIds select l).Contains((int)x.GroupId) &&
                       x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                       x.PermissionType == 0
                      );

                    if (t_securityPlanControllerRbac > 0)
                    {
                        // l_parentId lists the security plan ids named by those rows.
                        List<int> l_parentId = context.RbacGroups.Where(x =>
                          (from l in lstIds select l).Contains((int)x.GroupId) &&
                            x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                            x.PermissionType == 0
                         ).Select(x => (int)x.ParentId).ToList();

                        // Reads the plugin value rows belonging to those plans, keeping only rows
                        // whose ControlNumber is not empty.
                        List<sspPlugin_value> l_sspPluigin =
                          context.SspPluginValueTable.Where(x => l_parentId.Contains((int)x.SspId) && x.ControlNumber != "").ToList() ??
                          default!;

                        //Runat runtime create if null
                        if (l_sspPluigin.Count == 0)
                        {
                            // When no plan has plugin values, each plan's JSON is fetched through
                            // ConventionsHelper and passed to the control and component mappings,
                            // one plan at a time. l_sspPluigin is not read again afterwards, so
                            // the ids below come from the list as first queried.
                            for (int i = 0; i < l_parentId.Count; i++)
                            {
                                // FetchJsonDataFromHCL uses a ConventionsHelper built without
                                // services, while the two mapping calls each build one with
                                // userSvc and this context. Both mappings receive the same fetched
                                // Data for the same plan id.
                                var t_obj = await new ConventionsHelper().FetchJsonDataFromHCL(l_parentId[i]);
                                await new ConventionsHelper(userSvc, context).SSPControlMapping(t_obj.Data, l_parentId[i]);
                                await new ConventionsHelper(userSvc, context).SSPComponentMapping(t_obj.Data, l_parentId[i]);
                            }
                        }

                        // Plugin value ids, used to find the control implementations linked
                        // through PluginValueId.
                        List<int> sspPlugin_Ids =
                            l_sspPluigin.Select(x => x.Id).ToList() ?? default!;

                        // Ids of control implementations whose PluginValueId is one of those
                        // plugin values.
                        List<int> controlImplementations =
                         context.ControlImplementation.Where(y => sspPlugin_Ids.Contains((int)y.PluginValueId))
                         .Select(x => x.Id).ToList() ?? default!;

                        // Returns public, own or granted implementations plus those linked to the
                        // user's plans, ordered by Id and not yet executed.
                        return context.ControlImplementation.Where(y => y.BuiltIn == 0 &&
                         ((y.IsPublic == true || y.CreatedById == strUser) || t_ids.Contains(y.Id)) ||
                            controlImplementations.Contains((int)y.Id)
                            ).OrderBy(x => x.Id);
                    }
                    // Without security plan rows, only public, own or directly granted
                    // non-built-in implementations are returned, ordered by Id.
                    return context.ControlImplementation.Where(y => y.BuiltIn == 0 &&
                        ((y.IsPublic == true || y.CreatedById == strUser) || t_ids.Contains(y.Id))
                        ).OrderBy(x => x.Id);
                }
            }
            else
            {
                return context.ControlImplementation.Where(x => 1 == 2);
            }
        }

        /// <summary>
        /// Decides write access to control implementation intParentId. Admin for the literal 9 wins
        /// first. Next, intParentId is tried as a plugin value id; if that plugin value's security
        /// plan exists, update is allowed when CanUpdateSecurityPlan allows that plan or
        /// strUserName created it. After that come the implementation's creator and a group Write
        /// row on this exact id.
        /// </summary>
        public static async Task<bool> CanUpdateControlImplementation(ATLASDbContext context, IUserService userSvc, int intParentId,
            string strUserName, IIdentity identity)
        {
            bool isParentAdmin = await userSvc.IsAdminAsync(9);
            if (isParentAdmin)
            {
                return true;
            }
            else
            {

                // The same number is looked up in the plugin value table first, so an id present
                // in both tables goes through the plan path before the implementation itself is
                // read.
                var t_sspPlugin_values = context.SspPluginValueTable.Where(x => x.Id == intParentId).FirstOrDefault();

                if (t_sspPlugin_values != null)
                {
                    var t_sspData = await context.SecurityPlans.Where(x => x.Id == t_sspPlugin_values.SspId).FirstOrDefaultAsync();
                    if (t_sspData != null)
                    {
                        // CanUpdateSecurityPlan returns true for admin under the literal 3, for
                        // the plan's creator, or for a Write row on the plan, so any of these also
                        // allows update here.
                        var t_canUpdateSecurityPlan = await CanUpdateSecurityPlan(context, userSvc, t_sspPlugin_values.SspId,
              strUserName, identity);
                        if (t_canUpdateSecurityPlan || t_sspData.CreatedById == strUserName)
                        {
                            return true;
                        }
                    }
                }

                // The implementation is looked up by id with no tenant filter; a missing row makes
                // the creator test false through the null-conditional.
                IQueryable<controlImplementation> controlImpl = context.ControlImplementation.Where(record => record.Id == intParentId);
                controlImplementation t_controlImpl = controlImpl.FirstOrDefault();
                if (t_controlImpl?.CreatedById == strUserName)
                {
                    return true;
                }
            }
            // set the result to false by default
            //snapshot list of ids
            // for now, access policies are restricted to containing a single ID, but this logic is
            //  already prepared for the day they support more than one
            bool right_result = false;
            // A null group list leaves the result false.
            List<int> groupIds = (await userSvc.GetPermittedGroupIds(strUserName))?.ToList();

            if (groupIds != null)
            {
                // Only a Write row for the control implementation module on exactly intParentId
                // counts.
                List<RbacGroups> intMatchingGroups =
                   context.RbacGroups
                        .Where(x => x.ModuleId == (int)ModuleTypeEnum.ControlImplementation &&
                            (from g in groupIds select g).Contains((int)x.GroupId) &&
                            (x.ParentId == intParentId) &&
                            x.PermissionType == (int)PermissionTypeEnum.Write).ToList();

                // count each group access policy that contains the current resource
                if (intMatchingGroups.Count != 0)
                {
                    right_result = true;
                }
            }

            return right_result;
        }

        /// <summary>
        /// Control implementation version of CreateRbacRecordForIssues. A zero intModuleId is
        /// stored as the ControlImplementation module. All reads and the parent-admin check use the
        /// literal 9 instead of intModuleId.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForControlImplementation(ATLASDbContext context, int intTenantId, bool isAdmin,
    int intModuleId, int intParentId,
    int intGroupId, int intPermissionType, string strSessionUserId)
        {
            //Find all child records for association
            List<controlImplementation> lstChildForAssociation = await context.ControlImplementation
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Create/Update Rbac Record for Association
            foreach (controlImplementation cId in lstChildForAssociation)
            {
                RbacGroups t_rg = new()
                {
                    TenantId = intTenantId,
                    ModuleId = intModuleId != 0 ? intModuleId : (int)ModuleTypeEnum.ControlImplementation,
                    ParentId = cId.Id,
                    GroupId = intGroupId,
                    PermissionType = intPermissionType
                };

                // Each call is awaited per child, with the "ControlImplementation" label.
                await RbacHelper.CreateOrUpdateRbac(context, isAdmin, t_rg, strSessionUserId, "ControlImplementation");
            }

            // The grandparent comes from the parent implementation's ParentRecordId, with a
            // fallback to intParentId when it is null.
            int? intGrandparentId = (await context.ControlImplementation.FirstOrDefaultAsync(x => x.Id == intParentId &&
                                      x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForControlImplementations(context, intTenantId, isAdmin, 9,
                    intParentId, strSessionUserId);

            // Three checks run, and the first true one wins: parent admin under module 9, public
            // grandparent, public parent.
            if (await RbacHelper.IsUserParentAdmin(context, 9, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                (await GetGrandparentPermissionForControlImplementation(context, intGrandparentId ?? intParentId, intTenantId))
                || (await GetGrandparentPermissionForControlImplementation(context, intParentId, intTenantId)))
            {
                lst_rbac = await GetRbacRecordsForControlImplementations(context, intTenantId, true, 9, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Control implementation version of DeleteRbacRecordForIssues. It removes row intRbacId
        /// only where it points at a non-deleted child of intParentId, then reads the list with
        /// module id 9.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForControlImplementation(ATLASDbContext context,
            bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {

            //Find all child records for association
            List<controlImplementation> lstChildForAssociation = await context.ControlImplementation
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Delete Rbac Record for Association
            foreach (controlImplementation cId in lstChildForAssociation)
            {
                // A synchronous lookup per child, requiring tenant, child id and row id all to
                // match.
                RbacGroups t_rg = context.RbacGroups.FirstOrDefault(x =>
                    x.TenantId == intTenantId &&
                    x.ParentId == cId.Id &&
                    x.Id == intRbacId);

                if (t_rg != null)
                {
                    await RbacHelper.DeleteRbac(context, isAdmin, t_rg, strSessionUserId, "ControlImplementation");
                }
            }

            int? intGrandparentId = (await context.ControlImplementation.FirstOrDefaultAsync(x => x.Id == intParentId &&
            x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForControlImplementations(context, intTenantId, isAdmin, 9, intParentId,
                strSessionUserId);

            // Two checks run here: parent admin, or the grandparent (the parent when there is
            // none) being public.
            if (await RbacHelper.IsUserParentAdmin(context, 9, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                await GetGrandparentPermissionForControlImplementation(context, intGrandparentId ?? intParentId, intTenantId) == true)
            {
                lst_rbac = await GetRbacRecordsForControlImplementations(context, intTenantId, true, 9, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Only an admin or the implementation's creator changes IsPublic. The value 1 stores true
        /// and any other number false, and true is returned in both cases.
        /// </summary>
        private static async Task<bool> SetIsPublicForControlImplementation(ATLASDbContext context, bool isAdmin,
            int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {

            controlImplementation t_obj = await context.ControlImplementation.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();

            if (!isAdmin && t_obj.CreatedById != strSessionUserId)
            {
                return true;
            }

            t_obj.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }

        /// <summary>
        /// Returns IsPublic of the implementation with this id in the tenant; it serves both the
        /// grandparent and the parent checks.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForControlImplementation(ATLASDbContext context,
            int intGrandparentId, int intTenantId)
        {
            controlImplementation gp = await context.ControlImplementation.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();

            return gp.IsPublic;
        }

        /// <summary>
        /// Wrapper over GetRbacRecordForModule with the "ControlImplementation" label.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForControlImplementations(ATLASDbContext context,
            int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> lst_rbac = await RbacHelper.GetRbacRecordForModule(context, intTenantId, isAdmin, strSessionUserId,
                intModuleId, intParentId, "ControlImplementation");

            return lst_rbac;
        }

        /// <summary>
        /// Builds the list of components the user may see, using the same gates as
        /// GetControlImplementations. When the user's groups hold PermissionType 0 security plan
        /// rows, a chain of lookups runs: plan ids, plugin values, control implementations,
        /// implementation statements, and finally the component ids those statements name. Both
        /// non-empty results are run here and wrapped with AsQueryable, so callers get in-memory
        /// queries.
        /// </summary>
        public static async Task<IQueryable<Components>> GetComponents(ATLASDbContext context, IUserService userSvc,
            string strUser, IIdentity identity)
        {
            string strRole;
            List<int> lstIds = (await userSvc.GetPermittedGroupIds(strUser))?.ToList();

            int intResourceWitAccess = context.RbacGroups.Count(x =>
               (from g in lstIds select g).Contains((int)x.GroupId));

            // Zero rows in the user's groups, for any module, goes to the empty query at the end.
            if (intResourceWitAccess > 0)
            {
                var t_object = context.RbacGroups.Where(x =>
                   (from g in lstIds select g).Contains((int)x.GroupId)).FirstOrDefault();
                if (t_object != null)
                {
                    // Looks up the role for the first row's group, with a null GroupId looked up
                    // as 0; ModuleId 0 with no role name ends in an empty list.
                    string t_rolename = (await userSvc.GetUserRoleAsync(t_object.GroupId ?? 0)).Role;  //Everyon check
                    if (t_object.ModuleId == 0 && t_rolename == null)
                    {
                        return context.Components.Where(x => 1 == 2).ToList().AsQueryable();
                    }
                }
                else
                {
                    return context.Components.Where(x => 1 == 2).ToList().AsQueryable();
                }
                // Counts component rows in any group; with none, only the three admin roles
                // continue.
                var t_isAuthorizedToModule = context.RbacGroups.Count(y =>
                y.ModuleId == (int)ModuleTypeEnum.Components);
                strRole = (await userSvc.GetUserRoleAsync(CommonUtilities.GetSessionUserGroupId(context,
                    identity), strUser)) ?? default!; 
                if (t_isAuthorizedToModule == 0 && strRole != StringEnum.Administrator && strRole != StringEnum.Tenant_Admin
                    && strRole != StringEnum.BuiltIn_Admin)
                {
                    return context.Components.Where(x => 1 == 2);
                }
                else
                {
                    // t_ids holds the component ids granted to the user's groups with
                    // PermissionType 0.
                    var t_ids = context.RbacGroups.Where(x => x.PermissionType == 0 &&
                    x.ModuleId == (int)ModuleTypeEnum.Components && (from l in lstIds select l).Contains((int)x.GroupId))
                        .Select(x => x.ParentId).ToList();

                    // Any PermissionType 0 security plan row in the user's groups switches on the
                    // plan-based widening.
                    var t_securityPlanControllerRbac = context.RbacGroups.Count(x =>
                      (from l in lstIds select l).Contains((int)x.GroupId) &&
                       x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                       x.PermissionType == 0
                      );

                    if (t_securityPlanControllerRbac > 0)
                    {
                        //Get Parent Ids from SSP
                        List<int> l_parentId = context.RbacGroups.Where(x =>
                             (from l in lstIds select l).Contains((int)x.GroupId) &&
                             x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                             x.PermissionType == 0
                           ).Select(x => (int)x.ParentId).ToList();

                        //Get SSP Value via ssp ids
                        List<sspPlugin_value> l_sspPluigin =
                          context.SspPluginValueTable.Where(x => l_parentId.Contains((int)x.SspId) && x.ControlNumber != "").ToList() ??
                          default!;

                        //Runat runtime create if null
                        if (l_sspPluigin.Count == 0)
                        {
                            // Same on-demand mapping as in GetControlImplementations: for each
                            // plan, fetch JSON, then run the control and component mappings. The
                            // plugin list is not read again afterwards.
                            for (int i = 0; i < l_parentId.Count; i++)
                            {
                                var t_obj = await new ConventionsHelper().FetchJsonDataFromHCL(l_parentId[i]);
                                await new ConventionsHelper(userSvc, context).SSPControlMapping(t_obj.Data, l_parentId[i]);
                                await new ConventionsHelper(userSvc, context).SSPComponentMapping(t_obj.Data, l_parentId[i]);
                            }
                        }

                        List<int> sspPlugin_Ids =
                            l_sspPluigin.Select(x => x.Id).ToList() ?? default!;

                        //get plugin ids to get control?
                        List<int> controlImplementations =
                         context.ControlImplementation.Where(y => sspPlugin_Ids.Contains((int)y.PluginValueId))
                         .Select(x => x.Id).ToList() ?? default!;

                        // Component ids named by implementation statements whose imp_Id is one of
                        // the plan-linked control implementation ids.
                        List<int> components = context.ImplementationStatement.
                        Where(y => controlImplementations.Contains((int)y.imp_Id)).Select(y => y.ComponentId)?.ToList()!;

                        // ToList runs the query now, so the returned queryable holds a fixed
                        // in-memory snapshot.
                        return context.Components.Where(y => y.BuiltIn == 0 &&
                         ((y.IsPublic == true || y.CreatedById == strUser) || t_ids.Contains(y.Id)
                         || components.Contains(y.Id))
                         ).ToList().AsQueryable();
                    }

                    // Without plan rows this filter has no plan-derived ids, and it is also run
                    // immediately.
                    return context.Components.Where(y => y.BuiltIn == 0 &&
                        (y.IsPublic == true || y.CreatedById == strUser) || t_ids.Contains(y.Id)
                        ).ToList().AsQueryable();
                }
            }
            else
            {
                return context.Components.Where(x => 1 == 2);
            }
        }

        /// <summary>
        /// Decides write access to component intParentId: admin under the literal 10, then the
        /// component's creator, then a group Write row for the components module on this exact id.
        /// Otherwise it returns false.
        /// </summary>
        public static async Task<bool> CanUpdateComponent(ATLASDbContext context, IUserService userSvc, int intParentId,
            string strUserName, IIdentity identity)
        {
            bool isParentAdmin = await userSvc.IsAdminAsync(10);
            if (isParentAdmin)
            {
                return true;
            }
            else
            {
                // The component is looked up by id only; a missing component makes the creator
                // test false.
                IQueryable<Components> Components = context.Components.Where(record => record.Id == intParentId);
                Components t_components = Components.FirstOrDefault();
                if (t_components?.CreatedById == strUserName)
                {
                    return true;
                }
            }
            // set the result to false by default
            //snapshot list of ids
            // for now, access policies are restricted to containing a single ID, but this logic is
            //  already prepared for the day they support more than one
            bool right_result = false;
            // A null group list leaves the result false.
            List<int> groupIds = (await userSvc.GetPermittedGroupIds(strUserName))?.ToList();

            if (groupIds != null)
            {
                // Only a Write row on exactly this component counts, and one match is enough.
                List<RbacGroups> intMatchingGroups =
                   context.RbacGroups
                        .Where(x => x.ModuleId == (int)ModuleTypeEnum.Components &&
                            (from g in groupIds select g).Contains((int)x.GroupId) &&
                            x.ParentId == intParentId &&
                            x.PermissionType == (int)PermissionTypeEnum.Write).ToList();
                // count each group access policy that contains the current resource
                if (intMatchingGroups.Count != 0)
                {
                    right_result = true;
                }
            }

            return right_result;
        }

        /// <summary>
        /// Component version of CreateRbacRecordForIssues, with the "Components" label and
        /// intModuleId used both for the rows and for the reads.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForComponent(ATLASDbContext context, int intTenantId, bool isAdmin,
    int intModuleId, int intParentId,
    int intGroupId, int intPermissionType, string strSessionUserId)
        {
            //Find all child records for association
            List<Components> lstChildForAssociation = await context.Components
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Create/Update Rbac Record for Association
            foreach (Components cId in lstChildForAssociation)
            {
                // The child id becomes ParentId, and the module is stored as passed.
                RbacGroups t_rg = new()
                {
                    TenantId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = cId.Id,
                    GroupId = intGroupId,
                    PermissionType = intPermissionType
                };

                await RbacHelper.CreateOrUpdateRbac(context, isAdmin, t_rg, strSessionUserId, "Components");
            }

            // The grandparent comes from the parent component's ParentRecordId, falling back to
            // intParentId.
            int? intGrandparentId = (await context.Components.FirstOrDefaultAsync(x => x.Id == intParentId &&
                                      x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForComponent(context, intTenantId, isAdmin, intModuleId,
                    intParentId, strSessionUserId);

            // The first true among parent admin, public grandparent and public parent triggers the
            // admin read.
            if (await RbacHelper.IsUserParentAdmin(context, intModuleId, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                (await GetGrandparentPermissionForComponent(context, intGrandparentId ?? intParentId, intTenantId))
                || (await GetGrandparentPermissionForComponent(context, intParentId, intTenantId)))
            {
                lst_rbac = await GetRbacRecordsForComponent(context, intTenantId, true, intModuleId, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Component version of DeleteRbacRecordForIssues; its reads use the literal module id 10.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForComponent(ATLASDbContext context,
            bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {

            //Find all child records for association
            List<Components> lstChildForAssociation = await context.Components
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Delete Rbac Record for Association
            foreach (Components cId in lstChildForAssociation)
            {
                // Row intRbacId is removed only when it is attached to a non-deleted child
                // component of intParentId.
                RbacGroups t_rg = context.RbacGroups.FirstOrDefault(x =>
                    x.TenantId == intTenantId &&
                    x.ParentId == cId.Id &&
                    x.Id == intRbacId);

                if (t_rg != null)
                {
                    await RbacHelper.DeleteRbac(context, isAdmin, t_rg, strSessionUserId, "Components");
                }
            }

            int? intGrandparentId = (await context.Components.FirstOrDefaultAsync(x => x.Id == intParentId &&
            x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForComponent(context, intTenantId, isAdmin, 10, intParentId,
                strSessionUserId);

            // Two checks run: parent admin under 10, or the grandparent (the parent when there is
            // none) being public.
            if (await RbacHelper.IsUserParentAdmin(context, 10, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                await GetGrandparentPermissionForComponent(context, intGrandparentId ?? intParentId, intTenantId) == true)
            {
                lst_rbac = await GetRbacRecordsForComponent(context, intTenantId, true, 10, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Only an admin or the component's creator changes IsPublic. The value 1 means true and
        /// other numbers false, and true is returned either way.
        /// </summary>
        private static async Task<bool> SetIsPublicForComponent(ATLASDbContext context, bool isAdmin,
            int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {

            Components t_obj = await context.Components.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();

            if (!isAdmin && t_obj.CreatedById != strSessionUserId)
            {
                return true;
            }

            t_obj.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }

        /// <summary>
        /// Returns IsPublic of the component with this id in the tenant.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForComponent(ATLASDbContext context,
            int intGrandparentId, int intTenantId)
        {
            Components gp = await context.Components.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();

            return gp.IsPublic;
        }

        /// <summary>
        /// Wrapper over GetRbacRecordForModule with the "Components" label.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForComponent(ATLASDbContext context,
            int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> lst_rbac = await RbacHelper.GetRbacRecordForModule(context, intTenantId, isAdmin, strSessionUserId,
                intModuleId, intParentId, "Components");

            return lst_rbac;
        }

        /// <summary>
        /// Builds the list of policies the user may see, using the same gates as GetComponents. The
        /// plan-based widening ends in PolicyControlMapping, adding policies mapped to control
        /// implementations that hang off the plugin values of the user's readable security plans.
        /// Non-empty results are run immediately and wrapped with AsQueryable.
        /// </summary>
        public static async Task<IQueryable<policies>> GetPolicies(ATLASDbContext context, IUserService userSvc,
            string strUser, IIdentity identity)
        {
            string strRole;
            List<int> lstIds = (await userSvc.GetPermittedGroupIds(strUser))?.ToList();

            // Zero rows for the user's groups ends in the empty query at the end.
            int intResourceWitAccess = context.RbacGroups.Count(x =>
               (from g in lstIds select g).Contains((int)x.GroupId));
            if (intResourceWitAccess > 0)
            {
                var t_object = context.RbacGroups.Where(x =>
                   (from g in lstIds select g).Contains((int)x.GroupId)).FirstOrDefault();
                if (t_object != null)
                {
                    // The first-row role check: ModuleId 0 together with a null role name gives an
                    // empty list.
                    string t_rolename = (await userSvc.GetUserRoleAsync(t_object.GroupId ?? 0)).Role;  //Everyon check
                    if (t_object.ModuleId == 0 && t_rolename == null)
                    {
                        return context.Policies.Where(x => 1 == 2).ToList().AsQueryable();
                    }
                }
                else
                {
                    return context.Policies.Where(x => 1 == 2).ToList().AsQueryable();
                }
                // Counts policy rows in any group; with none, only the three admin roles pass.
                var t_isAuthorizedToModule = context.RbacGroups.Count(y =>
                y.ModuleId == (int)ModuleTypeEnum.Policies);

                // A null role stays null through ?? default! and fails all three admin
                // comparisons.
                strRole = (await userSvc.GetUserRoleAsync(CommonUtilities.GetSessionUserGroupId(context,
                    identity), strUser)) ?? default!;     //Admin check
                if (t_isAuthorizedToModule == 0 && strRole != StringEnum.Administrator &&
                    strRole != StringEnum.Tenant_Admin &&
                    strRole != StringEnum.BuiltIn_Admin)
                {
                    return context.Policies.Where(x => 1 == 2);
                }
                else
                {
                    // t_ids holds the policy ids granted to the user's groups with PermissionType
                    // 0.
                    var t_ids = context.RbacGroups.Where(x => x.PermissionType == 0 &&
                    x.ModuleId == (int)ModuleTypeEnum.Policies && (from l in lstIds select l).Contains((int)x.GroupId))
                        .Select(x => x.ParentId).ToList();

                    // Any PermissionType 0 security plan row in the user's groups switches on the
                    // widening.
                    var t_securityPlanControllerRbac = context.RbacGroups.Count(x =>
                      (from l in lstIds select l).Contains((int)x.GroupId) &&
                       x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                       x.PermissionType == 0
                      );

                    if (t_securityPlanControllerRbac > 0)
                    {
                        List<int> l_parentId = context.RbacGroups.Where(x =>
                          (from l in lstIds select l).Contains((int)x.GroupId) &&
                            x.ModuleId == (int)ModuleTypeEnum.Securityplan &&
                            x.PermissionType == 0
                         ).Select(x => (int)x.ParentId).ToList();

                        List<sspPlugin_value> l_sspPluigin =
                          context.SspPluginValueTable.Where(x => l_parentId.Contains((int)x.SspId) && x.ControlNumber != "").ToList() ??
                          default!;

                        //Runat runtime create if null
                        if (l_sspPluigin.Count == 0)
                        {
                            // On-demand mapping for each plan, as in GetControlImplementations;
                            // the plugin list is used as first queried.
                            for (int i = 0; i < l_parentId.Count; i++)
                            {
                                var t_obj = await new ConventionsHelper().FetchJsonDataFromHCL(l_parentId[i]);
                                await new ConventionsHelper(userSvc, context).SSPControlMapping(t_obj.Data, l_parentId[i]);
                                await new ConventionsHelper(userSvc, context).SSPComponentMapping(t_obj.Data, l_parentId[i]);
                            }
                        }

                        List<int> sspPlugin_Ids =
                            l_sspPluigin.Select(x => x.Id).ToList() ?? default!;

                        //get plugin ids to get control?
                        List<int> controlImplementations =
                         context.ControlImplementation.Where(y => sspPlugin_Ids.Contains((int)y.PluginValueId))
                         .Select(x => x.Id).ToList() ?? default!;

                        // Policy ids mapped through ControlImpId to the plan-linked control
                        // implementations.
                        List<int> policies = context.PolicyControlMapping.
                        Where(y => controlImplementations.Contains((int)y.ControlImpId)).Select(y => y.PolicyId)?.ToList()!;

                        // Fetches into memory now the non-built-in policies that are public, own,
                        // directly granted or plan-linked.
                        return context.Policies.Where(y => y.BuiltIn == 0 &&
                         ((y.IsPublic == true || y.CreatedById == strUser) || t_ids.Contains(y.Id)
                         || policies.Contains(y.Id))
                         ).ToList().AsQueryable();
                    }

                    // Without plan rows the plan-linked term is dropped, and the query is still
                    // run here.
                    return context.Policies.Where(y => y.BuiltIn == 0 &&
                        ((y.IsPublic == true || y.CreatedById == strUser) || t_ids.Contains(y.Id))
                        ).ToList().AsQueryable();
                }
            }
            else
            {
                return context.Policies.Where(x => 1 == 2);
            }
        }

        /// <summary>
        /// Decides write access to policy intParentId: admin under the literal 11, then the
        /// creator, then a group Write row for the policies module on this exact id. Otherwise it
        /// returns false.
        /// </summary>
        public static async Task<bool> CanUpdatePolicies(ATLASDbContext context, IUserService userSvc, int intParentId,
            string strUserName, IIdentity identity)
        {
            bool isParentAdmin = await userSvc.IsAdminAsync(11);
            if (isParentAdmin)
            {
                return true;
            }
            else
            {
                // The policy is looked up by id only; a missing policy makes the creator test
                // false.
                IQueryable<policies> policies = context.Policies.Where(record => record.Id == intParentId);
                policies t_policies = policies.FirstOrDefault();
                if (t_policies?.CreatedById == strUserName)
                {
                    return true;
                }
            }
            // set the result to false by default
            //snapshot list of ids
            // for now, access policies are restricted to containing a single ID, but this logic is
            //  already prepared for the day they support more than one
            bool right_result = false;
            // A null group list keeps the default false.
            List<int> groupIds = (await userSvc.GetPermittedGroupIds(strUserName))?.ToList();

            if (groupIds != null)
            {
                // One Write row naming exactly this policy, held by one of the user's groups, is
                // enough.
                List<RbacGroups> intMatchingGroups =
                   context.RbacGroups
                        .Where(x => x.ModuleId == (int)ModuleTypeEnum.Policies &&
                            (from g in groupIds select g).Contains((int)x.GroupId) &&
                            x.ParentId == intParentId &&
                            x.PermissionType == (int)PermissionTypeEnum.Write).ToList();

                // count each group access policy that contains the current resource
                if (intMatchingGroups.Count != 0)
                {
                    right_result = true;
                }
            }

            return right_result;
        }

        /// <summary>
        /// Policy version of CreateRbacRecordForIssues, with the "Policies" label.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForPolicies(ATLASDbContext context, int intTenantId, bool isAdmin,
    int intModuleId, int intParentId,
    int intGroupId, int intPermissionType, string strSessionUserId)
        {
            //Find all child records for association
            List<policies> lstChildForAssociation = await context.Policies
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Create/Update Rbac Record for Association
            foreach (policies cId in lstChildForAssociation)
            {
                // The child id becomes ParentId, and the module is stored as passed.
                RbacGroups t_rg = new()
                {
                    TenantId = intTenantId,
                    ModuleId = intModuleId,
                    ParentId = cId.Id,
                    GroupId = intGroupId,
                    PermissionType = intPermissionType
                };

                await RbacHelper.CreateOrUpdateRbac(context, isAdmin, t_rg, strSessionUserId, "Policies");
            }

            // The grandparent comes from the parent policy's ParentRecordId, or intParentId when
            // that is null.
            int? intGrandparentId = (await context.Policies.FirstOrDefaultAsync(x => x.Id == intParentId &&
                                      x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForPolicies(context, intTenantId, isAdmin, intModuleId,
                    intParentId, strSessionUserId);

            // Parent admin, public grandparent or public parent, checked in that order with the
            // first true winning, triggers the admin read.
            if (await RbacHelper.IsUserParentAdmin(context, intModuleId, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                (await GetGrandparentPermissionForPolicies(context, intGrandparentId ?? intParentId, intTenantId))
                || (await GetGrandparentPermissionForPolicies(context, intParentId, intTenantId)))
            {
                lst_rbac = await GetRbacRecordsForPolicies(context, intTenantId, true, intModuleId, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Policy version of DeleteRbacRecordForIssues; its reads use the literal module id 11.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForPolicies(ATLASDbContext context,
            bool isAdmin, int intTenantId, int intParentId, int intRbacId, string strSessionUserId)
        {

            //Find all child records for association
            List<policies> lstChildForAssociation = await context.Policies
                .Where(x => x.TenantsId == intTenantId &&
                            x.IsDeleted == 0 &&
                            x.ParentRecordId == intParentId)
                .ToListAsync();

            //Delete Rbac Record for Association
            foreach (policies cId in lstChildForAssociation)
            {
                // Row intRbacId is removed only if it points at a non-deleted child policy of
                // intParentId.
                RbacGroups t_rg = context.RbacGroups.FirstOrDefault(x =>
                    x.TenantId == intTenantId &&
                    x.ParentId == cId.Id &&
                    x.Id == intRbacId);

                if (t_rg != null)
                {
                    await RbacHelper.DeleteRbac(context, isAdmin, t_rg, strSessionUserId, "Policies");
                }
            }

            int? intGrandparentId = (await context.Policies.FirstOrDefaultAsync(x => x.Id == intParentId &&
            x.TenantsId == intTenantId)).ParentRecordId;

            List<RbacGroups> lst_rbac = await GetRbacRecordsForPolicies(context, intTenantId, isAdmin, 11, intParentId,
                strSessionUserId);

            // Two checks run, as in the other delete helpers.
            if (await RbacHelper.IsUserParentAdmin(context, 11, isAdmin, intTenantId,
                strSessionUserId, intGrandparentId ?? intParentId) ||
                await GetGrandparentPermissionForPolicies(context, intGrandparentId ?? intParentId, intTenantId) == true)
            {
                lst_rbac = await GetRbacRecordsForPolicies(context, intTenantId, true, 11, intParentId,
                    strSessionUserId);
            }

            return lst_rbac;
        }

        /// <summary>
        /// Only an admin or the policy's creator changes IsPublic. The value 1 is true and other
        /// numbers false, and true is returned either way.
        /// </summary>
        private static async Task<bool> SetIsPublicForPolicies(ATLASDbContext context, bool isAdmin,
            int intTenantId, int intParentId, int isPublic, string strSessionUserId)
        {

            policies t_obj = await context.Policies.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId)
                .FirstOrDefaultAsync();

            if (!isAdmin && t_obj.CreatedById != strSessionUserId)
            {
                return true;
            }

            t_obj.IsPublic = isPublic == 1 ? true : false;
            await context.SaveChangesAsync();

            return true;
        }

        /// <summary>
        /// Returns IsPublic of the policy with this id in the tenant.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForPolicies(ATLASDbContext context,
            int intGrandparentId, int intTenantId)
        {
            policies gp = await context.Policies.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId)
                .FirstOrDefaultAsync();

            return gp.IsPublic;
        }

        /// <summary>
        /// Wrapper over GetRbacRecordForModule with the "Policies" label.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForPolicies(ATLASDbContext context,
            int intTenantId, bool isAdmin, int intModuleId, int intParentId, string strSessionUserId)
        {
            List<RbacGroups> lst_rbac = await RbacHelper.GetRbacRecordForModule(context, intTenantId, isAdmin,
                strSessionUserId, intModuleId, intParentId, "Policies");

            return lst_rbac;
        }
    }
}
