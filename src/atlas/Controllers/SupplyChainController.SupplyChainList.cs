/*
 * Returns one page of supply chains for the caller's tenant, narrowed by optional search, status,
 * type, owner and facility filters, with each entry's risks, requirements, open issues and
 * questionnaire instances attached. The supply chain query runs first, and the IDs of the returned
 * page then limit four child queries. The child rows are then grouped in memory per supply chain.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    /// <summary>
    /// API controller for Supply Chain management.
    /// </summary>
    public partial class SupplyChainController : Controller
    {
        /// <summary>
        /// Retrieves a paginated list of supply chains filtered by tenant and optional search criteria.
        /// Includes related risks, issues, requirements, and questionnaires for each supply chain.
        /// </summary>
        [NonAction]
        public async Task<ListView<object>> GetSupplyChains(string strSearch, string strStatus, string strType, string strOwner, int facilityId, int intPage, int intPageSize, [FromServices] IRbacService rbacService)
        {
            // RBAC: filter supply chains by user
            var supplyChainsQuery = _rbacService.FindByUser<SupplyChain>(User.Identity!.Name!);
            // The tenant found for the user name restricts the base query below, on top of the
            // per-user RBAC filter.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Fix url encoding
            strSearch = System.Net.WebUtility.UrlDecode(strSearch).ToLower();
            // Status and type are decoded but not lowercased, so they must match stored values
            // exactly.
            strStatus = System.Net.WebUtility.UrlDecode(strStatus);
            strType = System.Net.WebUtility.UrlDecode(strType);

            var query = supplyChainsQuery.AsNoTracking().Where(x => x.TenantsId == tenantId);
            // The literal string "undefined" means the filter was not supplied, so that filter is
            // skipped; all applied filters combine with AND.
            if (strSearch != "undefined")
            {
                // The column and the search term are both lowercased.
                query = query.Where(t => t.Title.ToLower().Contains(strSearch) ||
                                        t.Scope.ToLower().Contains(strSearch) ||
                                        t.ContractNumber.ToLower().Contains(strSearch) ||
                                        t.Id.ToString().Contains(strSearch));
            }

            if (strStatus != "undefined")
            {
                query = query.Where(t => t.Status == strStatus);
            }

            if (strType != "undefined")
            {
                query = query.Where(t => t.ContractType == strType);
            }

            if (strOwner != "undefined")
            {
                query = query.Where(t => t.ContractOwnerId == strOwner);
            }

            // A facility ID of zero means no facility filter.
            if (facilityId != 0)
            {
                query = query.Where(t => t.Facility.Id == facilityId);
            }
            //Page 
            if (intPage <= 0)
            {
                // Page numbers of zero or below are treated as the first page.
                intPage = 1;
            }
            //pager
            var countTotal = new ListView<object> { TotalItems = await query.CountAsync() };
            // Ordering by title keeps page boundaries consistent; for example, page 3 with size 10
            // skips 20 rows and returns rows 21 to 30.
            var lst = await query.OrderBy(x => x.Title).Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();

            // Feed IDs into filter to only query children for displayed SCs
            IEnumerable<int> scIdList = lst.Select(x => x.Id);

            // These child queries use the injected service passed as a parameter, each filtered to
            // what this user may see.
            var risksQuery = rbacService.FindByUser<risks>(User.Identity!.Name!);
            var issuesQuery = rbacService.FindByUser<issues>(User.Identity!.Name!);
            var reqsQuery = rbacService.FindByUser<Models.Requirement>(User.Identity!.Name!);

            // Each child type is loaded in one query covering every supply chain on the page, then
            // matched per entry in the loop, rather than querying once per supply chain.
            var risksAll = await risksQuery
                .AsNoTracking()
                .Where(x => scIdList.Contains((int)x.SupplyChainId!))
                .Select(x => new { x.Id, x.Title, x.Status, x.ParentId, x.Probability, x.Consequence, x.ResidualRisk, x.RiskStrategy })
                .ToListAsync();

            var reqsAll = await reqsQuery
                .AsNoTracking()
                .Where(x => scIdList.Contains(x.ParentId) && x.ParentModule == "supplychain")
                .Select(x => new { x.Id, x.ParentId, x.Status, x.LastAssessmentResult })
                .ToListAsync();

            var questsAll = await _context.QuestionnaireInstances
                .Where(x => scIdList.Contains(x.ParentId) && x.ParentModule == "supplychain")
                .Select(x => new { x.Id, x.Title, x.ParentId })
                .ToListAsync();

            // Only issues not in Closed, Draft or Cancelled status are returned.
            var issuesAll = await issuesQuery
                .AsNoTracking()
                .Where(x => scIdList.Contains((int)x.SupplyChainId!)
                            && x.Status != "Closed" && x.Status != "Draft" && x.Status != "Cancelled")
                .Select(x => new { x.Id, x.Title, x.DueDate, x.Status, x.SeverityLevel, x.SupplyChainId })
                .ToListAsync();

            // Build result
            var scList = new List<object>();
            foreach (var sc in lst)
            {

                // The child collections are deferred LINQ filters over the already loaded lists,
                // evaluated when enumerated, for example during serialization.
                var obj = new
                {
                    sc,
                    risksEval = risksAll.Where(x => x.ParentId == sc.Id).Select(x => new { x.ParentId, x.Status, x.Probability, x.Consequence, x.ResidualRisk, x.RiskStrategy }),
                    reqsEval = reqsAll.Where(x => x.ParentId == sc.Id).Select(x => new { x.ParentId, x.Status, x.LastAssessmentResult }),
                    issues = issuesAll.Where(x => x.SupplyChainId == sc.Id),
                    docs = questsAll.Where(x => x.ParentId == sc.Id),
                };

                scList.Add(obj);
            }

            // Items holds only this page, while TotalItems keeps the overall filtered count for
            // the pager.
            countTotal.Items = scList;
            return countTotal;
        }
    }
}
