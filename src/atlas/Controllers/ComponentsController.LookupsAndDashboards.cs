/*
 * Serves the read-only lookup and dashboard endpoints of the components controller. Most actions
 * first resolve the caller's tenant from the signed-in user name through _userSvc. They then
 * either take a role-filtered query from the RBAC service and narrow it to that tenant with
 * no-tracking reads, or pass the tenant to _componentService. Results are shaped into anonymous
 * objects or a mapped view model. Lookups answer Ok or NotFound, while the dashboard-style actions
 * return a plain object that is null when there is nothing to chart. The actions share no state
 * beyond the injected services.
 */
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System;
using BadgeTypesEnum = Atlas.ResponseModels.BadgeTypesEnum;
using atlas.Models;
using ControlImplementation = Atlas.ResponseModels.ControlImplementation;
using Microsoft.AspNetCore.Components.Forms;
 using Atlas.Application.Interfaces;
 using Atlas.Application.Services;
 using Atlas.Entities;
 using ComponentOption = atlas.Models.ComponentOption;
 using ImplementationStatus = Atlas.Application.Enums.ImplementationStatus;
 using MediatR;
 using System.Diagnostics;
 using System.Threading;
using atlas.ViewModels;

namespace atlas.Controllers;

public partial class ComponentsController : Controller
{
    /// <summary>
    /// Gets the component control collection based on selected CIs.
    /// </summary>
    /// <param name="intControlId">The int control id.</param>
    /// <param name="intSSP">The int SSP.</param>
    /// <returns>task.</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/components/getComponentControlsBySSP/{intControlId}/{intSSP}")]
    public async Task<IActionResult> GetComponentControlsBySSP(int intControlId, int intSSP)
    {
        // The RBAC service returns control implementations visible to this user's roles; tenant
        // filtering is applied separately below.
        var db = _rbacService.FindByUser<Models.controlImplementation>(User.Identity.Name);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Collapses the plan's implementations to distinct component ids so each component is
        // looked up once; for example, three rows for component 7 and one for component 9 give [7,
        // 9].
        var comps = await db.AsNoTracking().Where(x => x.securityPlanId == intSSP).Where(x => x.TenantsId == tenantId).Select(x => x.componentId).Distinct().ToListAsync();

        var componentList = comps.ToList();

        // The tenant, control id and component id list are passed to
        // AssetComponentControlsByComponentList, and its result is returned unchanged.
        var componentControls = await AssetComponentControlsByComponentList(tenantId, intControlId, componentList);

        return Ok(componentControls);
    }

    /// <summary>
    /// Returns the evidence attached to a component's CIs, whether the component has issues, and
    /// the titles of visible components whose title starts with this component's type.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/components/evidence/{intID}")]
    public async Task<IActionResult> Evidence(int intID)
    {
        var db = _rbacService.FindByUser<Models.Components>(User.Identity.Name);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Get associated CIs
        var ciList = await _componentService.GetAssociatedCI(intID);

        // Get all associated evidence.
        var allEvidenceList = await _componentService.GetAssociatedEvidence(ciList, "componentId", tenantId);

        // The existence check comes after the CI and evidence service calls, so those calls run
        // even for an unknown id.
        var comp = await db.AsNoTracking().Where(x => x.Id == intID).ToListAsync();
        // A component that is absent or hidden by the role filter gives 404 before any evidence is
        // read.
        if (comp.FirstOrDefault() == null)
        {
            return NotFound();
        }
        // Prefix match on ComponentType; for example, type "Server" matches titles "Server-01" and
        // "Server Farm". This query is narrowed only by the role filter.
        var lstName = await db.AsNoTracking().Where(x => x.Title.StartsWith(comp.FirstOrDefault().ComponentType)).Select(x => x.Title).ToListAsync();

        var evidenceQuery = _rbacService.FindByUser<Models.Evidence>(User.Identity.Name);
        // Loads only evidence rows whose ids the service returned and that belong to the tenant;
        // the Contains call becomes an IN list in SQL.
        var evidence = await evidenceQuery.AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .Where(x => allEvidenceList.Contains(x.Id)).ToListAsync();

        // The projection runs in memory over the loaded list, so each evidence row issues its own
        // EvidenceHistory subquery.
        var query = (from m in evidence
            select new
            {
                // DisplayText is one string, so the Join returns it unchanged, for example "EVD-12
                // - report.pdf". itemPath joins the history path with the stored file name using
                // ";", so "docs/a" and "x.pdf" give "docs/a;x.pdf", or ";x.pdf" when no history
                // row matches. Link evidence gets the bare path, and other evidence gets "".
                // Upload date falls back to DateTime.MinValue, and expiration is kept only for
                // "Temporary" evidence.
                m.Id,
                DisplayText = string.Join(" ", "EVD-" + m.Id + " - " + m.FileName),
                itemPath = m.storedFileName != null
                    ? string.Join(";",
                        _rbacService.GetChildRelatedSubQuery<Models.EvidenceHistory>(User.Identity.Name)
                            .Where(x => x.TenantsId == tenantId)
                            .Where(x => x.ParentId == m.Id && x.FileName == m.storedFileName)
                            .Select(x => x.Path)
                            .DefaultIfEmpty("")
                            .FirstOrDefault(), m.storedFileName)
                    : m.LinkSource != null
                        ? _rbacService.GetChildRelatedSubQuery<Models.EvidenceHistory>(User.Identity.Name)
                            .Where(x => x.TenantsId == tenantId)
                            .Where(x => x.ParentId == m.Id && x.FileName == m.FileName)
                            .Select(x => x.Path)
                            .DefaultIfEmpty("")
                            .FirstOrDefault()
                        : "",
                m.Description,
                itemUploadDate = m.storedFileName != null || m.LinkSource != null ? m.DateUploaded : DateTime.MinValue,
                itemFileName = m.FileName,
                itemStoredFileName = m.storedFileName ?? "",
                itemSeeNotes = m.DataClassification,
                itemExpiration = m.TypeOfEvidence == "Temporary" ? m.DateofExpiration : (DateTime?)null,
                itemMaximize = false
            }).OrderBy(x => x.DisplayText);

        // ToShortDateString follows the current culture, and the MinValue fallback becomes a
        // year-one date string rather than an empty value. The ordering is by DisplayText as text,
        // so "EVD-10" sorts before "EVD-9".
        var aRet = query.Select(x => new
        {
            x.Id, x.DisplayText, x.itemPath, x.Description, itemUploadDate = x.itemUploadDate.ToShortDateString(),
            x.itemFileName, x.itemStoredFileName, x.itemSeeNotes, x.itemExpiration, x.itemMaximize
        });

        // The service returns a count, and any value above zero becomes issues = true.
        var issuesExist = await _componentService.ValidateComponentIssuesExist(intID, tenantId);

        // Component titles are sent as one comma-separated string.
        return Ok(new
        {
            evidenceList = aRet, issues = issuesExist > 0, componentList = string.Join(",", lstName)
        });
    }

    /// <summary>
    /// Finds by GUID.
    /// </summary>
    /// <param name="strGUID">The string GUID.</param>
    /// <returns>IActionResult.</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/components/findByGUID/{strGUID}")]
    public async Task<IActionResult> FindByGUID(string strGUID)
    {
        var db = _rbacService.FindByUser<Models.Components>(User.Identity.Name);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Owner is included so the mapped view model can carry it; if several rows share the UUID,
        // the first returned is used.
        var m = await db.AsNoTracking().Include(x => x.ComponentOwner).Where(x => x.UUID == strGUID).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();

        if (m == null)
        {
            return NotFound();
        }

        // AutoMapper turns the entity into the view model, so the response shape is set by the
        // mapping configuration.
        var r = _mapper.Map<ComponentViewModel>(m);

        return Ok(r);
    }
    
    /// <summary>
    /// Finds by external identifier.
    /// </summary>
    /// <param name="strID">The string identifier.</param>
    /// <returns>IActionResult.</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/components/findByExternalId/{strID}")]
    public async Task<IActionResult> FindByExternalId(string strID)
    {
        var db = _rbacService.FindByUser<Models.Components>(User.Identity.Name);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Same lookup as FindByGUID, matching ExternalId instead of UUID.
        var m = await db.AsNoTracking().Include(x => x.ComponentOwner).Where(x => x.ExternalId == strID).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();

        if (m == null)
        {
            return NotFound();
        }

        var r = _mapper.Map<ComponentViewModel>(m);

        return Ok(r);
    }

    /// <summary>
    /// Gets the titles.
    /// </summary>
    /// <param name="intId">The int identifier.</param>
    /// <returns>IActionResult.</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("getTitles")]
    public async Task<IActionResult> GetTitles([FromQuery] int[] intId)
    {
        var db = _rbacService.FindByUser<Models.Components>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Output positions match the input ids one for one.
        var comps = new List<string>();

        foreach (var comp in intId)
        {
            // Zero is a placeholder id that yields "" without a query.
            if (comp == 0)
            {
                comps.Add("");
            }
            else
            {
                // One query per id; an id missing from the tenant or hidden by roles adds null.
                // For example, [3, 0, 99] could give ["Web", "", null].
                var s = await db.AsNoTracking().Where(x => x.Id == comp).Where(x => x.TenantsId == tenantId).Select(x => x.Title).FirstOrDefaultAsync();

                comps.Add(s);
            }
        }

        // Every input id adds one entry, so this is reached only when the query string held no
        // ids.
        if (comps.Count() == 0)
        {
            return NotFound();
        }

        return Ok(comps);
    }

    /// <summary>
    /// Gets the main dashboard.
    /// </summary>
    /// <param name="intYear">The int year.</param>
    /// <returns>Main Dashboard data.</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("mainDashboard/{intYear}")]
    public async Task<object> MainDashboard([FromServices] IRbacService rbacService, int intYear)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Nine separate count queries run one after another, one per phase and status pair.
        // Statuses other than "To Do", "In Process" and "Complete" are counted nowhere.
        var intCountInitialToDo = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Initial Plan")
            .CountAsync(x => x.Status == "To Do" && x.TenantsId == tenantId);

        var intCountInitialInProcess = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Initial Plan")
            .CountAsync(x => x.Status == "In Process" && x.TenantsId == tenantId);

        var intCountInitialComplete = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Initial Plan")
            .CountAsync(x => x.Status == "Complete" && x.TenantsId == tenantId);

        var intCountReauthorizationToDo = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Re-Authorization")
            .CountAsync(x => x.Status == "To Do" && x.TenantsId == tenantId);

        var intCountReauthorizationInProcess = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Re-Authorization")
            .CountAsync(x => x.Status == "In Process" && x.TenantsId == tenantId);

        var intCountReauthorizationComplete = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Re-Authorization")
            .CountAsync(x => x.Status == "Complete" && x.TenantsId == tenantId);

        var intCountOngoingAuthorizationToDo = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Ongoing Authorization")
            .CountAsync(x => x.Status == "To Do" && x.TenantsId == tenantId);

        var intCountOngoingAuthorizationInProcess = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Ongoing Authorization")
            .CountAsync(x => x.Status == "In Process" && x.TenantsId == tenantId);

        var intCountOngoingAuthorizationComplete = await rbacService.MainDashboardControlImplementationDataBase(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.Phase == "Ongoing Authorization")
            .CountAsync(x => x.Status == "Complete" && x.TenantsId == tenantId);

        // Issues Statistics for main dashboard
        var _issueQuery = rbacService.FindByUser<Models.issues>(User.Identity.Name);
        // The tenant-filtered issue query is composed once and reused for the three counts.
        // TagWithSource marks the generated SQL with "IssueStats" and the call site.
        var issueQuery = _issueQuery
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .TagWithSource("IssueStats");

        // Archived issues are excluded from all three issue counts.
        var intIssueCountToDo = await issueQuery
            .CountAsync(x => x.Status == "To Do" && !x.Archived);

        var intIssueCountInProcess = await issueQuery
            .CountAsync(x => x.Status == "In Process" && !x.Archived);

        var intIssueCountComplete = await issueQuery
            .CountAsync(x => x.Status == "Complete" && !x.Archived);

        // The "In Process" counts are returned under names ending in InProgress.
        return new
        {
            InitialInProgress = intCountInitialInProcess, InitialToDo = intCountInitialToDo, InitialComplete = intCountInitialComplete,
            ReauthorizationInProgress = intCountReauthorizationInProcess, ReauthorizationToDo = intCountReauthorizationToDo, ReauthorizationComplete = intCountReauthorizationComplete,
            OngoingAuthorizationInProgress = intCountOngoingAuthorizationInProcess, OngoingAuthorizationToDo = intCountOngoingAuthorizationToDo, OngoingAuthorizationComplete = intCountOngoingAuthorizationComplete,
            IssueInProcess = intIssueCountInProcess, IssueToDo = intIssueCountToDo, IssueComplete = intIssueCountComplete
        };
    }

    /// <summary>
    /// Gets the components dashboard.
    /// </summary>
    /// <param name="intYear">The int year.</param>
    /// <returns>Components Dashboard data.</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("componentDashboard/{intYear}")]
    public async Task<object> ComponentDashboard(int intYear)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Pulls every tenant row with its component's title and status into memory; all grouping
        // below is done in LINQ to Objects.
        var lstGroup = await _rbacService.ComponentDashboardControlImplementationDataBase(User.Identity.Name).AsNoTracking().Where(
                x => x.TenantsId == tenantId).Select(x => new
        {
            x.Component.Title, x.CILastAssessmentDate, x.CILastAssessedResult,
            ComponentStatus = x.Component.Status, x.Reference, x.Status, x.AssessmentStatus
        }).ToListAsync();

        // Keeps rows assessed in the requested year and counts them per month and result. dt is
        // rendered as an abbreviated month name and four-digit year, in the current culture.
        var lstIMP = lstGroup.Where(x => x.CILastAssessmentDate != null)
            .Where(x => x.CILastAssessmentDate.Value.Year == intYear).GroupBy(t => new
            {
                t.CILastAssessmentDate.Value.Month,
                t.CILastAssessmentDate.Value.Year,
                t.CILastAssessedResult
            }).Select(d => new
        {
            dt = $"{new DateTime(d.Key.Year, d.Key.Month, 1):MMM yyyy}",
            status = d.Key.CILastAssessedResult,
            cnt = d.Count()
        }).ToList();

        // Results other than "Fail", "Pass" and "Partial Pass" fall into none of the three
        // datasets.
        var lstFail = lstIMP.Where(x => x.status == "Fail");
        var lstPass = lstIMP.Where(x => x.status == "Pass");
        var lstPartialPass =
            lstIMP.Where(x => x.status == "Partial Pass");

        var db = _rbacService.FindByUser<Models.controlImplementation>(User.Identity.Name);

        // yearDropdown is filled with the distinct non-null LastAssessmentId values of the
        // tenant's implementations.
        var lstYear = await db.AsNoTracking().Where(x => x.TenantsId == tenantId).Select(x => x.LastAssessmentId).Where(x => x != null).Distinct().ToListAsync();

        object objComponents = null;

        // With no assessed rows in that year, the action returns null and the status and reference
        // charts are skipped as well.
        if (lstIMP.Any())
        {
            // Counts rows per Reference across all loaded rows, regardless of assessment year.
            var lstNIST1 = lstGroup.Select(o => new
            {
                o.Title,
                o.Status,
                o.Reference
            }).GroupBy(x => x.Reference).Select(x => new { x.Key, Value = x.Count() })
                .ToList();

            // Counts are per implementation row, so a component with five rows adds five to its
            // status.
            var lstAssignment = lstGroup.Select(o => new
            {
                o.Title,
                Status = o.ComponentStatus,
                o.Reference
            }).GroupBy(x => x.Status).Select(x => new { Status = x.Key, Count = x.Count() })
                .ToList();

            // "Cancelled" is left out of both the system status and the decommission lists.
            var lstSystemStatus = lstAssignment.Where(x => x.Status != "Closed" && x.Status != "Cancelled").ToList();

            var lstDecommissionStatus = lstAssignment.Where(x => x.Status == "Closed").ToList();

            // Labels keep the order in which GroupBy first met each month, not calendar order.
            var lstLabels = lstIMP.Select(x => x.dt).Distinct().ToList();

            // Each dataset holds one single-element array per label, with zero where no group
            // exists. For example, Pass groups {Jan: 4} over labels [Jan, Feb] give [[4], [0]].
            objComponents = new
            {
                datasets = new
                {
                    passDatasets = new
                    {
                        data = lstLabels.Select(l => new object[]
                        {
                            lstPass.Where(x => x.dt == l).Sum(x => x.cnt)
                        }).ToList(),
                        backgroundColor = "#4e73df", label = "Passed", label1 = "Pass", label2 = "Pass"
                    },
                    partialPassDatasets = new
                    {
                        data = lstLabels.Select(l => new object[]
                        {
                            lstPartialPass.Where(x => x.dt == l).Sum(x => x.cnt)
                        }).ToList(),
                        backgroundColor = "orange", label = "Partial Pass", label1 = "Partial Pass",
                        label2 = "Partial Pass"
                    },
                    failDatasets = new
                    {
                        data = lstLabels.Select(l => new object[]
                        {
                            lstFail.Where(x => x.dt == l).Sum(x => x.cnt)
                        }).ToList(),
                        backgroundColor = "#e74a3b", label = "Failed", label1 = "Fail", label2 = "Fail"
                    }
                },
                labels = lstLabels,
                yearDropdown = lstYear,
                selectedYear = intYear,
                systemStatusDatasets = lstSystemStatus,
                nistFamilyDatasets = lstNIST1,
                decommissionStatusDatasets = lstDecommissionStatus
            };
        }

        return objComponents;
    }

    /// <summary>
    /// Gets the Component Datasets view of the SSP summary.
    /// </summary>
    /// <param name="intID"></param>
    /// <returns>SSP>Summary Data</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("oscal/{intID}")]
    public async Task<object> Oscal(int intID)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The service returns tuples, and Item1 of each supplies the labels.
        var lstComponents = await _componentService.GetComponentListWhereNameStartsWith(intID,tenantId);

        object objComponents = null;

        // An empty component list makes the action return null instead of an empty dataset.
        if (lstComponents.Any())
        {
            objComponents = new
            {
                datasets = new
                {
                    components = lstComponents
                },
                labels = lstComponents.Select(x => x.Item1).ToList()
            };
        }

        return objComponents;
    }

    /// <summary>
    /// Gets the Component Datasets view of the SSP summary.
    /// </summary>
    /// <param name="intID"></param>
    /// <returns>SSP>Summary Data</returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("statusboard/{intID}/{strSearch}/{intPage}/{pageSize}")]
    public async Task<ListView<object>> StatusBoard([FromServices] IRbacService rbacService, int intID, string strSearch, int intPage, int pageSize)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Item1 holds the component ids passed to the count queries, and Item2 the names shown on
        // the board.
        var componentList = await _componentService.GetComponentListWhereNameStartsWith(intID, tenantId);
        var compIdList = componentList.Select(x => x.Item1).ToList();
        var lstNames = componentList.Select(x => x.Item2).ToList();

        // Combining Compoennt Overview and Component Statistics Queries and DTO.
        var intCISCount = await rbacService.GetStatusBoardCISCounts(tenantId, intID, compIdList);
        // Each count map is keyed by component name, which the item projection below looks up.
        var controlIssueCount = await rbacService.GetStatusBoardControlIssueCounts(tenantId, intID, compIdList);
        var issueCount = await rbacService.GetStatusBoardIssueCounts(tenantId, intID, compIdList);
        var riskRegCounts = await rbacService.GetStatusBoardRiskRegCount(tenantId, intID, compIdList);
        var evidenceCount = await rbacService.GetStatusBoardEvidenceCounts(tenantId, intID, compIdList);

        // count is always 0 here. A name missing from a map shows "0", and every total is sent as
        // a string. Filtering uses case-sensitive Contains before ordering and paging, so page 3
        // with size 10 skips the first 20 matches.
        return new ListView<object>()
        {
            count = 0,
            items = lstNames.Select(x =>
                    new
                    {
                        name = x,
                        cisTotal = intCISCount.TryGetValue(x, out var value) ? $"{value}" : "0",
                        controlIssueTotal = controlIssueCount.TryGetValue(x, out value) ? $"{value}" : "0",
                        issuesTotal = issueCount.TryGetValue(x, out value) ? $"{value}" : "0",
                        risksTotal = riskRegCounts.TryGetValue(x, out value) ? $"{value}" : "0",
                        evidenceTotal = evidenceCount.TryGetValue(x, out value) ? $"{value}" : "0"
                    })
                .Where(x => x.name.Contains(strSearch))
                .OrderBy(x => x.name).Skip((intPage - 1) * pageSize).Take(pageSize)
        };
    }

    /// <summary>
    /// Gets the settings the val mega API.
    /// </summary>
    /// <param name="intId">The int identifier.</param>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("megaAPI/{intId}")]
    public async Task<object> MegaApi(int intId, CancellationToken cancellationToken)
    {
        // Hands the id and the request's cancellation token to the service and resolves no tenant
        // itself.
        return await _componentService.MegaApi(intId, cancellationToken);
    }
}
