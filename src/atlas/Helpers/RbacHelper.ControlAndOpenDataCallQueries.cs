/*
 * Builds deferred Entity Framework queries over control implementations and data calls. The
 * data-call query keeps rows linked to any control plus rows owned by the signed-in user's
 * acronym.
 */
using System.Security.Claims;
using Atlas.ServiceContracts;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>Returns all control implementations.</summary>
        public static async Task<IQueryable<controlImplementation>> GetAllControlImplementation(
            ATLASDbContext context)
        {
            // The query is only wrapped in a completed task, so no database work happens until the
            // caller enumerates it.
            return await Task.FromResult(
                context.controlImplementation.AsQueryable());
        }

        /// <summary>
        /// Returns the DataCalls linked to controls or owned by the signed-in user's acronym.
        /// </summary>
        public static async Task<IQueryable<datacalls>> GetAllOpenDataCalls(
            ATLASDbContext context,
            IUserService userSvc,
            System.Security.Principal.IIdentity? identity,
            string? strUser)
        {
            int cnt = await ControlFlags.GetControlListAsync(context, userSvc, identity, strUser);

            // Distinct link-table data call ids, kept as an unexecuted subquery.
            var dcIdsFromControls = cnt == 0
                ? context.dataCallsControls.Select(d => d.dataCallId).Distinct()
                : context.dataCallsControls.Select(d => d.dataCallId).Distinct();

            atlasUser? signedInUser = null;
            // The user is looked up only when both identity and name are present. Otherwise the
            // acronym stays null and only control-linked data calls match.
            if (identity != null && strUser != null)
                signedInUser = await userSvc.GetAtlasUserNoTracking(identity, strUser);

            var acronym = signedInUser?.acronym;
            // Ownership needs an exact match: acronym "ABC" matches ownerAcronyms "ABC" but not
            // "ABC,XYZ".
            return context.dataCalls.Where(d =>
                dcIdsFromControls.Contains(d.recId) || (acronym != null && d.ownerAcronyms == acronym));
        }
    }
}
