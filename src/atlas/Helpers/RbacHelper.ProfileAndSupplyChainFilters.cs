/*
 * Applies role-based row filtering to profile and supply-chain queries. Each filter looks up the
 * user's roles through the user service: administrator, leadership or superuser status widens what
 * is visible, and other users are narrowed. Supply-chain filtering starts at the GetByUser entry
 * points, which build the base query and reject unauthenticated callers. It then moves into
 * FilterByUser, which resolves the user and unions the rows where that user is project manager
 * with the rows reached through group membership. Several branches query the database while
 * filtering, so part of the work runs before the caller enumerates the result.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        // 🔹 C# Query Methods (for server-side rendering where IIdentity is available)

        public static async Task<IQueryable<profiles>> FilterByProfile(
            this IQueryable<profiles> query,
            atlasUser user,
            IUserService userSvc)
        {
            // With no user, only active profiles are returned and the role lookup is skipped.
            if (user == null) return query.Where(x => x.active == true);

            // A null result from the role lookup counts as no roles, so that user gets the
            // restricted view.
            var groups = (await userSvc.FindUserRoleById(user.Id))?.ToList() ?? new List<GroupUserDTO>();
            // Roles are lowered before comparison, so "Administrator" and "ADMINISTRATOR" both
            // match.
            var isUserAdmin = groups.Any(x => x.Role.ToLower() == "administrator");
            var isLeadership = groups.Any(x => x.Role.ToLower() == "leadership");
            var isSuperUser = user.is_superuser == true;

            // Privileged users keep inactive profiles in the result, and everyone else sees only
            // active ones.
            if (!(isUserAdmin || isLeadership || isSuperUser))
            {
                query = query.Where(x => x.active == true);
            }

            return query;
        }

        /// <summary>
        /// RBAC filter for Razor Pages / MVC controllers where claimsPrincpal should be available for filtering.
        /// </summary>
        public static async Task<IQueryable<SupplyChain>> FilterByUser(
            this IQueryable<SupplyChain> query,
            ATLASDbContext context,
            IUserService userSvc,
            IIdentity? identity)
        {
            // Unauthenticated callers get a query that matches nothing rather than null, so
            // callers can still compose and enumerate it.
            if (identity == null || !identity.IsAuthenticated) return query.Where(x => false);

            // A null name becomes an empty string, which is then used as the username for the pm
            // and lead comparisons.
            var strUser = identity.Name ?? string.Empty;
            var user = await userSvc.GetUserByUsernameAsync(strUser);

            return await query.FilterByUser(context, userSvc, user, strUser);
        }

        /// <summary>
        /// Main query filter logic. Use for Razor Pages after resolving the user.
        /// </summary>
        public static async Task<IQueryable<SupplyChain>> FilterByUser(
                this IQueryable<SupplyChain> query,
                ATLASDbContext context,
                IUserService userSvc,
                atlasUser? user,
                string strUser)
        {
            // An unresolved user yields an empty result.
            if (user == null) return query.Where(x => false);

            var groups = (await userSvc.FindUserRoleById(user.Id))?.ToList() ?? new List<GroupUserDTO>();
            var isUserAdmin = groups.Any(x => x.Role.ToLower() == "administrator");
            var isLeadership = groups.Any(x => x.Role.ToLower() == "leadership");
            var isSuperUser = user.is_superuser == true;

            // Rows where the caller is project manager are always part of the result and are
            // matched case-insensitively. A null pm_username maps to an empty string, so it never
            // matches a non-empty username.
            var pmRelated = query.Where(x => (x.pm_username == null ? string.Empty : x.pm_username.ToLower()) == strUser.ToLower());

            IQueryable<SupplyChain> groupMemb;

            // A user with no roles sees only the rows where they are governance lead.
            if (groups.Count == 0)
            {
                groupMemb = query.Where(x => (x.gov_lead_username == null ? string.Empty : x.gov_lead_username.ToLower()) == strUser.ToLower());
            }
            else if (isUserAdmin || isLeadership || isSuperUser)
            {
                // Privileged roles see every row of the incoming query.
                groupMemb = query;
            }
            else
            {
                // This query of the user's group memberships is not run yet. The branches below
                // narrow it to group 9 and later materialize it.
                var userGroup = context.UserGroups
                    .AsNoTracking()
                    .Where(x => x.user_id == user.Id)
                    .AsQueryable();

                // This username, compared case-insensitively, takes the same group 9 join as the
                // ArpaLead role.
                if (strUser.Equals("lead.reviewer@university.example", StringComparison.OrdinalIgnoreCase))
                {
                    userGroup = userGroup.Where(x => x.group_id == 9);

                    // Joins rows to the user's group 9 memberships on gov_lead_id and keeps those
                    // whose lead or pm email equals the member's email. It then maps the distinct
                    // ids back to full rows, so the result stays a SupplyChain query.
                    groupMemb = query.Join(userGroup,
                            arpa => arpa.gov_lead_id,
                            ug => ug.user_id,
                            (arpa, ug) => new { arpa, ug })
                        .Where(x =>
                            x.arpa.gov_lead_email == x.ug.DataUserGroups.DataUser.email ||
                            x.arpa.pm_email == x.ug.DataUserGroups.DataUser.email)
                        .Select(x => x.arpa.Id.ToString())
                        .Distinct()
                        .SelectMany(x => query.Where(y => y.Id.ToString() == x));
                }
                else if (groups.Any(x => x.Role == "ArpaLead"))
                {
                    // ArpaLead is matched case-sensitively, unlike administrator and leadership.
                    userGroup = userGroup.Where(x => x.group_id == 9);

                    groupMemb = query.Join(userGroup,
                            arpa => arpa.gov_lead_id,
                            ug => ug.user_id,
                            (arpa, ug) => new { arpa, ug })
                        .Where(x =>
                            x.arpa.gov_lead_email == x.ug.DataUserGroups.DataUser.email ||
                            x.arpa.pm_email == x.ug.DataUserGroups.DataUser.email)
                        .Select(x => x.arpa.Id.ToString())
                        .Distinct()
                        .SelectMany(x => query.Where(y => y.Id.ToString() == x));
                }
                else
                {
                    groupMemb = query;
                }

                // Any() runs a database query here. If the chosen query returns no rows, the
                // filter falls back to a ByUser search.
                if (!groupMemb.Any())
                {
                    var terms = new ProjectSearch();
                    // ArpaLead users search without a governance-lead constraint, and all others
                    // search by their own username.
                    terms.GovernanceLead = groups.Any(x => x.Role == "ArpaLead") ? string.Empty : strUser;

                    if (groups.Any(x => x.Role == "ArpaLead") && userGroup.Any())
                    {
                        // The extra true argument is passed only for ArpaLead users who have at
                        // least one group 9 membership.
                        groupMemb = query.ByUser(terms, userGroup.ToList(), true);
                    }
                    else
                    {
                        groupMemb = query.ByUser(terms, userGroup.ToList());
                    }
                }

                // If any inactive project names this user exactly as governance lead, the earlier
                // results are replaced by a governance-lead search.
                var nonactive = context.projects.Any(y => y.Active == false && y.GovernanceLeadValue == strUser);
                if (nonactive)
                {
                    groupMemb = query.ByUser(new ProjectSearch()
                    {
                        GovernanceLead = strUser
                    });
                }

                // Membership in group 8 replaces everything chosen above in this branch.
                var mitAlumniGroup = context.UserGroups.FirstOrDefault(x => x.user_id == user.Id && x.group_id == 8);

                if (mitAlumniGroup != null)
                {
                    var mitAlumniProjectIdsSwt = context.userProjects
                        .Where(x => x.user_id == user.Id && x.relationship == EntityRelationshipType.ProjectSWT)
                        .Select(x => x.project_id)
                        .ToList();

                    // The rows come from context.supply_chains filtered by the user's ProjectSWT
                    // project links, not from the incoming query.
                    groupMemb = context.supply_chains.FilterByProjectIdsAsIQueryable(projectIds: mitAlumniProjectIdsSwt);
                }
            }

            // Concat followed by Distinct merges the pm rows with the group rows, so a row matched
            // by both appears once.
            return pmRelated.Concat(groupMemb).Distinct();
        }

        /// <summary>
        /// For C#: returns IQueryable<SupplyChain> directly (no GraphQL filters)
        /// </summary>
        public static async Task<IQueryable<SupplyChain>> GetByUser(
            this ATLASDbContext context,
            IUserService userSvc,
            IIdentity? identity,
            CancellationToken cancellationToken = default)
        {
            // The base query is built before the checks, so rejected callers still receive a
            // typed, empty query.
            var query = context.supply_chains.IncludeTier123();

            if (identity == null || !identity.IsAuthenticated)
                return query.Where(x => false);

            var domain = identity.Name;
            if (!string.IsNullOrEmpty(domain) && domain.ToLower().Split('\\')[0] != "corp")
            {
                return query.Where(x => false);
            }

            // Resolves the user from the identity name and applies the main filter.
            return await query.FilterByUser(context, userSvc, identity);
        }

        /// <summary>
        /// For Razor Pages: returns IQueryable<SupplyChain> filtered by the resolved user and username
        /// </summary>
        public static async Task<IQueryable<SupplyChain>> GetByUser(
            this ATLASDbContext context,
            IUserService userSvc,
            atlasUser? user,
            string? strUser,
            CancellationToken cancellationToken = default)
        {
            var query = context.supply_chains.IncludeTier123().TrackedAwayGet();

            // Authentication is taken from the resolved user's is_authenticated flag, not from an
            // identity.
            if (user == null || !user.is_authenticated)
                return query.Where(x => false);

            // strUser supplies the name used for pm and lead matching, separately from the user
            // record.
            return await query.FilterByUser(context, userSvc, user, strUser);
        }
    }
}
