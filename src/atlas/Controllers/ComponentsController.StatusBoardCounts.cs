/*
 * Serves one page of a status board of active components in the caller's tenant, with
 * per-component counts and scores. It first builds a filtered component query, counts it, then
 * pages it by title. It collects the page's component ids and loads risks, control
 * implementations, open issues, asset mappings and compliance history with one query each, limited
 * to those ids. The grouping is then done in memory. For each component it fills a
 * StatusBoardCounts row with tallies and derived percentages, and it returns that row together
 * with the raw filtered lists.
 */
using Atlas.Controllers;
using Atlas.Models;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ComponentsController : Controller
    {
        /// <summary>
        /// intID 0 means no id filter, strSearch "undefined" means no search text, and intPage is
        /// 1-based.
        /// </summary>
        [HttpGet("get-statusboard-counts")]
        public async Task<ListView<object>> GetStatusBoardCounts(int intID = 0, string strSearch = "undefined", int intPage = 1, int pageSize = 10)
        {
            // The tenant is looked up from the signed-in user name, and only components in that
            // tenant with Status "Active" are listed.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The search text arrives URL-encoded, so it is decoded before being compared with the
            // "undefined" sentinel and used in the filters.
            strSearch = WebUtility.UrlDecode(strSearch);
            // The query starts from the components the RBAC service exposes to this user and is
            // read-only. CreatedBy and LastUpdatedBy are included so the returned component
            // entities carry those users.
            IQueryable<Components> _tasks = _rbacService.FindByUser<Components>(User.Identity.Name)
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.Status == "Active")
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy);

            // A non-zero id narrows the board to that single component, which can still be dropped
            // by the tenant, status or search filters.
            if (intID != 0)
                _tasks = _tasks.Where(t => t.Id == intID);

            // The search matches title or component type without regard to case, or any part of
            // the id as text. For example, "12" matches ids 12, 112 and 120.
            if (strSearch != "undefined")
                _tasks = _tasks.Where(t =>
                    t.Title.ToLower().Contains(strSearch.ToLower()) == true ||
                    t.Id.ToString().Contains(strSearch) == true ||
                    t.ComponentType.ToLower().Contains(strSearch.ToLower()) == true
                );

            // The count runs on the filtered query before Skip/Take, so TotalItems reflects all
            // matching components and not just this page.
            var results2 = new ListView<object>()
            {
                TotalItems = await _tasks.CountAsync()
            };

            // A page of 0 or less becomes page 1, so the Skip offset computed below is not
            // negative.
            if (intPage <= 0)
                intPage = 1;

            List<object> rows = new List<object>();
            // Ordering by Title gives Skip/Take a defined order. For example, page 3 with pageSize
            // 10 skips 20 components and takes the next 10.
            var results = await _tasks.OrderBy(x => x.Title)
                .Skip((intPage-1) * pageSize)
                .Take(pageSize)
                .ToListAsync();

            // Only the ids on this page are gathered, so the related-record queries below fetch
            // data for at most pageSize components.
            var compIdList = new List<int>();
            foreach (var da in results)
            {
                compIdList.Add(da.Id);
            }

            // Each related set is scoped by the RBAC service for this user and then limited to the
            // page's component ids.
            var risks_query = _rbacService.FindByUser<risks>(User.Identity.Name);

            var controlImp_query = _rbacService.FindByUser<controlImplementation>(User.Identity.Name);

            var issues_query = _rbacService.FindByUser<issues>(User.Identity.Name);

            var assetMappings_query = _rbacService.FindByUser<AssetMappings>(User.Identity.Name);

            var compliance_query = _rbacService.FindByUser<complianceHistory>(User.Identity.Name);

            // EF Core turns Contains on an in-memory list into an IN clause, so each related set
            // costs one round trip however many components are on the page.
            var risks = await risks_query.AsNoTracking().Where(x => compIdList.Contains((int)x.ComponentId)).Select(x => new { x.Status, x.ComponentId }).ToListAsync();

            // Control implementations attach to components through ParentId with ParentModule
            // "components". The control's family, title and identifier are projected through its
            // navigation property.
            var controlImp = await controlImp_query.AsNoTracking().Where(x => compIdList.Contains((int)x.ParentId) && x.ParentModule == "components").Select(x => new { x.Status, x.ParentId, x.LastAssessmentResult, x.Weight, x.Id, x.DateLastAssessed, x.Control.Family, x.Control.Title, x.Control.ControlId }).ToListAsync();

            // Issues with status Closed, Draft or Cancelled are excluded here, so the IssueClosed,
            // IssueDraft and IssueCancelled counters below stay at their starting values.
            var issues = await issues_query.AsNoTracking().Where(x => compIdList.Contains((int)x.ComponentId) && x.Status != "Closed" && x.Status != "Draft" && x.Status != "Cancelled").Select(x => new { x.Id, x.Title, x.DueDate, x.Status, x.SeverityLevel, x.ComponentId }).ToListAsync();

            // Only component ids are fetched, one per mapping, so counting matches per component
            // gives its number of asset mappings.
            var assetMapping = await assetMappings_query.AsNoTracking().Where(x => compIdList.Contains((int)x.ComponentId)).Select(x => x.ComponentId).ToListAsync();

            // Compliance history entries are passed through per component with their score and
            // event date and are not aggregated.
            var compliance_scores = compliance_query.AsNoTracking().Where(x => compIdList.Contains((int)x.ParentId) && x.ParentModule == "components").Select(x => new { x.ParentId, x.ComplianceScore, x.EventDate }).ToList();

            foreach (var component in results)
            {

                // Counters on this row are incremented from their starting values as each related
                // record is examined.
                StatusBoardCounts row = new StatusBoardCounts() { };
                var controlsImpFiltered = controlImp.Where(x => x.ParentId == component.Id).ToList();
                var risksFiltered = risks.Where(x => x.ComponentId == component.Id).ToList();
                var issuesFiltered = issues.Where(x => x.ComponentId == component.Id).ToList();
                var assetMappingFiltered = assetMapping.Where(x => x == component.Id).Count();
                var complianceScores = compliance_scores.Where(x => x.ParentId == component.Id).ToList();
         

                // TotalControls counts every control, including Not Applicable and unrecognized
                // statuses, unlike ControlCount.
                row.TotalControls = controlsImpFiltered.Count();

                foreach (var controlImpact in controlsImpFiltered)
                {
                   
                    
                    // A weight of 0 is treated as 1, so an unweighted control counts once while a
                    // control with weight 3 counts three times in TotalWeight and TotalScore.
                    decimal controlMultiplerF = 1;
                    if (controlImpact.Weight != 0)
                    {
                        controlMultiplerF = controlImpact.Weight;
                    }
                    // Every recognized status except Not Applicable adds to ControlCount and
                    // TotalWeight. Not Applicable and any unrecognized status, such as "Archived",
                    // are kept out of both, so they do not dilute the percentages or the final
                    // score.
                    switch (controlImpact.Status)
                    {
                        case "Fully Implemented":
                            row.ControlImplemented += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        case "Partially Implemented":
                            row.ControlPartial += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        case "Not Implemented":
                            row.ControlNot += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        case "Not Applicable":
                            row.ControlNA += 1;
                            break;
                        case "In Remediation":
                            row.ControlRemediated += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        case "Inherited":
                            row.ControlInherited += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        case "Planned":
                            row.ControlPlanned += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        case "Risk Accepted":
                            row.ControlRiskAccepted += 1;
                            row.ControlCount += 1;
                            row.TotalWeight += controlMultiplerF;
                            break;
                        default:
                            row.ControlUnknown += 1;
                            break;
                    }
                    // Assessment results are tallied for all controls except Not Applicable,
                    // Inherited and Archived ones. A missing or unrecognized result counts as
                    // AssessmentNA.
                    if(
                        controlImpact.Status != "Not Applicable" &&
                        controlImpact.Status != "Inherited" &&
                        controlImpact.Status != "Archived"
                        )
                    {
                        switch (controlImpact.LastAssessmentResult)
                        {
                            case "Pass":
                                row.AssessmentPass += 1;
                                break;
                            case "Partial Pass":
                                row.AssessmentPartial += 1;
                                break;
                            case "Fail":
                                row.AssessmentFail += 1;
                                break;
                            default:
                                row.AssessmentNA += 1;
                                break;
                        }
                    }
                    

                    // Status weights
                    switch (controlImpact.Status)
                    {
                        // A Fully Implemented control earns its full weight for Pass or for no
                        // recognized result, 0.75 for Partial Pass and 0.5 for Fail. For example,
                        // weight 2 with Partial Pass adds 1.5.
                        case "Fully Implemented":
                            if (controlImpact.LastAssessmentResult == "Pass")
                            {
                                row.TotalScore += (decimal)(1.00) * controlMultiplerF;
                            }
                            else if (controlImpact.LastAssessmentResult == "Partial Pass")
                            {
                                row.TotalScore += (decimal)(0.75) * controlMultiplerF;
                            }
                            else if (controlImpact.LastAssessmentResult == "Fail")
                            {
                                row.TotalScore += (decimal)(0.5) * controlMultiplerF;
                            }
                            else
                            {
                                row.TotalScore += (decimal)(1.00) * controlMultiplerF;
                            }
                            break;

                        // Partially Implemented uses half of the Fully Implemented scale: 0.5 for
                        // Pass or no recognized result, 0.375 for Partial Pass and 0.25 for Fail.
                        case "Partially Implemented":
                            if (controlImpact.LastAssessmentResult == "Pass")
                            {
                                row.TotalScore += (decimal)(0.5) * controlMultiplerF;
                            }                           
                            else if (controlImpact.LastAssessmentResult == "Partial Pass")
                            {
                                row.TotalScore += (decimal)(0.375) * controlMultiplerF;
                            }                          
                            else if (controlImpact.LastAssessmentResult == "Fail")
                            {
                                row.TotalScore += (decimal)(0.25) * controlMultiplerF;
                            }                           
                            else
                            {
                                row.TotalScore += (decimal)(0.5) * controlMultiplerF;
                            }
                            break;

                        // In Remediation uses a quarter of the full scale: 0.25 for Pass or no
                        // recognized result, 0.1875 for Partial Pass and 0.125 for Fail.
                        case "In Remediation":
                            if (controlImpact.LastAssessmentResult == "Pass")
                            {
                                row.TotalScore += (decimal)(0.25) * controlMultiplerF;
                            }                           
                            else if (controlImpact.LastAssessmentResult == "Partial Pass")
                            {
                                row.TotalScore += (decimal)(0.1875) * controlMultiplerF;
                            }                            
                            else if (controlImpact.LastAssessmentResult == "Fail")
                            {
                                row.TotalScore += (decimal)(0.125) * controlMultiplerF;
                            }                           
                            else
                            {
                                row.TotalScore += (decimal)(0.25) * controlMultiplerF;
                            }
                            break;
                        // Not Implemented, Inherited, Planned and Risk Accepted add nothing to
                        // TotalScore, but their weight was already added to TotalWeight, so they
                        // pull FinalScore down.
                        default:
                            break;
                    }
                }

                // Every risk adds to TotalRisks, but only the four listed statuses have their own
                // counter. Other statuses appear only in the total.
                foreach (var risk in risksFiltered)
                {
                    row.TotalRisks += 1;
                    switch (risk.Status)
                    {
                        case "Open":
                            row.RiskOpen += 1;
                            break;
                        case "Closed":
                            row.RiskClosed += 1;
                            break;
                        case "Draft":
                            row.RiskDraft += 1;
                            break;
                        case "Cancelled":
                            row.RiskCancelled += 1;
                            break;
                    }
                }

                // Issue statuses not listed fall into IssueOther, so the per-status counters
                // together with IssueOther always add up to TotalIssues.
                foreach (var issue in issuesFiltered)
                {
                    row.TotalIssues += 1;
                    switch (issue.Status)
                    {
                        case "Closed":
                            row.IssueClosed += 1;
                            break;
                        case "Cancelled":
                            row.IssueCancelled += 1;
                            break;
                        case "Draft":
                            row.IssueDraft += 1;
                            break;
                        case "Open":
                            row.IssueOpen += 1;
                            break;
                        case "Pending Decommission":
                            row.IssuePending += 1;
                            break;
                        case "Supply Chain/Procurement Dependency":
                            row.IssueSupplyChain += 1;
                            break;
                        case "Vendor Dependency for Fix":
                            row.IssueVendorDependency += 1;
                            break;
                        case "Delayed":
                            row.IssueDelayed += 1;
                            break;
                        case "Exception/Waiver":
                            row.IssueException += 1;
                            break;
                        case "Pending Screening":
                            row.PendingScreening += 1;
                            break;
                        case "Pending Verification":
                            row.PendingVerification += 1;
                            break;
                        case "Pending Approval":
                            row.PendingApproval += 1;
                            break;
                        default:
                            row.IssueOther += 1;
                            break;
                    }
                }

                // This guard avoids dividing by zero when the component has no counted controls.
                // For example, 4 implemented, 2 partial and 4 in remediation out of ControlCount
                // 10 gives (4 + 1 + 1) / 10 × 100 = 60.
                if (row.ControlCount > 0)
                {
                    row.ControlPercent = (decimal)((row.ControlImplemented + (0.5 * row.ControlPartial) + (0.25 * row.ControlRemediated)) / row.ControlCount) * 100;
                    // AssessmentPercent is divided by ControlCount, not by the number of assessed
                    // controls. For example, 3 Pass and 2 Partial Pass with ControlCount 8 gives
                    // (3 + 1) / 8 × 100 = 50.
                    row.AssessmentPercent = (decimal)((row.AssessmentPass + (0.5 * row.AssessmentPartial)) / row.ControlCount) * 100;
                }

                // FinalScore is the weighted mean score as a percentage. For example, a weight-1
                // Fully/Pass control and a weight-3 Partially/Fail control give (1 + 0.75) / 4 ×
                // 100 = 43.75.
                if (row.TotalWeight > 0)
                {
                    row.FinalScore = ((row.TotalScore / row.TotalWeight) * 100);
                }

                

                // Each item bundles the component, its filtered raw lists, the computed row and
                // the asset mapping count, so the client gets both details and totals in one
                // response.
                rows.Add(new
                {
                    component,
                    risksFiltered,
                    controlsImpFiltered,
                    issuesFiltered,
                    row,
                    assetMappingFiltered,
                    complianceScores
                });
            }
            // Items holds only the current page's components, while TotalItems holds the full
            // filtered count for paging.
            results2.Items = rows;
            return results2;
        }
    }
}
