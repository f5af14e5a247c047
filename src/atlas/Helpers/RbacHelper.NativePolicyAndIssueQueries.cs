using System.Data;
using System.Security.Principal;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Rbac = atlas.Models.RbacModels;

namespace atlas.Helpers;

/// <summary>
/// Support native RBAC authorisation
/// </summary>
public static partial class RbacHelper
{
    #region Public methods

    /// <summary>
    /// Get a queryable list of policies to which the calling user is subject
    /// </summary>
    /// <param name="context">Runtime data context</param>
    /// <param name="userSvc">Runtime microservice</param>
    /// <param name="identity">Calling user identity</param>
    /// <param name="strUser">Calling username</param>
    /// <returns></returns>
    public static async Task<IQueryable<policies>> getUserPolicies
    (
        ATLASDbContext context,
        IUserService userSvc,
        IIdentity identity,
        string strUser
    )
    {
        //  Get the user

        int intUserPk = await userSvc.FetchUserId(identity);
        // The user service calls complete before any query is built, so a failure in the service
        // surfaces here rather than when the caller enumerates the result.
        atlasUser userRec = await userSvc.GetUser(intUserPk);

        //  Return the policies that the user is a member of

        IQueryable<policies> queryPolicies =
            from statePol in context.rbacPool
            where statePol.userId == strUser
            where
                statePol.policy.expiry == null
                ||
                statePol.policy.expiry >= DateTime.Today
            where
                statePol.issue.expiry == null
                ||
                statePol.issue.expiry >= DateTime.Today
            select statePol.policy;
        // The query is returned unexecuted, so DateTime.Today is read when the caller enumerates
        // it. A pool row counts only if both its policy and its issue are unexpired: a null expiry
        // never expires, and an expiry equal to today still counts. No Distinct is applied, so a
        // user with several pool rows for the same policy gets that policy more than once.
        return queryPolicies;

    }


    /// <summary>
    /// Get a queryable list of issues to which the calling user is subject
    /// </summary>
    /// <param name="context">Runtime data context</param>
    /// <param name="userSvc">Runtime microservice</param>
    /// <param name="identity">Calling user identity</param>
    /// <param name="strUser">Calling username</param>
    /// <returns></returns>
    public static async Task<IQueryable<issues>> getUserIssues
    (
        ATLASDbContext context,
        IUserService userSvc,
        IIdentity identity,
        string strUser
    )
    {
        //  Get the user

        int intUserPk = await userSvc.FetchUserId(identity);
        // As in getUserPolicies, the fetched user record does not filter the query; membership is
        // decided only by matching strUser against the pool rows.
        atlasUser userRec = await userSvc.GetUser(intUserPk);

        //  Return the issues that the user is a member of

        IQueryable<issues> queryIssues =
             from statePol in context.rbacPool
             join polISS in context.rbacPol on statePol.policy equals polISS.policy
             where statePol.userId == strUser
             where
                    statePol.policy.expiry == null
                 ||
                    statePol.policy.expiry >= DateTime.Today
             where
                    statePol.issue.expiry == null
                 ||
                    statePol.issue.expiry >= DateTime.Today
             where polISS.issue.expiry >= DateTime.Today
              && (!polISS.deleted.HasValue || polISS.deleted.Value == 0)
             select polISS.issue;
        // The join on policy yields one issue per policy-issue link, so an issue linked to several
        // of the user's policies appears more than once. Unlike the pool filters, a link whose
        // issue has a null expiry is excluded, because a null comparison is never true. A link
        // counts as not deleted when deleted is null or 0. The query is deferred, so the date is
        // taken at enumeration.
        return queryIssues;
    }



    //  Check permission of user for a given entity

    /// <summary>
    /// Check permission of user for a given entity
    /// </summary>
    /// <param name="entity">Entity to check (e.g. 'security_policy')</param>
    /// <param name="rights">Rights required (C|R|U|D)</param>
    /// <param name="context">Runtime data context</param>
    /// <param name="userSvc">Runtime microservice</param>
    /// <param name="identity">Calling user identity</param>
    /// <param name="strUser">Calling username</param>
    /// <returns></returns>
    public static async Task<bool> entityNative
    (
        string entity,
        string rights,
        ATLASDbContext context,
        IUserService userSvc,
        IIdentity identity,
        string strUser
    )
    {
        // Get list of policies for the user

        var policies =
            await getUserPolicies(context, userSvc, identity, strUser);

        // Identify policy issue members

        var issues =
            (
                from pol in policies.ToList()
                join polISS in context.rbacPol on pol equals polISS.policy
                where polISS.issue.expiry != null
                where polISS.issue.expiry >= DateTime.Today
                && (!polISS.deleted.HasValue || polISS.deleted.Value == 0)
                select polISS.policy
             ).ToList();


        // Construct a predicated query with union on policy ordinals

        IQueryable<rbacActions> whereClause =
             context.rbacPop
             .Where(rbacpop =>
                    //  Exclude expired policies
                    (
                        rbacpop.policy.expiry == null
                     ||
                        rbacpop.policy.expiry >= DateTime.Today
                    )

                    //  Exclude non-existent or deleted policies

                 && (rbacpop.policy != null && (rbacpop.deleted == null || rbacpop.deleted.Value == 0))

                    //  Filter on a qualifying entity or superuser entity ("*")

                 && (rbacpop.entity.semantic == entity || rbacpop.entity.semantic == "*")

                    //  Match rights (C|R|U|D) for the permission

                 && rbacpop.action_mask.Contains(rights)

                    //  Apply policy membership union and issue limitations

                 && issues.Contains(rbacpop.policy)
             );

        // Get all unique policy ordinals from the query

        IQueryable<rbacActions> orderedWhereClause =
            from o in whereClause
            group o by o.policy_ordinal into p
            from qualRec in p
            orderby qualRec.policy_ordinal
            select qualRec;

        // Evaluate each ordered policy ordinal until a hit is obtained

        foreach (rbacActions qualRec in orderedWhereClause)

            // If the list allows the permission then good and if the list
            // denies the permission then not good.

            if (qualRec.action == "allow") return true;
            else
                return false;

        // In all other cases authentication fails

        return false;

    }
    #endregion
}
