/*
 * Builds deferred queries over requirements and risks a user may see. Requirements start from
 * GetAccessableRequirementsAsync for the identity's name; risks are checked against the clearance
 * of the user named by strUser.
 */
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ServiceContracts;

namespace atlas.Helpers;

public static partial class RbacHelper
{
    public static async Task<IQueryable<Requirement>> RequirementsUserHasAccess(
        ATLASDbContext context,
        IUserService userSvc,
        IIdentity identity,
        int status
    )
    {
        // Only active rows pass; a status of 0 keeps every status, and any other value must match
        // exactly.
        var query = from c in await GetAccessableRequirementsAsync(context, userSvc, identity, identity.Name)
            where c.IsActive == true && (c.Status == status || status == 0)
            select c;

        return query;
    }

    public static async Task<IQueryable<risks>> RiskUserHasAccess(
        ATLASDbContext context,
        IUserService userSvc,
        IIdentity identity,
        string strUser
    )
    {
        var userId = await userSvc.GetUserId(strUser);
						var user = await userSvc.GetUserById(userId);
						var level = user.clearance;

        // A risk shows when its visibility is at or below the clearance; higher IDs come first.
        var query = (from c in context.risks
            where c.cVisibility <= level && c.cIsActive == true
            select c).OrderByDescending(c => c.nRiskID);

        return query;
    }
}
