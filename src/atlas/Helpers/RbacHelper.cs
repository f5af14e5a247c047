/*
 * Routes role-based access requests for records in each Atlas module to per-module routines. Those
 * requests are: listing a parent record's group grants, checking read access on a hierarchy root,
 * adding and removing group grants, and switching a record's public flag. Each public entry point
 * first resolves the caller's tenant through userSvc, and every one except the grandparent check
 * also resolves the Administrator role flag and the caller's user Id. It then compares the
 * incoming module id or module name against the AtlasModules entries one by one and forwards to
 * the first matching per-module method. That method's result is handed back unchanged. No state is
 * kept between calls; everything flows through the ATLASDbContext and the arguments.
 */
using System.Security.Principal;
using atlas.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        #region READ

        /// <summary>
        /// Returns the group grants on parent record intParentId of the module named by
        /// intModuleId, as produced by that module's GetRbacRecordsFor method. The tenant, admin
        /// flag and caller Id go to that method so it can scope the list. An id that matches no
        /// branch skips every call and returns the empty list, which callers cannot tell apart from
        /// a record that has no grants.
        /// </summary>
        public static async Task<List<RbacGroups>> GetRbacRecords(ATLASDbContext context
            , Atlas.ServiceContracts.IUserService userSvc
            , int intModuleId
            , int intParentId
            , string strUser
            , IIdentity identity)
        {
            // All three lookups run before any module is matched, so they cost a service call each
            // even when intModuleId fits no branch. Tenant and Id come from strUser, while the
            // role check reads identity; both must describe the same caller for the values to
            // agree.
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            // The role is matched by the literal name Administrator. Here the flag is only
            // forwarded; this method grants nothing on its own because of it.
            var isAdmin = userSvc.IsUserInRole(identity, "Administrator");
            // The user record is fetched separately from the tenant lookup even though both use
            // the same strUser.
            var user = await userSvc.GetUserByUserName(strUser);
            // user.Id is read with no null check, so strUser must name a user the service can find
            // before any branch is reached.
            var strUserId = user.Id;
            // Starts empty and is only replaced inside a matching branch, so it is the result for
            // any module id outside the chain below.
            var lst = new List<RbacGroups>();

            // Each condition recomputes a module id from its AtlasModules name through
            // ModuleIdentification.GetModuleId, and the chain stops at the first equal value. For
            // example, an id equal to the Assets id fails the Assessments test, passes the Assets
            // test, and no later branch is evaluated. A new module needs both a branch here and
            // its own per-module method.
            if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments))
            {
                // Read and create calls pass context, tenantId, isAdmin in that order, whereas the
                // delete and update dispatchers pass isAdmin before tenantId. Copy a call from the
                // same region when adding a branch.
                var result = await GetRbacRecordsForAssessment(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assets))
            {
                var result = await GetRbacRecordsForAsset(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases))
            {
                // The Cases module is served by the singular-named GetRbacRecordsForCase; helper
                // names do not always mirror the AtlasModules names.
                var result = await GetRbacRecordsForCase(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization))
            {
                var result = await GetRbacRecordsForCategorization(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis))
            {
                var result = await GetRbacRecordsForCausalAnalysis(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls))
            {
                var result = await GetRbacRecordsForDataCalls(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions))
            {
                var result = await GetRbacRecordsForExceptions(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Incidents))
            {
                var result = await GetRbacRecordsForIncidents(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections))
            {
                var result = await GetRbacRecordsForInterconnections(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues))
            {
                var result = await GetRbacRecordsForIssues(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans))
            {
                var result = await GetRbacRecordsForSecurityPlans(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls))
            {
                // Controls is served by GetRbacRecordsForControlImplementations (plural), while
                // the grandparent, create, delete and update paths call the singular
                // ControlImplementation form.
                var result = await GetRbacRecordsForControlImplementations(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
            {
                var result = await GetRbacRecordsForComponent(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies))
            {
                var result = await GetRbacRecordsForPolicies(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects))
            {
                var result = await GetRbacRecordsForProjects(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Requirements))
            {
                var result = await GetRbacRecordsForRequirements(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks))
            {
                var result = await GetRbacRecordsForRisks(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles))
            {
                var result = await GetRbacRecordsForSecurityProfiles(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain))
            {
                var result = await GetRbacRecordsForSupplyChain(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks))
            {
                var result = await GetRbacRecordsForTasks(context, tenantId, isAdmin, intModuleId, intParentId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats))
            {
                // Threats is the last test; a module id that fails it leaves lst as the empty list
                // created above.
                var result = await GetRbacRecordsForThreats(context, tenantId, isAdmin, intModuleId, intParentId,  strUserId);

                lst = result;
            }

            // The list is returned exactly as the matched branch produced it, with no filtering
            // here.
            return lst;
        }

        /// <summary>
        /// Get the read permission for a module identified as the root of a module hierarchy.
        /// </summary>
        /// <param name="strGrandparentModule">Identify the parent module name in a module hierarchy</param>
        /// <param name="intGrandparentId">the parent id of the module</param>
        /// <param name="strUserName">the name of the user for reference</param>
        public static async Task<bool> GetGrandparentPermission(ATLASDbContext context
            , Atlas.ServiceContracts.IUserService userSvc
            , string strGrandparentModule
            , int intGrandparentId
            , string strUserName)
        {
            // Only the tenant is looked up here. No admin flag or user Id is resolved or passed
            // on, so each per-module check receives just the context, the grandparent record id
            // and the tenant.
            var tenantId = await userSvc.GetUserTenantByUserName(strUserName);

            // Names are compared with string ==, which is ordinal and case-sensitive, so a name
            // that differs from an AtlasModules value only in letter case matches no branch. Each
            // branch returns at once instead of assigning a variable as the other dispatchers do.
            if (strGrandparentModule == AtlasModules.Assessments)
            {
                var result = await GetGrandparentPermissionForAssessment(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Assets)
            {
                var result = await GetGrandparentPermissionForAsset(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Categorization)
            {
                var result = await GetGrandparentPermissionForCategorization(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.CausalAnalysis)
            {
                // Categorization, CausalAnalysis and Cases are tested in a different order here
                // than in GetRbacRecords; with distinct names the order does not change which
                // branch runs.
                var result = await GetGrandparentPermissionForCausalAnalysis(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Cases)
            {
                var result = await GetGrandparentPermissionForCase(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.DataCalls)
            {
                var result = await GetGrandparentPermissionForDataCalls(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Exceptions)
            {
                var result = await GetGrandparentPermissionForExceptions(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Incidents)
            {
                var result = await GetGrandparentPermissionForIncidents(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Interconnections)
            {
                var result = await GetGrandparentPermissionForInterconnections(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Issues)
            {
                var result = await GetGrandparentPermissionForIssues(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.SecurityPlans)
            {
                var result = await GetGrandparentPermissionForSecurityPlans(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Controls)
            {
                // Controls maps to the singular GetGrandparentPermissionForControlImplementation
                // here.
                var result = await GetGrandparentPermissionForControlImplementation(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Components)
            {
                var result = await GetGrandparentPermissionForComponent(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Policies)
            {
                var result = await GetGrandparentPermissionForPolicies(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Projects)
            {
                var result = await GetGrandparentPermissionForProjects(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Requirements)
            {
                var result = await GetGrandparentPermissionForRequirements(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Risks)
            {
                var result = await GetGrandparentPermissionForRisks(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.SecurityProfiles)
            {
                var result = await GetGrandparentPermissionForSecurityProfiles(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.SupplyChain)
            {
                var result = await GetGrandparentPermissionForSupplyChain(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Tasks)
            {
                var result = await GetGrandparentPermissionForTasks(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.Threats)
            {
                // None is compared only after every real module name has failed to match, so a
                // record with no grandparent is recognised last in the chain.
                var result = await GetGrandparentPermissionForThreats(context, intGrandparentId, tenantId);

                return result;
            }
            else if (strGrandparentModule == AtlasModules.None)
            {
                // A record with no grandparent stays readable, as in RbacService.GetGrandparentPermissionFor.
                return true;
            }

            // A module name that matches none of the branches above falls through to here, so an
            // unrecognised or misspelled grandparent module is reported as not readable. Callers that
            // use this result to gate access get a denial for any name outside the listed set, so a
            // new module needs its own branch before it can be checked.
            return false;
        }

        #endregion


        #region CREATE

        /// <summary>
        /// Adds a grant of type intPermissionType for group intGroupId on parent record intParentId
        /// through the module's CreateRbacRecordFor method, and returns the list that method
        /// produces. intGroupId and intPermissionType are passed through here without any check. A
        /// module id matching no branch creates nothing and returns an empty list.
        /// </summary>
        public static async Task<List<RbacGroups>> CreateRbacRecord(ATLASDbContext context
            , Atlas.ServiceContracts.IUserService userSvc
            , int intModuleId
            , int intParentId
            , int intGroupId
            , int intPermissionType
            , string strUser
            , IIdentity identity)
        {
            // Same lookups as GetRbacRecords and likewise done before dispatch: strUser gives
            // tenant and Id, while identity alone decides isAdmin.
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var isAdmin = userSvc.IsUserInRole(identity, "Administrator");
            var user = await userSvc.GetUserByUserName(strUser);
            // As in the read path, the user lookup result is dereferenced directly, so an unknown
            // strUser fails here before any grant is attempted.
            var strUserId = user.Id;
            // Remains empty, and is returned as such, when no branch matches.
            var lst = new List<RbacGroups>();

            if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments))
            {
                // Every create call places intGroupId and intPermissionType between intParentId
                // and strUserId, after the tenant and admin values.
                var result = await CreateRbacRecordForAssessment(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assets))
            {
                var result = await CreateRbacRecordForAsset(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases))
            {
                // The Cases module again maps to the singular Case form of the helper name.
                var result = await CreateRbacRecordForCase(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization))
            {
                var result = await CreateRbacRecordForCategorization(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis))
            {
                var result = await CreateRbacRecordForCausalAnalysis(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls))
            {
                var result = await CreateRbacRecordForDataCalls(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions))
            {
                var result = await CreateRbacRecordForExceptions(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Incidents))
            {
                var result = await CreateRbacRecordForIncidents(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections))
            {
                var result = await CreateRbacRecordForInterconnections(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues))
            {
                var result = await CreateRbacRecordForIssues(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans))
            {
                var result = await CreateRbacRecordForSecurityPlans(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls))
            {
                // Controls maps to the singular CreateRbacRecordForControlImplementation here.
                var result = await CreateRbacRecordForControlImplementation(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
            {
                var result = await CreateRbacRecordForComponent(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies))
            {
                var result = await CreateRbacRecordForPolicies(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects))
            {
                var result = await CreateRbacRecordForProjects(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Requirements))
            {
                var result = await CreateRbacRecordForRequirements(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks))
            {
                var result = await CreateRbacRecordForRisks(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles))
            {
                var result = await CreateRbacRecordForSecurityProfiles(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain))
            {
                var result = await CreateRbacRecordForSupplyChain(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks))
            {
                var result = await CreateRbacRecordForTasks(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats))
            {
                // Threats closes the chain; a module id that fails it leaves lst empty, so nothing
                // is added for it.
                var result = await CreateRbacRecordForThreats(context, tenantId, isAdmin, intModuleId, intParentId, intGroupId, intPermissionType, strUserId);

                lst = result;
            }

            // The list is returned as the matched branch produced it.
            return lst;
        }

        #endregion


        #region DELETE

        /// <summary>
        /// Removes the grant identified by intRbacId from parent record intParentId through the
        /// module's DeleteRbacRecordFor method, and returns that method's list. Unlike read and
        /// create, intModuleId is not forwarded; it is only used to choose the branch. An unmatched
        /// module id removes nothing and returns an empty list.
        /// </summary>
        public static async Task<List<RbacGroups>> DeleteRbacRecord(ATLASDbContext context
            , Atlas.ServiceContracts.IUserService userSvc
            , int intModuleId
            , int intParentId
            , int intRbacId
            , string strUser
            , IIdentity identity)
        {
            // Lookups match the read and create paths and run before dispatch, so an unknown
            // strUser fails here before any grant is removed.
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var isAdmin = userSvc.IsUserInRole(identity, "Administrator");
            var user = await userSvc.GetUserByUserName(strUser);
            var strUserId = user.Id;
            // Left empty when no branch matches.
            var lst = new List<RbacGroups>();

            if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments))
            {
                // isAdmin comes before tenantId in every delete call, the reverse of the read and
                // create calls. The caller's Id is still passed last.
                var result = await DeleteRbacRecordForAssessment(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assets))
            {
                var result = await DeleteRbacRecordForAsset(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization))
            {
                // Categorization is tested before Cases in this chain, unlike in the read and
                // create chains; with distinct module ids the order does not change the outcome.
                var result = await DeleteRbacRecordForCategorization(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis))
            {
                var result = await DeleteRbacRecordForCausalAnalysis(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases))
            {
                var result = await DeleteRbacRecordForCase(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls))
            {
                var result = await DeleteRbacRecordForDataCalls(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions))
            {
                var result = await DeleteRbacRecordForExceptions(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Incidents))
            {
                var result = await DeleteRbacRecordForIncidents(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections))
            {
                var result = await DeleteRbacRecordForInterconnections(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues))
            {
                var result = await DeleteRbacRecordForIssues(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans))
            {
                var result = await DeleteRbacRecordForSecurityPlans(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls))
            {
                // Controls maps to the singular DeleteRbacRecordForControlImplementation here.
                var result = await DeleteRbacRecordForControlImplementation(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
            {
                var result = await DeleteRbacRecordForComponent(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies))
            {
                var result = await DeleteRbacRecordForPolicies(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects))
            {
                var result = await DeleteRbacRecordForProjects(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Requirements))
            {
                var result = await DeleteRbacRecordForRequirements(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks))
            {
                // Qualifying the call with RbacHelper names this same class, so it resolves just
                // as the unqualified calls around it do.
                var result = await RbacHelper.DeleteRbacRecordForRisks(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles))
            {
                var result = await DeleteRbacRecordForSecurityProfiles(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain))
            {
                var result = await DeleteRbacRecordForSupplyChain(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks))
            {
                var result = await DeleteRbacRecordForTasks(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats))
            {
                // Threats is the final test; a module id that fails it leaves lst empty.
                var result = await DeleteRbacRecordForThreats(context, isAdmin, tenantId, intParentId, intRbacId, strUserId);

                lst = result;
            }

            // The list is returned as the matched branch produced it.
            return lst;
        }

        #endregion


        #region UPDATE

        /// <summary>
        /// Sets the public flag on parent record intParentId of the given module through the
        /// module's SetIsPublicFor method, and returns that method's bool. isPublic is an int
        /// passed through unchanged, so how values such as 0 and 1 are read is up to the per-module
        /// method. For a module id matching no branch nothing is called and false is returned, so
        /// callers cannot tell that case from a false reported by a per-module method.
        /// </summary>
        public static async Task<bool> SetIsPublic(ATLASDbContext context
            , Atlas.ServiceContracts.IUserService userSvc
            , int intModuleId
            , int intParentId
            , int isPublic
            , string strUser
            , IIdentity identity)
        {
            // Same lookups as the other dispatchers, run before any branch is chosen; identity
            // decides isAdmin while strUser supplies tenant and Id.
            var tenantId = await userSvc.GetUserTenantByUserName(strUser);
            var isAdmin = userSvc.IsUserInRole(identity, "Administrator");
            var user = await userSvc.GetUserByUserName(strUser);
            var strUserId = user.Id;
            // Defaults to false and is overwritten only inside a matched branch.
            var retVal = false;

            if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assessments))
            {
                // As in DELETE, the call passes isAdmin before tenantId and leaves out
                // intModuleId, naming the module only through the method called.
                var result = await SetIsPublicForAssessment(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Assets))
            {
                var result = await SetIsPublicForAsset(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Cases))
            {
                var result = await SetIsPublicForCase(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Categorization))
            {
                var result = await SetIsPublicForCategorization(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.CausalAnalysis))
            {
                var result = await SetIsPublicForCausalAnalysis(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.DataCalls))
            {
                var result = await SetIsPublicForDataCalls(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Exceptions))
            {
                var result = await SetIsPublicForExceptions(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Incidents))
            {
                var result = await SetIsPublicForIncidents(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Interconnections))
            {
                var result = await SetIsPublicForInterconnections(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Issues))
            {
                var result = await SetIsPublicForIssues(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans))
            {
                var result = await SetIsPublicForSecurityPlans(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Controls))
            {
                // Controls maps to the singular SetIsPublicForControlImplementation here.
                var result = await SetIsPublicForControlImplementation(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Components))
            {
                var result = await SetIsPublicForComponent(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Policies))
            {
                var result = await SetIsPublicForPolicies(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Projects))
            {
                var result = await SetIsPublicForProjects(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Requirements))
            {
                var result = await SetIsPublicForRequirements(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Risks))
            {
                var result = await SetIsPublicForRisks(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SecurityProfiles))
            {
                var result = await SetIsPublicForSecurityProfiles(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.SupplyChain))
            {
                var result = await SetIsPublicForSupplyChain(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Tasks))
            {
                var result = await SetIsPublicForTasks(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }
            else if (intModuleId == ModuleIdentification.GetModuleId(AtlasModules.Threats))
            {
                // Threats is the last test; a module id that fails it leaves retVal false.
                var result = await SetIsPublicForThreats(context, isAdmin, tenantId, intParentId, isPublic, strUserId);

                retVal = result;
            }

            // The matched method's bool is returned as is; no further check happens here.
            return retVal;
        }

        #endregion
    }
}
