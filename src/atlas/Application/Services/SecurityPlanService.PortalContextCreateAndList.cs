/*
 * Creates security plans, lists them page by page for a search, and builds a FedRAMP CRM export
 * for one plan. The list runs two queries. The first gets the matching ids and the total count
 * through QueryHelper. The second loads only those ids, then sorts, pages and flattens them into
 * rows. The export reads a report view for a plan and its current user, then runs two of its text
 * columns through FormatDelimited, which returns a "|"-ended string.
 */
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.ComponentModel.Design;
using System.Linq.Expressions;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Service for Security Plans
    /// </summary>
    public sealed partial class SecurityPlanService(PortalContext context, InheritedControlService inheritedControlService, ISsoadapterservice ssOService, ILogger<SecurityPlanService> logger) : ISecurityPlanService
    {

        /// <summary>
        /// Creates a security plan asynchronously.
        /// </summary>
        /// <param name="newSecurityPlan">The new security plan.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns>An object holding the new security plan identifier.</returns>
        private async Task<object> Create(security_plans newSecurityPlan, int userId)
        {
            // The administrator check runs first, so a caller who isn't an administrator gets
            // NotAuthorized even when the plan is null.
            bool isAdministrator = await ssOService._acctMgmt.IsUserAdministrator(userId);

            if (!isAdministrator)
                throw new NotAuthorized();
            if (newSecurityPlan == null)
                throw new MissingProperty();

            // The repository returns the new plan's id, which goes back wrapped in an anonymous
            // object with a single id property.
            int securityPlanId = await _atlasDataRepository.Create(newSecurityPlan);

            return new { id = securityPlanId };
        }




        public async Task<ListView<object>> Get(CancellationToken cancellationToken, SearchModel search, int loggedInUserId)
        {
            var query = _atlasDataRepository.Read<security_plans>(null, cancellationToken)
                .Include(x => x.PlanInformationSystemSecurityOfficer)
                .Include(x => x.SystemSecurityManager)
                .Include(x => x.SystemOwner)
                .AsSplitQuery();

            // Search filters are applied here, before the ids and the total are collected, so
            // TotalItems counts every match and not just one page.
            query = QueryHelper.SecurityPlanBaseQuery(query, search);

            var (ids, totalItems) = await QueryHelper.ExecuteParamSearch(query, search, _atlasDataRepository, "securityplans");
            ListView<object> pageView = new ListView<object>();
            pageView.TotalItems = totalItems;

            // A fresh query limited to the found ids is built here, so sorting and paging act only
            // on the matches.
            query = _atlasDataRepository.Read<security_plans>(null, cancellationToken)
                .Include(x => x.PlanInformationSystemSecurityOfficer)
                .Include(x => x.SystemSecurityManager)
                .Include(x => x.SystemOwner)
                .Where(plan => ids.Contains(plan.Id));
            query = QueryHelper.SortAndPageQuery(query, search);

            // Each person column is flattened to "Last, First" next to its id. A plan with owner
            // Smith and first name Ann shows as "Smith, Ann".
            var view = await query.Select(x => new
            {
                x.Id,
                x.SystemName,
                SystemOwner = x.SystemOwner.LastName + ", " + x.SystemOwner.FirstName,
                x.SystemOwnerId,

                SystemSecurityManager = x.SystemSecurityManager.LastName + ", " + x.SystemSecurityManager.FirstName,
                x.SystemSecurityManagerId,

                x.Status,
                x.SystemType,
                x.OverallCategorization,
                x.ExpirationDate,

                ISSO = x.PlanInformationSystemSecurityOfficer.LastName + ", " + x.PlanInformationSystemSecurityOfficer.FirstName,
                ISSOId = x.PlanInformationSystemSecurityOfficerId,

                x.AuthorizationTerminationDate,

#pragma warning disable CS8603 // Possible null reference return.
            }).ToListAsync(cancellationToken);
#pragma warning restore CS8603 // Possible null reference return.

            pageView.Items = view;
            return pageView;
        }

        public async Task<FedRampCisCrmExportViewModel> GetFedRampCsireExport(CancellationToken cancellationToken, int intId)
        {
            // The logged-in user is read before the plan and passed into the report view query.
            var currentUser = await ssOService._acctMgmt.GetLoggedInUser();

            var plan = await _atlasDataRepository.GetById<atlas.Models.security_plans>(intId);


            // An unknown id throws MissingEntity instead of returning an empty export.
            if (plan == null)
                throw new MissingEntity();

            var view = await QueryHelper.GetCrmReportView(cancellationToken, plan, currentUser, _atlasDataRepository, "GetFedRampCsireExports");


            // Both columns use the same block length of 32766 characters.
            string chunkedOR = FormatDelimited(view.To<string>("Other Requirements"), 32766);

            string chunkedSP = FormatDelimited(view.To<string>("Security Plan(s)"), 32766); 

            var viewmodel = new FedRampCisCrmExportViewModel(chunkedOR, chunkedSP);

            return viewmodel;
        }

        private static string FormatDelimited(string? input, int length)
        {
            // Null input and input of 32766 characters or fewer take the else branch. In C#, null
            // + "|" gives "|".
            if (input?.Length > 32766)
            {
                // For example, a 40000-character input with length 32766 gives 2 segments. The
                // first block is 32766 characters and the second is 7234.
                int segments = (int)Math.Ceiling((double)input.Length / length);
                string result = "";
                string block;
                for (int i = 0; i < segments; i++)
                {
                    block = input.Substring(i * length, Math.Min(length, input.Length - (i * length)));
                    // Escaping runs on the text built so far and the size check on its last entry,
                    // before each block after the first is appended.
                    if (i > 0)
                    {
                        result = result.Replace("'", "\'");
                        result = result.Replace("{", "\\{");
                        result = result.Replace("}", "\\}");
                        int entryStart = result.LastIndexOf("|'");
                        // On the first joined block no "|'" exists yet, so the whole text counts.
                        // A 32766-character block plus its closing quote gives 32767 − 1 = 32766,
                        // which passes. One escaped brace pushes that to 32767, which throws.
                        if (result.Length - 1 - (entryStart < 0 ? 0 : entryStart + 2) > 32766)
                            throw new InvalidOperationException("Resulting csv string exceeds delimiter limit for entries. Some data will be truncated.");
                        else
                            result += "|'";
                    }

                    result += block + "'";
                }
                // For two blocks, the result is block1 + "'|'" + block2 + "'|".
                return result + "|";
            }
            else
            {
                return input + "|";
            }
        }
    }
}
