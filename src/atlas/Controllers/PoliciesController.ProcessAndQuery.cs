/*
 * Serves the policy endpoints of the controller. The list action builds a PoliciesModel from the
 * injected client database service and passes it to a private overload. That overload filters
 * policies by a case-insensitive search term, left-joins management systems and returns one page
 * of projected rows in a ListView. The process action resolves an application context for the user
 * and the given client area.
 */
#region USING_DIRECTIVES

using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;

#endregion

namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {
        #region Actions
        [HttpGet]
        [Route("process")]
        public async Task<object> ProcessPolicies(string strQuestion, ClientAreaQueryType queryType, int clientArea, int? subjectClientId, int? intReplacementLaboratorySessionId, int? intSessionId)
        {
            var applicationContext = await AuthenticationService.GetApplicationContext(User, clientArea, Context, CancellationToken);

            return null;
        }
        [HttpGet]
        [Route("list")]
        public async Task<ListView<object>>? QueryPolicies(string strSearch, int intPage, int? intPageSize, [FromServices] IClientDataBaseService activeClientContext)
        {
            // The model is disposed when the action ends, which is after the awaited query has
            // finished, so the query runs while the model is still live.
            using var policiesModel = new PoliciesModel(activeClientContext);
            return await QueryPolicies(policiesModel, strSearch, intPage, intPageSize);
        }

        [NonAction]
        private async Task<ListView<object>> QueryPolicies(PoliciesModel model, string strSearch, int intPage, int? intPageSize)
        {
            // A null search term becomes empty, so the filter below never calls ToLower on null.
            strSearch ??= string.Empty;
            // Both sides are lowered for case-insensitive matching, and the client area and
            // management system clauses are only tried when those navigations are present.
            var policies =  model.ManageInformationService.QueryPolicies().OrderByDescending(x => x.DateCreated).Where(x =>
                x.Code!.ToLower().Contains(strSearch.ToLower())
                || x.Title!.ToLower().Contains(strSearch.ToLower())
                || (x.ClientArea!= null && x.ClientArea!.Name!.ToLower().Contains(strSearch.ToLower()))
                || (x.ManagementSystem != null && x.ManagementSystem!.Name!.ToLower().Contains(strSearch.ToLower()))
                );
            ListView<object> result = new();
            int intTotalCount = await policies.CountAsync();
            // The into/DefaultIfEmpty join keeps policies that have no matching management system.
            // Paging skips (page - 1) * size rows: page 3 with size 20 skips 40 and takes 20, and
            // a null size uses 99.
            result.SearchResults =
                    await ((from policy in policies
                          join
                         mySystem in model.ManageInformationService.ManagementSystemses on policy.ManagementSystemId
                             equals mySystem.Id into Policy
                          from mySystem in Policy.DefaultIfEmpty()
                        select new
                        {
                            Version = policy.VersionNumber,
                            CountTotalDocumentsInPolicy = 0,
                            EDocs = 0,
                            Id = policy.Id,
                            LastUpdatedBy = policy.ModifiedBy,
                            ManagementSystem = mySystem.Name,
                            PolicyName = policy.Title,
                            Reference = policy.Code,
                            Status = policy.Published == true ? "Published" : "Not Published",
                        }
                        )
                         .OrderByDescending(x => x.Id)
                         .Skip((intPage - 1) * (intPageSize ?? 99))
                         .Take(intPageSize ?? 99)
                         .ToListAsync());
            return result;
        }

        #endregion
    }
}
