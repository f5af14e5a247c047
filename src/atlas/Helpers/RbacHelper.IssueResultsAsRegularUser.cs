using atlas.Controllers;
using atlas.Models;
using Atlas.ServiceContracts;
using Claims.Auth;
using Microsoft.EntityFrameworkCore;
using System.Security.Principal;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Applies some predicates on the results of <see cref="QueryableExtension.GetByUser(IQueryable{issues}, AtlasAuthenticationService, IIdentity)"/>
        /// and <see cref="QueryableExtension.GetChildren(IQueryable{issues}, ATLASDbContext, string, int)"/>
        /// so that an admin-like user could still function as a user would.
        /// </summary>
        public static async Task<IQueryable<issues>> FormatIssueResults_GetAsRegularUser(
            this ATLASDbContext context,
            IUserService userSvc,
            IIdentity? identity,
            string strUser,
            CancellationToken cancellationToken = default)
        {
            IQueryable<issues> issues = context.issues;
            // Submitter id is only used in the approver/admin branch after being replaced with a
            // local approver or admin id.
            int nSubmitterId = await context.GetUserIdFromUsername(strUser, cancellationToken);

            bool bIsApprover = RbacHelper.IsApprover(userSvc, strUser);
            bool bIsAdministrator = RbacHelper.IsAdministrator(userSvc, strUser);

            //Requirements:
            //1) Approvers/admins see relevant issues when their interconnection's IsUser* fields are true.
            //--They should see all issues from this interconnection.

            //2) They see issues assigned to them when their interconnection's IsUser* fields are false.
            if (bIsApprover || bIsAdministrator)
            {
                atlasUser? userObj = await userSvc.GetAtlasUserByUsername(strUser);
                // Interconnections linked to this user; the flag checked is
                // issues_approval_IsUser_ for approvers and issues_technical_IsUser_ otherwise, so
                // someone with both roles is treated as an approver.
                IQueryable<int> firstIx = context
                    .Interconnections
                    .IdEquals(userObj?.Interconnections).ToList()
                    .IfFalse(o => o.issues_approval_IsUser_ != 0, _ => bIsApprover)
                    .IfFalse(o => o.issues_technical_IsUser_ != 0, _ => !bIsApprover)
                    .Select(o => o.Id)
                    .AsQueryable();
                issues = issues.ApprovalIx_EqualTo_OneOf(firstIx);
                // Ids of issues not matched by the first pass, used to limit the second pass.
                IQueryable<int> issLeftover = context.issues.Except(issues).Select(o => o.id);

                //the second select term is necessary to account for any time where user is both approver and admin.
                nSubmitterId = bIsApprover ? context.GetNonAzureApprovers_LocalUsers(userSvc).Select(o => o.Id).FirstOrDefault() : context.GetNonAzureAdmins_LocalUsers(userSvc).Select(o => o.Id).FirstOrDefault();
                // Second pass covers issues left out of the first; these are filtered to the
                // user's assignment, approval_id for approvers or tech_id otherwise, on
                // interconnections whose matching IsUser* flag is zero.
                IQueryable<int?> secondIx = context
                    .issues
                    .Where(o => issLeftover.Contains(o.id))
                    .ByApprovalIx(null).ToList()
                    .IfFalse(o => o.Interconnections != null, _ => false)
                    .Where(o => o.Interconnections != null)
                    .IfFalse(o => o.Interconnections.issues_approval_IsUser_ != 0, _ => bIsApprover)
                    .IfFalse(o => o.Interconnections.issues_technical_IsUser_ != 0, _ => !bIsApprover)
                    .IfFalse(o => o.approval_id == nSubmitterId && o.approval_id is not null, _ => bIsApprover)
                    .IfFalse(o => o.tech_id == nSubmitterId && o.tech_id is not null, _ => !bIsApprover)
                    .Select(o => (int?)o.id).AsQueryable();

                // Restarts from the first-pass set so the union adds the second-pass issues only
                // once.
                issues = issues.ApprovalIx_EqualTo_OneOf(firstIx);
                issues = issues.Union(context.issues.ApprovalIx_EqualTo_OneOf(secondIx));
            }

            //3) All users should see all issues and interconnections attached to interconnections they submitted.
            else
                issues = issues.GetByUser(userSvc, identity);

            // Top-level means no parent issue, no issue dependency, and no dependency on its
            // interconnection; issues without an interconnection pass that last test.
            IQueryable<issues> issList = issues.Where(
                    o => o.LinkParentIssue == null &&   //There's no parent issue=>This is the parent issue.
                    o.issues_dependency == null &&      //There's no dependent issue:
                        (o.Interconnections == null || o.Interconnections.issues_dependency == null)); //a dependent interconnection

            IQueryable<int> listing = issList.Select(o => o.id);
            // Keeps each top-level issue plus any issue whose LinkParentIssue is in that set; "??
            // 0" makes a null parent match only an issue with id 0.
            issues = issues.Where(o => listing.Contains(o.id) || listing.Contains(o.LinkParentIssue ?? 0));

            return issues;
        }
    }
}
