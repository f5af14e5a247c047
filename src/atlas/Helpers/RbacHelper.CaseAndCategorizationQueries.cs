/*
 * Builds per-user filters over cases and categorizations. GetCaseQuery gathers the current user's
 * categorization roles, stakeholder entries and reviewer assignments. It then keeps the cases that
 * match any of them, or that the user created, sorted by name. GetCategorizationQuery keeps
 * categorizations whose case ids come from Audit roles for auditor users. For other users those
 * ids come from Stakeholders or Teams roles plus stakeholder entries. Both methods take the user
 * id from IUserService and the principal name from the identity.
 */
#nullable disable
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using static Atlas.Common.Constants.Constants;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        public static async Task<IQueryable<Cases>> GetCaseQuery(ATLASDbContext context, IUserService _userSvc, System.Security.Principal.IIdentity identity)
        {
            IQueryable<Cases> query = context.Cases.AsQueryable();
            string strUser = identity.Name;

            // Loads every case to collect its ids, which then bound the role, stakeholder and
            // reviewer lookups below.
            var case_ids=context.Cases.ToList().Select(x=>x.Id).ToList();
            var reviewerCases = context.CaseReviewers.Where(x => case_ids.Contains(x.CaseId))
                .Where(x => x.ReviewerId == _userSvc.Current().Result!.Id).Select(x => x.CaseId).ToList();
                
            // Any user with a Users row also gets the inbox case id, so the inbox passes the
            // reviewer branch unless it is deleted.
            if (context.Users.Count(x => x.Id == _userSvc.Current().Result!.Id) > 0) reviewerCases.Add((int)ATLAS_CASE_IDS.INBOX);

            var roles = context.CaseCategorizationRoles.Where(x => case_ids.Contains(x.CaseId)).Where(x => x.UserId == _userSvc.Current().Result!.Id);
            var stakeholders = context.CaseStakeholders.Where(x => case_ids.Contains(x.CaseId)).Where(x => x.SecurityPrincipalName == strUser);

            // A case passes on a Teams role, a stakeholder entry matching the principal name, a
            // reviewer assignment on a non-deleted case, or CreatedBy matching the user; other
            // role types don't count here.
            IQueryable<Cases> filter = query.Where(
                       x => ( roles != null && roles.Count(r => r.CaseId == x.Id && r.CategorizationType == Atlas.Domain.Enums.CategorizationType.Teams) > 0 )
                       || ( stakeholders != null &&
                            stakeholders.Count(s => s.CaseId == x.Id) > 0 )
                       || ( reviewerCases != null &&
                            reviewerCases.Count() > 0 &&
                            !x.IsDeleted &&
                            reviewerCases.Contains(x.Id) )
                       || x.CreatedBy == strUser
            );

            // ToList runs the filter at this point, so the returned query works over in-memory
            // results ordered by name.
            query = filter.OrderBy(x => x.Name).ToList().AsQueryable();
            return query;
        }

        public static async Task<IQueryable<Categorization>> GetCategorizationQuery(ATLASDbContext context, IUserService userSvc, System.Security.Principal.IIdentity identity, string strUser)
        {
            IQueryable<Categorization> query = context.Categorizations.AsQueryable();
            int userId = (await userSvc.Current())!.Id;
            // The strUser argument is replaced by the identity name, so the value passed in has no
            // effect.
            strUser = identity.Name;
            atlasUser u = await context.Users.Where(x => x.Id == userId).FirstOrDefaultAsync();
            // A user with no Users row takes the non-auditor branch.
            if (u != null && u.IsAuditorUser)
            {
                int[] userCaseIds = context.CaseCategorizationRoles
                    .Where(x => x.CategorizationType == Atlas.Domain.Enums.CategorizationType.Audit && x.UserId == userId)
                    .Select(x => x.CaseId).ToArray();
                query = query.Where(x => userCaseIds.Contains(x.CaseId));
            }
            else
            {
                // Union merges role and stakeholder case ids without duplicates, and the array
                // then acts as an IN filter.
                int[] stakeholderCaseIds = (context.CaseCategorizationRoles
                    .Where(x => (x.CategorizationType == Atlas.Domain.Enums.CategorizationType.Stakeholders || x.CategorizationType == Atlas.Domain.Enums.CategorizationType.Teams))
                    .Where(x => x.UserId == userId)
                    .Select(x => x.CaseId)).Union(context.CaseStakeholders.Where(x => x.SecurityPrincipalName == strUser)
                    .Select(x => x.CaseId)).ToArray();

                query = query.Where(x => stakeholderCaseIds.Contains(x.CaseId));
            }

            // The query is returned without running it, so callers execute it.
            return query;
        }
    }
}
