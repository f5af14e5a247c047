/*
 * Builds per-user authorization queries for security plans and their profiles, and answers two
 * product-owner questions. Each method first resolves the caller through IUserService and wraps
 * the given context in a new UnitOfWork. The two query methods share one rule set: the user's
 * Product picks a permission product area. Non-System users then see plans owned by or shared with
 * their client, need either the su role or a Read, Edit, CanDeploy or Comment permission, and are
 * limited to their organization unless it is 0. System users see only plans with an Administer
 * permission. GetProductOwnerName and EnableChangeStatus both compare the user's "First Last" name
 * against productOwner global configuration values.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using HotChocolate.Types;
using System.Security.Claims;
using Atlas.ServiceContracts;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {

        /// <summary>
        /// Returns a deferred query: the user lookups run now, but no plan or permission rows are
        /// read until the caller enumerates the result.
        /// </summary>
        public async static Task<IQueryable<security_plans>> GetAuthorizedSecurityPlans(atlas.Models.ATLASDbContext context, IUserService userSvc, IIdentity identity, string strUser)
        {
            // The numeric id feeds the permission subqueries, while the full user record supplies
            // Product, UserType, Client, SecurityRole and OrganizationId for the filters below.
            int userId = await userSvc.GetUserIdAsync(identity);
            var user = await userSvc.GetUserFromUserId(userId);

            // The returned query stays bound to this context, so the context must outlive the
            // caller's enumeration.
            var unitOfWork = new atlas.Models.UnitOfWork(context);

            string productArea;
            // Only the exact value "EPAS" maps to "SA". Any other Product, including null, maps to
            // "MTS", so only permissions with that ProductArea count.
            if (user.Product == "EPAS")
            {
                productArea = "SA";
            }
            else
            {
                productArea = "MTS";
            }

            IQueryable<security_plans> query;
            // Only the exact UserType "System" takes the Administer-only branch. Every other
            // value, including null, goes through the client, role and organization checks.
            if (user.UserType != "System")
            {
                // The client test (the plan's own Products equals the user's Client, or a
                // shared-client row names that Client) is ANDed with the role-or-permission test
                // and the organization test. The Contains checks compare by plan_id only, so
                // several matching permission or sharing rows still yield each plan once.
                query = from sp in unitOfWork.SecurityPlanRepository.AsQueryable()
                        where
                               (sp.Products.Equals(user.Client)
                            || (from sp1 in unitOfWork.SecurityPlanRepository.AsQueryable()
                                       join sp2 in unitOfWork.SecurityPlanSharedClientRepository.AsQueryable()
                                                 on sp1.SecurityPlanId equals sp2.SecurityPlanId
                                       where sp2.Client == user.Client
                                       select new
                                       {
                                           plan_id = sp1.SecurityPlanId
                                       }).Contains(new { plan_id = sp.SecurityPlanId }))
                            && ((user.SecurityRole == "su"
                                || ((from p in unitOfWork.PermissionRepository.AsQueryable()
                                               where p.UserId == userId
                                               && (p.ProductArea == productArea)
                                               && (p.Action == "Read"
                                                || p.Action == "Edit"
                                                || p.Action == "CanDeploy"
                                                || p.Action == "Comment")
                                               select new { plan_id = p.SecurityPlanId }).Contains(new { plan_id = sp.SecurityPlanId })) == true)) && (sp.OrganizationId == user.OrganizationId || 0 == user.OrganizationId)
                        select sp;
            }
            else
            {
                // This branch ignores client, role and organization entirely. A System user, even
                // one with role su, sees nothing unless an Administer permission for the plan
                // exists in the product area.
                query = from sp in unitOfWork.SecurityPlanRepository.AsQueryable()
                        where ((from p in unitOfWork.PermissionRepository.AsQueryable()                                               
                                               where p.UserId == userId
                                               && p.ProductArea == productArea
                                               && p.Action == "Administer"
                                               select new { plan_id = p.SecurityPlanId }).Contains(new { plan_id = sp.SecurityPlanId })) == true
                        select sp;
            }

            return query;
        }

        /// <summary>
        /// Applies exactly the same visibility rules as GetAuthorizedSecurityPlans but projects
        /// each visible plan's Profiles collection.
        /// </summary>
        public async static Task<IQueryable<profiles>> GetAuthorizedProfiles(atlas.Models.ATLASDbContext context, IUserService userSvc, IIdentity identity, string strUser)
        {
            int userId = await userSvc.GetUserIdAsync(identity);
            var user = await userSvc.GetUserFromUserId(userId);

            var unitOfWork = new atlas.Models.UnitOfWork(context);
            string productArea;
            if (user.Product == "EPAS")
            {
                productArea = "SA";
            }
            else
            {
                productArea = "MTS";
            }

            IQueryable<IEnumerable<profiles>> planProfiles;
            if (user.UserType != "System")
            {
                planProfiles = from sp in unitOfWork.SecurityPlanRepository.AsQueryable()
                        where
                               (sp.Products.Equals(user.Client)
                            || (from sp1 in unitOfWork.SecurityPlanRepository.AsQueryable()
                                                 join sp2 in unitOfWork.SecurityPlanSharedClientRepository.AsQueryable()
                                                 on sp1.SecurityPlanId equals sp2.SecurityPlanId
                                                 where sp2.Client == user.Client
                                                 select new
                                                 {
                                                     plan_id = sp1.SecurityPlanId
                                                 }).Contains(new { plan_id = sp.SecurityPlanId }))
                            && ((user.SecurityRole == "su"
                                 || ((from p in unitOfWork.PermissionRepository.AsQueryable()
                                      where p.UserId == userId
                                      && p.ProductArea == productArea
                                      && (p.Action == "Read"
                                       || p.Action == "Edit"
                                       || p.Action == "CanDeploy"
                                       || p.Action == "Comment")
                                      select new { plan_id = p.SecurityPlanId }).Contains(new { plan_id = sp.SecurityPlanId })) == true)) && (sp.OrganizationId == user.OrganizationId || 0 == user.OrganizationId)
                        select sp.Profiles;
            }
            else
            {
                planProfiles = from sp in unitOfWork.SecurityPlanRepository.AsQueryable()
                        where ((from p in unitOfWork.PermissionRepository.AsQueryable()  
                                where p.UserId == userId
                                && p.ProductArea == productArea
                                && (p.Action == "Administer")
                                select new { plan_id = p.SecurityPlanId }).Contains(new { plan_id = sp.SecurityPlanId })) == true
                        select sp.Profiles;
            }

            // Flattens the per-plan collections into one query. Visible plans with no profiles
            // contribute nothing.
            IQueryable<profiles> query = planProfiles.SelectMany(x => x);

            return query;
        }

        public async static Task<string> GetProductOwnerName(ATLASDbContext context, IUserService userSvc, string status, IIdentity? identity)
        {
            // Unlike the query methods, this method executes its configuration queries
            // immediately.
            var unitOfWork = new atlas.Models.UnitOfWork(context);
            var userId = await userSvc.GetUserIdAsync(identity);
            var user = await userSvc.GetUserFromUserId(userId);

            // Checks whether the caller's "FirstName LastName" string is itself one of the
            // productOwner values.
            var productOwnerConfig = unitOfWork.GlobalConfigurationRepository.AsQueryable().Where(gc => gc.ConfigurationName == "productOwner" && gc.ConfigurationValue == (user.FirstName + " " + user.LastName)).FirstOrDefault();

            // A name is returned only when the caller is not a product owner. A caller whose name
            // matches a productOwner row falls through to the empty string.
            if (productOwnerConfig == null)
            {
                var productOwnerName = from gc in unitOfWork.GlobalConfigurationRepository.AsQueryable()
                                       where gc.ConfigurationName == "productOwner"
                                       select gc.ConfigurationValue;

                // With no productOwner rows at all, the result is also the empty string.
                if (productOwnerName.Any())
                {
                    // Takes the first productOwner value. No ordering is applied, so with several
                    // rows the one chosen depends on the database.
                    return productOwnerName.ToList().FirstOrDefault();
                }
            }

            return "";
        }

        /// <summary>
        /// Because of the short-circuit OR, the productOwner query runs only when the
        /// status-and-role rule is false. For example, an su MISAREN user whose previous status
        /// strips to "Pending Approval" gets true only if their full name is a productOwner value.
        /// </summary>
        public async static Task<bool> EnableChangeStatus(ATLASDbContext context, IUserService userSvc, string prevStatus, IIdentity identity)
        {
            var unitOfWork = new atlas.Models.UnitOfWork(context);
            var userId = await userSvc.GetUserIdAsync(identity);
            var user = await userSvc.GetUserFromUserId(userId);

            // Either rule grants the change: an su user of type System or MISAREN when the
            // stripped previous status is neither "Pending Approval" nor "Changes Requested", or
            // any user whose full name is a productOwner value, whatever the status.
            return ((AtlasUtils.StripHtml(prevStatus) != "Pending Approval" &&
                AtlasUtils.StripHtml(prevStatus) != "Changes Requested") &&
                ((user.UserType == "System" || user.UserType == "MISAREN") &&
                user.SecurityRole == "su")) ||
                unitOfWork.GlobalConfigurationRepository.AsQueryable().Where(gc => gc.ConfigurationName == "productOwner" && gc.ConfigurationValue == (user.FirstName + " " + user.LastName)).FirstOrDefault() != null;
        }
    }
}
