/*
 * Serves read-only dashboard data for the aggregator API: a navigation tree, per-parent record
 * counts across the subsystem tables, program-level totals and per-record status boards. Most
 * actions first resolve the caller's tenant from the signed-in user name through the user service.
 * They then query the shared database context, starting either from a table directly or from the
 * per-user query the RBAC service returns for that entity type. Count endpoints filter each table
 * by the same parent id, parent module string and tenant. Status boards load one parent record and
 * then the risks, controls or requirements, issues and assessments linked to it. Results are
 * anonymous objects whose property names become the response keys clients read, so renaming a
 * local variable changes the response.
 */
using Atlas.Models;
using Atlas.Utilities;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quartz;
using System.Data;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading.Channels;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires an authenticated caller for every action here; the status
    /// boards and program counts add role lists on top, so those callers must satisfy both checks.
    /// </summary>
    [Authorize]
    [Route("/api/aggregator")]
    public class AggregatorController : Controller
    {
        /// <summary>
        /// Used only by GetNavigationTree, which hands the service's result straight back to the
        /// client.
        /// </summary>
        private readonly INavigationService _nav;

        // Data access
        private readonly ATLASDbContext _atlasDbContext;

        // Identity/RBAC
        private readonly IUserService _userSvc;
        /// <summary>
        /// Supplies the starting query for each entity type through FindByUser&lt;T&gt;; every
        /// action that uses it narrows that query further by tenant, record id or parent key.
        /// </summary>
        private readonly IRbacService _rbacService;

        /// <summary>
        /// The four services come from dependency injection; the database context is the one shared
        /// by every query within an action.
        /// </summary>
        public AggregatorController(
            INavigationService nav,
            ATLASDbContext atlasDbContext,
            IUserService userSvc,
            IRbacService rbacService
        )
        {
            _nav = nav;
            _atlasDbContext = atlasDbContext;
            _userSvc = userSvc;
            _rbacService = rbacService;
        }

        /// <summary>
        /// Passes the route's parent id and module straight to the navigation service and returns
        /// whatever it builds; no tenant lookup or role check beyond authentication happens here.
        /// </summary>
        [HttpGet]
        [Route("/api/aggregator/getNavigationTree/{intParentID}/{strModule}")]
        public async Task<object> GetNavigationTree(int intParentID, string strModule)
        {
            //Make the bread crumb based on the parentId that is passed.
            return await _nav.BuildNavigationTree(intParentID, strModule);
        }

        /// <summary>
        /// Counts the records of each subsystem attached to one parent, identified by the pair of
        /// parent id and module name, within the caller's tenant. For example,
        /// /getSubsystemCounts/12/securityplans counts the rows in each table with ParentId 12,
        /// ParentModule "securityplans" and the caller's tenant id; a table with no match
        /// contributes 0.
        /// </summary>
        [HttpGet]
        [Route("/api/aggregator/getSubsystemCounts/{intParentID}/{strModule}")]
        public async Task<object> GetSubsystemCounts(
            int intParentID,
            string strModule,
            CancellationToken cancellationToken
        )
        {
            // The tenant must be known before the counts, because every filter below compares
            // TenantsId with it.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            // Each Count is its own synchronous database query, run one after another, so this
            // action makes one round trip per table after awaiting the tenant; AsNoTracking
            // changes nothing for a scalar count but keeps the pattern uniform.
            var intAssessments = _atlasDbContext.Assessments.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intAssets = _atlasDbContext.Assets.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intCases = _atlasDbContext.Cases.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intCAUSAL = _atlasDbContext.CausalAnalysis.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intChanges = _atlasDbContext.Changes.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intCON_IMP = _atlasDbContext.ControlImplementation.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intDataCalls = _atlasDbContext.DataCalls.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intExceptions = _atlasDbContext.Exceptions.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intIncidents = _atlasDbContext.Incidents.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intInts = _atlasDbContext.Interconnections.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intIssues = _atlasDbContext.Issues.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intPolicies = _atlasDbContext.Policies.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intProjects = _atlasDbContext.Projects.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intRequirements = _atlasDbContext.Requirements.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intRisks = _atlasDbContext.Risks.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            // Security controls are not counted by parent id, module and tenant like the rest; the
            // helper counts them only when the module is "catalogues" and gives 0 otherwise.
            var intSEC_CON = CheckSecurityControls(intParentID, strModule);
            var intSSP = _atlasDbContext.SecurityPlans.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intSUP_CHA = _atlasDbContext.SupplyChain.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            var intThreat = _atlasDbContext.Threats.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);

            // Property names come from the local variable names, so clients receive keys such as
            // intCON_IMP and intSSP; this action and GetChildrenCounts differ in output only in
            // that the security plan count is named intSSP here and intPlans there.
            return (new
            {
                intAssessments,
                intAssets,
                intCases,
                intCAUSAL,
                intChanges,
                intCON_IMP,
                intDataCalls,
                intExceptions,
                intIncidents,
                intInts,
                intIssues,
                intPolicies,
                intProjects,
                intRequirements,
                intRisks,
                intSEC_CON,
                intSSP,
                intSUP_CHA,
                intThreat
            });

        }

        /// <summary>
        /// Returns the same per-parent counts as GetSubsystemCounts, filtered by parent id, module
        /// and tenant in the same way, but queries the tables in another order and reports the
        /// security plan count under a different key.
        /// </summary>
        [HttpGet]
        [Route("/api/aggregator/getChildrenCounts/{intParentID}/{strModule}")]
        public async Task<object> GetChildrenCounts(
            int intParentID,
            string strModule,
            CancellationToken cancellationToken
        )
        {
            /*
             * parentId and parentModule is very specific so there is no reason to filter any subsystem by hard-coded system rights.
            */

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            int intRisks = _atlasDbContext.Risks.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intIssues = _atlasDbContext.Issues.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intCases = _atlasDbContext.Cases.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intChanges = _atlasDbContext.Changes.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intCAUSAL = _atlasDbContext.CausalAnalysis.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            // This count is exposed as intPlans rather than intSSP in the response, so clients of
            // the two count endpoints must read different keys for it.
            int intPlans = _atlasDbContext.SecurityPlans.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intProjects = _atlasDbContext.Projects.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intAssessments = _atlasDbContext.Assessments.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intExceptions = _atlasDbContext.Exceptions.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intDataCalls = _atlasDbContext.DataCalls.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intAssets = _atlasDbContext.Assets.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intInts = _atlasDbContext.Interconnections.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intPolicies = _atlasDbContext.Policies.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intThreat = _atlasDbContext.Threats.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intIncidents = _atlasDbContext.Incidents.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intSUP_CHA = _atlasDbContext.SupplyChain.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            int intCON_IMP = _atlasDbContext.ControlImplementation.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);
            // Same helper as in GetSubsystemCounts: non-zero only for the "catalogues" module.
            int intSEC_CON = CheckSecurityControls(intParentID, strModule);
            int intRequirements = _atlasDbContext.Requirements.AsNoTracking().Count(x => x.ParentId == intParentID && x.ParentModule == strModule && x.TenantsId == tenantId);

            // Property order in the anonymous object sets the key order in the result, independent
            // of the order in which the counts were queried above.
            return (new { intAssessments, intAssets, intCases, intCAUSAL, intChanges, intCON_IMP, intDataCalls, intExceptions, intIncidents, intInts, intIssues, intPolicies, intProjects, intRequirements, intRisks, intSEC_CON, intPlans, intSUP_CHA, intThreat });
        }

        /// <summary>
        /// Being private, this is a helper rather than a routed action; the ApiExplorerSettings
        /// attribute also keeps it out of API description output.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        int CheckSecurityControls(int intId, string strModule)
        {
            // C# string equality is ordinal and case-sensitive, so "Catalogues" or "CATALOGUES"
            // falls through to 0; with intId 7 and "catalogues" the result is the number of
            // SecurityControls rows whose CatalogueID is 7.
            if (strModule == "catalogues")
            {
                // Counts the controls that belong to catalogue intId through the CatalogueID
                // column, where the counts in the callers match on ParentId and ParentModule.
                return _atlasDbContext.SecurityControls.Count(x => x.CatalogueID == intId);
            }
            else
            {
                // Any other module gets 0 without touching the database, so non-catalogue parents
                // report no security controls.
                return 0;
            }
        }

        /// <summary>
        /// Builds the status board for one security plan: the plan record itself plus projected
        /// lists of its risks, control implementations, issues and assessments. The caller needs at
        /// least one of the listed roles.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/aggregator/securityPlanStatusBoard/{intID}")]
        public async Task<object> SecurityPlanStatusBoard(int intID, CancellationToken cancellationToken)
        {
            /*
             * parentId and parentModule is very specific so there is no reason to filter any subsystem by hard-coded system rights.
            */
            var subQuery = _rbacService.FindByUser<security_plans>(User.Identity?.Name, cancellationToken);

            // The tenant id narrows only the plan record; the related risk, control, issue and
            // assessment queries below start from the RBAC query and filter on the plan id.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            // FirstOrDefaultAsync yields null when the id does not exist, belongs to another
            // tenant or is absent from the user's RBAC query; the board then returns subObject as
            // null while the related lists are still queried.
            var subObject = await subQuery
                .AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == intID).FirstOrDefaultAsync(cancellationToken);

            // Risks link to the plan through the SecurityPlanId column, not through the parent id
            // and module pair used for control implementations below.
            var subRisk = _rbacService.FindByUser<risks>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.SecurityPlanId == intID);

            // The Select is translated into SQL so only these six columns are read; ToList runs
            // the query synchronously at this point and fixes the list before the next query
            // starts.
            var retRisk = subRisk.Select(x => new
            {
                x.RiskStatement,
                x.Status,
                x.ResidualRisk,
                x.RiskStrategy,
                x.DateCreated,
                x.DateClosed
            }).ToList();

            // Control implementations are attached by parent id plus the literal module
            // "securityplans"; the string must match the stored ParentModule value exactly, or the
            // list comes back empty.
            var subCtrl = _rbacService.FindByUser<controlImplementation>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "securityplans");

            // x.Control.ControlId follows a navigation property, which EF Core translates into a
            // join inside the projection, so no Include is needed to read it.
            var retCtrl = subCtrl.Select(x => new
            {
                x.Control.ControlId,
                x.Implementation,
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToList();

            var subIssue = _rbacService.FindByUser<issues>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.SecurityPlanId == intID);

            var retIssue = subIssue.Select(x => new
            {
                x.Title,
                x.Status,
                x.DueDate,
                x.DateCompleted
            }).ToList();

            // Assessments, like risks and issues, link to the plan through SecurityPlanId.
            var subAssm = _rbacService.FindByUser<assessments>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.SecurityPlanId == intID);

            // Unlike the three lists above, this projection has no ToList, so it stays a deferred
            // query and runs when the response is serialized, after the action has returned.
            var retAssm = subAssm.Select(x => new
            {
                x.Title,
                x.Status,
                x.PlannedStart,
                x.PlannedFinish,
                x.ActualFinish,
                x.AssessmentResult,
                x.AssessmentType
            });

            // The five status boards return these same five keys; subObject carries the whole
            // entity, while the lists carry only the projected fields.
            return (new { subObject, retRisk, retCtrl, retIssue, retAssm });
        }

        /// <summary>
        /// Counts the catalogues, profiles, security plans and components available to the caller
        /// within their tenant, one awaited query per type in sequence. The caller needs at least
        /// one of the listed roles.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/aggregator/buildProgramCounts")]
        public async Task<object> BuildProgramCounts(CancellationToken cancellationToken)
        {
            // Each count below starts from the user's RBAC query for that type and is then
            // narrowed to this tenant.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            // The Where variables only hold each count before it is copied into a second name; the
            // response keys intCat, intProf, intSSP and intComp come from those second names.
            var catWhere = await _rbacService.FindByUser<catalogues>(User.Identity?.Name, cancellationToken)
                .AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            var intCat = catWhere;

            var profWhere = await _rbacService.FindByUser<profiles>(User.Identity?.Name, cancellationToken)
                .AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            var intProf = profWhere;

            var sspWhere = await _rbacService.FindByUser<security_plans>(User.Identity?.Name, cancellationToken)
                .AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            var intSSP = sspWhere;

            var compWhere = await _rbacService.FindByUser<Components>(User.Identity?.Name, cancellationToken)
                .AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            int intComp = compWhere;

            // Each of the four values is 0 when no rows for that type match the RBAC query and
            // tenant.
            return (new { intCat, intProf, intSSP, intComp });

        }

        /// <summary>
        /// Same board shape as the security plan board, keyed to one component: risks, issues and
        /// assessments match on ComponentId, and control implementations on the parent module
        /// "components".
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/aggregator/componentStatusBoard/{intID}")]
        public async Task<object> ComponentStatusBoard(int intID, CancellationToken cancellationToken)
        {
            /*
             * parentId and parentModule is very specific so there is no reason to filter any subsystem by hard-coded system rights.
            */
            var subQuery = _rbacService.FindByUser<Components>(User.Identity?.Name, cancellationToken);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            // Unlike the security plan board, this lookup does not call AsNoTracking, so the
            // loaded component is tracked by the context for the rest of the request; the result
            // is still null when the id is missing, in another tenant or outside the RBAC query.
            var subObject = await subQuery
                .Where(x => x.TenantsId == tenantId && x.Id == intID)
                .FirstOrDefaultAsync(cancellationToken);

            // Risks for the component are found through ComponentId.
            var subRisk = _rbacService.FindByUser<risks>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ComponentId == intID);

            var retRisk = subRisk.Select(x => new
            {
                x.RiskStatement,
                x.Status,
                x.ResidualRisk,
                x.RiskStrategy,
                x.DateCreated,
                x.DateClosed
            }).ToList();

            // The literal "components" must match the ParentModule value stored on control
            // implementations that belong to a component.
            var subCtrl = _rbacService.FindByUser<controlImplementation>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "components");

            var retCtrl = subCtrl.Select(x => new
            {
                x.Control.ControlId,
                x.Implementation,
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToList();

            var subIssue = _rbacService.FindByUser<issues>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ComponentId == intID);

            var retIssue = subIssue.Select(x => new
            {
                x.Title,
                x.Status,
                x.DueDate,
                x.DateCompleted
            }).ToList();

            var subAssm = _rbacService.FindByUser<assessments>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ComponentId == intID);
            // Left as a deferred query like the assessment list on the security plan board, so it
            // executes while the response is serialized.
            var retAssm = subAssm.Select(x => new
            {
                x.Title,
                x.Status,
                x.PlannedStart,
                x.PlannedFinish,
                x.ActualFinish,
                x.AssessmentResult,
                x.AssessmentType
            });

            // Same five keys as the other boards, with subObject null when the component was not
            // found.
            return (new { subObject, retRisk, retCtrl, retIssue, retAssm });

        }

        /// <summary>
        /// Supply chain board: the parent record is a SupplyChain row, and the control list is
        /// built from requirements rather than control implementations, though it is still returned
        /// under retCtrl.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        [Route("/api/aggregator/supplyChainStatusBoard/{intID}")]
        public async Task<object> SupplyChainStatusBoard(int intID, CancellationToken cancellationToken)
        {
            /*
             * parentId and parentModule is very specific so there is no reason to filter any subsystem by hard-coded system rights.
            */
            var subQuery = _rbacService.FindByUser<SupplyChain>(User.Identity?.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            // Null when no supply chain row with this id and the caller's tenant is in the RBAC
            // query.
            var subObject = await subQuery
                .Where(x => x.TenantsId == tenantId && x.Id == intID).FirstOrDefaultAsync(cancellationToken);

            var subRisk = _rbacService.FindByUser<risks>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.SupplyChainId == intID);

            var retRisk = subRisk.Select(x => new
            {
                x.RiskStatement,
                x.Status,
                x.ResidualRisk,
                x.RiskStrategy,
                x.DateCreated,
                x.DateClosed
            }).ToList();

            // Requirements attach to a supply chain record through parent id and module
            // "supplychain", while risks, issues and assessments use SupplyChainId.
            var subCtrl = _rbacService.FindByUser<Requirement>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "supplychain");

            // Each item carries the requirement's Title where the control boards carry the
            // control's ControlId, so clients must expect different fields under the same retCtrl
            // key.
            var retCtrl = subCtrl.Select(x => new
            {
                x.Title,
                x.Implementation,
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToList();

            var subIssue = _rbacService.FindByUser<issues>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.SupplyChainId == intID);

            var retIssue = subIssue.Select(x => new
            {
                x.Title,
                x.Status,
                x.DueDate,
                x.DateCompleted
            }).ToList();

            var subAssm = _rbacService.FindByUser<assessments>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.SupplyChainId == intID);
            // Deferred like the other assessment projections, so it runs during serialization of
            // the result.
            var retAssm = subAssm.Select(x => new
            {
                x.Title,
                x.Status,
                x.PlannedStart,
                x.PlannedFinish,
                x.ActualFinish,
                x.AssessmentResult,
                x.AssessmentType
            });

            return (new { subObject, retRisk, retCtrl, retIssue, retAssm });

        }

        /// <summary>
        /// Policy board: same shape as the supply chain board, with PolicyId links and requirements
        /// filed under module "policies".
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, ReadOnly")]
        [Route("/api/aggregator/policyStatusBoard/{intID}")]
        public async Task<object> PolicyStatusBoard(int intID, CancellationToken cancellationToken)
        {
            /*
             * parentId and parentModule is very specific so there is no reason to filter any subsystem by hard-coded system rights.
            */
            var subQuery = _rbacService.FindByUser<policies>(User.Identity?.Name, cancellationToken);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            var subObject = await subQuery
                .Where(x => x.TenantsId == tenantId && x.Id == intID).FirstOrDefaultAsync(cancellationToken);

            var subRisk = _rbacService.FindByUser<risks>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.PolicyId == intID);

            var retRisk = subRisk.Select(x => new
            {
                x.RiskStatement,
                x.Status,
                x.ResidualRisk,
                x.RiskStrategy,
                x.DateCreated,
                x.DateClosed
            }).ToList();

            // The requirement list again takes the place of controls and is matched on the literal
            // "policies".
            var subCtrl = _rbacService.FindByUser<Requirement>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "policies");

            var retCtrl = subCtrl.Select(x => new
            {
                x.Title,
                x.Implementation,
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToList();

            var subIssue = _rbacService.FindByUser<issues>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.PolicyId == intID);

            var retIssue = subIssue.Select(x => new
            {
                x.Title,
                x.Status,
                x.DueDate,
                x.DateCompleted
            }).ToList();

            var subAssm = _rbacService.FindByUser<assessments>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.PolicyId == intID);
            // Assessments linked by PolicyId, projected to seven fields and left deferred until
            // serialization.
            var retAssm = subAssm.Select(x => new
            {
                x.Title,
                x.Status,
                x.PlannedStart,
                x.PlannedFinish,
                x.ActualFinish,
                x.AssessmentResult,
                x.AssessmentType
            });

            return (new { subObject, retRisk, retCtrl, retIssue, retAssm });

        }

        /// <summary>
        /// Project board: same shape as the policy board, except that links use ProjectId and
        /// requirements are matched under module "projects".
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ProjectUser, ReadOnly")]
        [Route("/api/aggregator/projectStatusBoard/{intID}")]
        public async Task<object> ProjectStatusBoard(int intID, CancellationToken cancellationToken)
        {
            /*
             * parentId and parentModule is very specific so there is no reason to filter any subsystem by hard-coded system rights.
            */
            var subQuery = _rbacService.FindByUser<projects>(User.Identity?.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            var subObject = await subQuery
                .Where(x => x.TenantsId == tenantId && x.Id == intID).FirstOrDefaultAsync(cancellationToken);

            var subRisk = _rbacService.FindByUser<risks>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ProjectId == intID);

            var retRisk = subRisk.Select(x => new
            {
                x.RiskStatement,
                x.Status,
                x.ResidualRisk,
                x.RiskStrategy,
                x.DateCreated,
                x.DateClosed
            }).ToList();

            // Requirements for a project are found by parent id and the "projects" module literal.
            var subCtrl = _rbacService.FindByUser<Requirement>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "projects");

            var retCtrl = subCtrl.Select(x => new
            {
                x.Title,
                x.Implementation,
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToList();

            var subIssue = _rbacService.FindByUser<issues>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ProjectId == intID);

            var retIssue = subIssue.Select(x => new
            {
                x.Title,
                x.Status,
                x.DueDate,
                x.DateCompleted
            }).ToList();

            var subAssm = _rbacService.FindByUser<assessments>(User.Identity?.Name, cancellationToken).AsNoTracking()
                .Where(x => x.ProjectId == intID);

            // Assessments for the project, projected to seven fields and, as on the other boards,
            // not materialized before returning.
            var retAssm = subAssm.Select(x => new
            {
                x.Title,
                x.Status,
                x.PlannedStart,
                x.PlannedFinish,
                x.ActualFinish,
                x.AssessmentResult,
                x.AssessmentType
            });

            // Returns the project record, null if not found, with its four related lists under the
            // shared board keys.
            return (new { subObject, retRisk, retCtrl, retIssue, retAssm });

        }

    }
}
