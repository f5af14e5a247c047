/*
 * Both methods narrow a query to the states a user is assigned, unless the identity passes the
 * GA_Admin policy, which gets the whole table. They look up the user by username, read that user's
 * state codes into memory, and return a query that has not yet run.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<assessments>> FilterAssessmentsAsync(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string? strUser)
        {
            var query = context.assessments.AsQueryable();
            atlasUser userRecord = null;
            int recordId = 0;
            if (strUser != null) userRecord = await userSvc.GetAtlasUserBySTRUsernameAsync(strUser);
            // Non-admins: filter based on allowed states
            if (!identity.HasPolicy("GA_Admin"))
            {
                // A null username or an unknown user leaves recordId at 0, so only state rows
                // stored under id 0, if any, apply.
                if (userRecord != null) recordId = userRecord.Id;
                // ToList runs this lookup now, and the returned query keeps these codes as a fixed
                // set.
                var allowedStates = context.atlasUserState
                    .Where(us => us.atlasUserId == recordId)
                    .Select(us => us.state_code)
                    .ToList();

                query = query.Where(a => allowedStates.Contains(a.case_state_code));
            }
            return query;
        }

        public static async Task<IQueryable<Cases>> FilterCasesAsync(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string? strUser)
        {
            var query = context.Cases.AsQueryable();
            atlasUser userRecord = null;
            int recordId = 0;
            if (strUser != null) userRecord = await userSvc.GetAtlasUserBySTRUsernameAsync(strUser);
            // Non-admins: filter based on allowed states
            if (!identity.HasPolicy("GA_Admin"))
            {
                if (userRecord == null) recordId = 0;
                else recordId = userRecord.Id;
                var allowedStates = context.atlasUserState
                    .Where(us => us.atlasUserId == recordId)
                    .Select(us => us.state_code)
                    .ToList();

                // Cases with no jurisdiction are excluded for non-admins.
                query = query.Where(a => a.case_jurisdiction != null &&
                    allowedStates.Contains(a.case_jurisdiction.state_code));
            }
            return query;
        }
    }
}
