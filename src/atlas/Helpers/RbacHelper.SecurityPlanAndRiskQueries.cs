/*
 * Builds queries that limit security plans and risks to what the signed-in user may see. Each
 * method resolves the user from the identity and returns an always-false filter when no user is
 * found. A GlobalAdmin gets the whole table; anyone else gets only rows tied to their approved
 * security plans. The results stay IQueryable, so callers can add further filters before the query
 * runs.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<security_plans>> GetHasAccessSecurityPlans(
            ATLASDbContext context,
            IUserService userSvc,
            IIdentity identity,
            string strUser = null)
        {
            var securityPlans = context.security_plans.AsQueryable();

            int intUserID = await userSvc.GetCurrentUserDBId(identity);

            var user = await userSvc.GetUserByIDWithTrackingAsync(intUserID);

            if (user == null)
            {
                // An always-false predicate gives an empty query that callers can still compose,
                // rather than null.
                return securityPlans.Where(s => false);
            }

            var userId = user.Id;

            if (await userSvc.CheckUserAndRoleWithNoContextAsync(userId, RoleEnum.GlobalAdmin))
            {
                return securityPlans;
            }
            else
            {
                if (user.ApprovedSecurityPlans.Any() == true)
                {
                    // A user approved for plans with ids 3 and 7 sees only those two plans.
                    securityPlans = securityPlans.Where(s => user.ApprovedSecurityPlans.Any(usp => usp.id == s.id));
                }
                else
                {
                    // A non-admin with no approved plans sees nothing.
                    return securityPlans.Where(s => false);
                }
            }

            return securityPlans;
        }

        public static async Task<IQueryable<risks>> GetHasAccessToRisks(
            ATLASDbContext context,
            IUserService userService,
            IIdentity identity,
            string strUser = null)
        {
            // Unlike the plan query, the user is looked up here by user name, skipping deleted
            // accounts.
            var user = context.Users.Where(_ => !_.IsDeleted).Where(_ => _.UserName == identity.Name).FirstOrDefault();
            if (user == null)
            {
                return context.risks.Where(s => false);
            }
            var userId = user.Id;
            var risks = context.risks.Where(s => false);


            if (await userService.CheckUserAndRoleWithNoContextAsync(userId, RoleEnum.GlobalAdmin))
            {
                risks = context.risks.AsQueryable();
                return risks;
            }
            else
            {
                var dbUser = context.Users.Where(_ => _.Id == user.Id).FirstOrDefault();
                // A non-admin with no approved plans falls to the empty query below.
                if (dbUser.ApprovedSecurityPlans.Count() > 0)
                {
                    // Keeps risks whose own security plan is among the user's approved plans.
                    risks = context.risks.Where(p => dbUser.ApprovedSecurityPlans.Contains(p.security_plan));
                }
                else
                    return context.risks.Where(s => false);
            }

            return risks;
        }
    }
}
