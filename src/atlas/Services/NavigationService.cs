/*
 * Builds navigation data for a record. This data has three parts: a list of nodes running from the
 * record up through its parents, the number of children it has in each module, and paged lists of
 * those children. BuildNavigationTree hands one shared list to Find, which picks a finder by
 * module name. Each finder shown reads its record, gets child counts from GetChildrenCounts, has
 * CreateNodes append a node, then calls Find again for the record's parent. The counts come from
 * one stored procedure call scoped to the request's tenant. GetChildren also runs that procedure
 * once per returned row to decide whether the row is a leaf.
 */
using Atlas.ServiceContracts;
using Atlas.Application.Entities;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Linq.Expressions;
using System.Data;
using Atlas.Application.Models;
using Asp.Versioning;
using Atlas.Application.Interfaces;
using Atlas.Domain.Entities;
using Atlas.Models.Contracts;



namespace atlas.Services
{
    public partial class NavigationService : INavigationService
    {

        /// <summary>
        /// Used both for entity queries and for the DbContext that runs the raw stored procedure
        /// call in GetChildrenCounts.
        /// </summary>
        private readonly Atlas.RepositoryContracts.IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Read once in the constructor and kept. Its TenantId is passed to every child count
        /// query.
        /// </summary>
        private readonly RequestContext _requestContext;
        /// <summary>
        /// Supplies the pluralized display name for each entry built in MapChildrenCounts.
        /// </summary>
        private readonly Atlas.Application.Interfaces.IModuleService _moduleService;

        /// <summary>
        /// Throws ArgumentException when the request context has no user name, so an instance is
        /// only created for an identified user. The accessor's current RequestContext object is
        /// kept, not the accessor.
        /// </summary>
        public NavigationService(Atlas.RepositoryContracts.IAtlasDataRepository dataRepository, Atlas.Application.Services.RequestContextAccessor requestContextAccessor, Atlas.Application.Interfaces.IModuleService moduleService)
        {
            if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
            {
                throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
            }

            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _moduleService = moduleService;
        }

        /// <summary>
        /// Returns the list that Find fills, typed as object. With the finders shown, the first
        /// node is the requested record and each later node is the next ancestor, because a finder
        /// adds its own node before moving to the parent. A null, empty or unknown module gives an
        /// empty list.
        /// </summary>
        public async Task<object> BuildNavigationTree(int intID, string strModule)
        {
            List<NavigationNode> treeData = [];

            // Find appends to treeData in place and returns nothing, so the list created above is
            // the whole result.
            await Find(intID, strModule, treeData);

            return treeData;

        }

        /// <summary>
        /// Runs the count procedure with this record as the parent and turns its totals into
        /// display entries. Only modules with a non-zero count are kept.
        /// </summary>
        public async Task<List<NavigationCount>> GetCounts(int id, string moduleName)
        {
            var childCounts = await GetChildrenCounts(id, moduleName);
            return await MapChildrenCounts(childCounts);
        }

        /// <summary>
        /// Returns one page of children of one sub-module under the given parent, sorted by title.
        /// pageIndex is one-based: pageIndex 1 gives skip 0, and pageIndex 3 with pageSize 20 gives
        /// skip 40, so rows 41 to 60 come back. Every row then goes through MapNavigationChildren,
        /// which runs the count procedure for that row to set IsLeaf. An unlisted subModuleName
        /// returns an empty list without querying.
        /// </summary>
        public async Task<List<NavigationChildren>> GetChildren(int id, string moduleName, string subModuleName, int pageSize, int pageIndex)
        {
            int skip = (pageIndex - 1) * pageSize;

            switch (subModuleName)
            {
                case "assessments":
                    // Most cases go through GetChildRecords with the parent id and module, the
                    // page window, a list of navigations to load (empty here) and the sort key.
                    // The two strings passed to MapNavigationChildren are the module name used for
                    // the leaf check and the property path read for the title.
                    var assessmentRecords = await GetChildRecords<assessments>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(assessmentRecords, "assessments", "Title");
                case "assets":
                    var assetRecords = await GetChildRecords<Atlas.Models.assets>(id, moduleName, skip, pageSize, [], x => x.Name);
                    return await MapNavigationChildren(assetRecords, "assets", "Name");
                case "cases":
                    var caseRecords = await GetChildRecords<Cases>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(caseRecords, "cases", "Title");
                case "causalanalysis":
                    var causalRecords = await GetChildRecords<CausalAnalysis>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(causalRecords, "causalanalysis", "Title");
                case "changes":
                    var changeRecords = await GetChildRecords<Changes>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(changeRecords, "changes", "Title");
                case "controls":
                    // Control implementations take their title from the related Control. That
                    // navigation is therefore passed for loading, and the path "Control.Title" is
                    // resolved in two steps by GetPropertyValue, which throws if Control is null.
                    var implementationRecords = await GetChildRecords<controlImplementation>(id, moduleName, skip, pageSize, [implementation => implementation.Control], x => x.Control.Title);
                    return await MapNavigationChildren(implementationRecords, "controls", "Control.Title");
                case "datacalls":
                    var datacallRecords = await GetChildRecords<datacalls>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(datacallRecords, "datacalls", "Title");
                case "exceptions":
                    var exceptionRecords = await GetChildRecords<exceptions>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(exceptionRecords, "exceptions", "Title");
                case "incidents":
                    var incidentRecords = await GetChildRecords<incidents>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(incidentRecords, "incidents", "Title");
                case "interconnects":
                    var interconnectRecords = await GetChildRecords<Interconnections>(id, moduleName, skip, pageSize, [], x => x.Name);
                    return await MapNavigationChildren(interconnectRecords, "interconnects", "Name");
                case "issues":
                    var issueRecords = await GetChildRecords<issues>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(issueRecords, "issues", "Title");
                case "policies":
                    var policyRecords = await GetChildRecords<policies>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(policyRecords, "policies", "Title");
                case "projects":
                    var projectRecords = await GetChildRecords<projects>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(projectRecords, "projects", "Title");
                case "requests":
                    var requestRecords = await GetChildRecords<Atlas.Models.Requests>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(requestRecords, "requests", "Title");
                case "requirements":
                    var requirementRecords = await GetChildRecords<Requirement>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(requirementRecords, "requirements", "Title");
                case "risks":
                    var riskRecords = await GetChildRecords<risks>(id, moduleName, skip, pageSize, [], x => x.Title);
                    // The text shown for a risk is its RiskStatement, the same text FindRisk puts
                    // on a risk's tree node.
                    return await MapNavigationChildren(riskRecords, "risks", "RiskStatement");
                case "security-controls":
                    // Security controls are tied to a catalogue, not to a generic parent. They are
                    // filtered on CatalogueID alone, and moduleName plays no part in this query.
                    var securityControlRecords = await _dataRepository.Read<security_controls>(null, default)
                        .Where(record => record.CatalogueID == id)
                        .OrderBy(x => x.Title)
                        .Skip(skip)
                        .Take(pageSize)
                        .ToListAsync();
                    return await MapNavigationChildren(securityControlRecords, "security-controls", "Title");
                case "securityplans":
                    var securityPlanRecords = await GetChildRecords<security_plans>(id, moduleName, skip, pageSize, [], x => x.SystemName);
                    return await MapNavigationChildren(securityPlanRecords, "securityplans", "SystemName");
                case "supplychain":
                    // Supply chain rows are queried directly on their own ParentId and
                    // ParentModule columns, so both the parent id and the parent module must
                    // match.
                    var supplyChainRecords = await _dataRepository.Read<SupplyChain>(null, default)
                        .Where(record => record.ParentId == id && record.ParentModule == moduleName)
                        .OrderBy(x => x.Title)
                        .Skip(skip)
                        .Take(pageSize)
                        .ToListAsync();
                    return await MapNavigationChildren(supplyChainRecords, "supplychain", "Title");
                case "tasks":
                    // Tasks use the lower-case title property for both the sort and the displayed
                    // title. That is why "title" rather than "Title" is passed below.
                    var taskRecords = await _dataRepository.Read<tasks>(null, default)
                        .Where(record => record.ParentId == id && record.ParentModule == moduleName)
                        .OrderBy(x => x.title)
                        .Skip(skip)
                        .Take(pageSize)
                        .ToListAsync();
                    return await MapNavigationChildren(taskRecords, "tasks", "title");
                case "threats":
                    var threatRecords = await GetChildRecords<threats>(id, moduleName, skip, pageSize, [], x => x.Title);
                    return await MapNavigationChildren(threatRecords, "threats", "Title");
                default:
                    return [];
            }
        }

        /// <summary>
        /// Picks the finder by exact, case-sensitive module name. A finder appends its node to
        /// treeData and may call Find again for its parent, so each call is one step of the upward
        /// walk. A null, empty or unlisted name adds nothing and ends the walk at this point.
        /// </summary>
        private async Task Find(int intId, string strModule, List<NavigationNode> treeData)
        {

            if (!string.IsNullOrEmpty(strModule))
            {
                if (strModule == "assessments")
                {
                    await FindAssessment(intId, treeData);
                }
                // This if starts a new chain. A call for "assessments" therefore also tests every
                // name below, but none of them match, so only FindAssessment runs for it.
                if (strModule == "assessmentplans")
                {
                    await FindAssessmentPlan(intId, treeData);
                }
                else if (strModule == "assets")
                {
                    await FindAsset(intId, treeData);
                }
                else if (strModule == "capabilities")
                {
                    await FindCapability(intId, treeData);
                }
                else if (strModule == "cases")
                {
                    await FindCase(intId, treeData);
                }
                else if (strModule == "catalogues")
                {
                    await FindCatalogue(intId, treeData);
                }
                else if (strModule == "categorization")
                {
                    await FindCategorization(intId, treeData);
                }
                else if (strModule == "causalanalysis")
                {
                    await FindCausalAnalysis(intId, treeData);
                }
                else if (strModule == "changes")
                {
                    await FindChange(intId, treeData);
                }
                else if (strModule == "components")
                {
                    await FindComponent(intId, treeData);
                }
                else if (strModule == "controls")
                {
                    // The module name "controls" leads to control implementations, the same entity
                    // GetChildren lists under "controls".
                    await loadControlImplementations(intId, treeData);
                }
                else if (strModule == "datacalls")
                {
                    await FindDataCall(intId, treeData);
                }
                else if (strModule == "evidence")
                {
                    await FindEvidence(intId, treeData);
                }
                else if (strModule == "exceptions")
                {
                    await FindExceptions(intId, treeData);
                }
                else if (strModule == "incidents")
                {
                    await LoadIncidents(intId, treeData);
                }
                else if (strModule == "interconnects")
                {
                    await LoadInterconnects(intId, treeData);
                }
                else if (strModule == "issues")
                {
                    await FindIssue(intId, treeData);
                }
                else if (strModule == "masterassessments")
                {
                    await FindMasterAssessment(intId, treeData);
                }
                else if (strModule == "policies")
                {
                    await FindPolicy(intId, treeData);
                }
                else if (strModule == "profiles")
                {
                    await AddProfileNode(intId, treeData);
                }
                else if (strModule == "programs")
                {
                    await AddProgramNode(intId, treeData);
                }
                else if (strModule == "projects")
                {
                    await AddProjectNode(intId, treeData);
                }
                else if (strModule == "requests")
                {
                    await AddRequestNode(intId, treeData);
                }
                else if (strModule == "requirements")
                {
                    await FindRequirement(intId, treeData);
                }
                else if (strModule == "risks")
                {
                    await FindRisk(intId, treeData);
                }
                else if (strModule == "security-controls")
                {
                    await FindSecurityControl(intId, treeData);
                }
                else if (strModule == "securityplans")
                {
                    await FindSecurityPlan(intId, treeData);
                }
                else if (strModule == "supplychain")
                {
                    await FindSupplyChain(intId, treeData);
                }
                else if (strModule == "tasks")
                {
                    await FindTask(intId, treeData);
                }
                else if (strModule == "threats")
                {
                    // "threats" builds attack path navigation; "threat-models" is a separate name
                    // handled just below.
                    await BuildAttackPathNavigation(intId, treeData);
                }
                else if (strModule == "threat-models")
                {
                    await BuildThreatModelNavigation(intId, treeData);
                }
            }
        }

        /// <summary>
        /// Adds the node for one requirement, then continues upward to its parent. Only four
        /// columns are projected, so the full entity is not loaded. An id with no matching row adds
        /// nothing and the walk stops here.
        /// </summary>
        private async Task FindRequirement(int intId, List<NavigationNode> treeData)
        {
            var dataReq = await _dataRepository.Read<Requirement>().Where(x => x.Id == intId)
                .Select(x => new
                {
                    x.Id, x.Title, x.ParentId,
                    x.ParentModule
                }).FirstOrDefaultAsync();
            if (dataReq != null)
            {
                // The id is appended to the text: a title "Access review" with id 42 shows as
                // "Access review (ID: 42)". The link points at the record's page under its module
                // path.
                var nodeReq = new NavigationNode
                {
                    text = dataReq.Title + " (ID: " + dataReq.Id + ")",
                    link = "/modules/requirements/" + dataReq.Id,
                    module = "Requirement",
                    moduleMappedName = "requirements"
                };
                // Counts are taken with this requirement as the parent. If the procedure fails
                // they come back null, and the node is added with no child items.
                var childrenCountsReq =
                    await GetChildrenCounts(intId, "requirements");
                CreateNodes(nodeReq, childrenCountsReq, intId, "requirements", treeData);
                // A parent is followed only when it has both a module name and a non-zero id. Find
                // then continues with whatever module the row names.
                if (CheckParent(dataReq.ParentModule, dataReq.ParentId))
                {
                    await Find(dataReq.ParentId, dataReq.ParentModule, treeData);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as FindRequirement, but the node text is the risk statement
        /// instead of a title.
        /// </summary>
        private async Task FindRisk(int intId, List<NavigationNode> treeData)
        {
            var dataRisk = await _dataRepository.Read<risks>().Where(x => x.Id == intId)
                .Select(x => new { x.Id, x.RiskStatement, x.ParentId, x.ParentModule })
                .FirstOrDefaultAsync();
            if (dataRisk != null)
            {
                var nodeRisk = new NavigationNode
                {
                    text = dataRisk.RiskStatement + " (ID: " + dataRisk.Id + ")",
                    link = "/modules/risks/" + dataRisk.Id,
                    module = "Risk",
                    moduleMappedName = "risks"
                };
                var childrenCountsRisk = await GetChildrenCounts(intId, "risks");
                CreateNodes(nodeRisk, childrenCountsRisk, intId, "risks", treeData);
                if (CheckParent(dataRisk.ParentModule, dataRisk.ParentId))
                {
                    await Find(dataRisk.ParentId, dataRisk.ParentModule,treeData);
                }
            }
        }

        /// <summary>
        /// Security controls have no generic parent columns. In this method the parent is always
        /// the catalogue given by CatalogueID.
        /// </summary>
        private async Task FindSecurityControl(int intId, List<NavigationNode> treeData)
        {
            var dataSecurityControl = await _dataRepository.Read<security_controls>()
                .Where(x => x.Id == intId)
                .Select(x => new { x.Id, x.Title, x.CatalogueID }).FirstOrDefaultAsync();
            if (dataSecurityControl != null)
            {
                var nodeSecurityControl = new NavigationNode
                {
                    text = dataSecurityControl.Title + " (ID: " + dataSecurityControl.Id + ")",
                    link = "/modules/security-controls/" + dataSecurityControl.Id,
                    module = "SecurityControl",
                    moduleMappedName = "security-controls"
                };
                var childrenCountsSecurityControl =
                    await GetChildrenCounts(intId, "security-controls");
                // Counts are requested under "security-controls", the same name the node's link
                // and moduleMappedName use.
                CreateNodes(nodeSecurityControl, childrenCountsSecurityControl, intId,
                    "security-controls", treeData);
                // A CatalogueID of 0 counts as no parent, so the walk ends at the control.
                if (CheckParent("catalogues", dataSecurityControl.CatalogueID))
                {
                    // A security control hangs under its catalogue, so the walk goes on upward
                    // through Find's "catalogues" case.
                    await Find(dataSecurityControl.CatalogueID, "catalogues", treeData);
                }
            }
        }

        /// <summary>
        /// Calls the GetNavigationTree stored procedure once for a parent record and returns how
        /// many children it has in each of 21 module types. The inputs are the tenant id, the
        /// parent id and the parent module, and each count comes back through its own output
        /// parameter. Any exception from the call is written to the console and turned into a null
        /// result; CreateNodes and CheckChildren each handle that null in their own way.
        /// </summary>
        private async Task<ChildrenCounts> GetChildrenCounts(int intId, string strModule)
        {
            // The tenant id comes from the stored request context, so each call carries the
            // caller's tenant.
            var sqlTenantId = new SqlParameter("@TenantId", _requestContext.TenantId);
            var sqlParentId = new SqlParameter("@ParentId", intId);
            var sqlParentModule = new SqlParameter("@ParentModule", strModule);

            //declare count parameters and set as outputs
            var paramAssessment = new SqlParameter("@AssessmentCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramAsset = new SqlParameter("@AssetCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramCase = new SqlParameter("@CaseCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramCausal = new SqlParameter("@CausalCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramChange = new SqlParameter("@ChangeCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramControl = new SqlParameter("@ControlCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramDataCall = new SqlParameter("@DataCallCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramException = new SqlParameter("@ExceptionCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramIncident = new SqlParameter("@IncidentCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramInterconnect = new SqlParameter("@InterconnectCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramIssue = new SqlParameter("@IssueCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramPolicy = new SqlParameter("@PolicyCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramProject = new SqlParameter("@ProjectCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramRequest = new SqlParameter("@RequestCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramRequirement = new SqlParameter("@RequirementCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramRisk = new SqlParameter("@RiskCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramSecurityControl = new SqlParameter("@SecurityControlCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramSecurityPlan = new SqlParameter("@SecurityPlanCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramSupplyChain = new SqlParameter("@SupplyChainCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramTask = new SqlParameter("@TaskCount", SqlDbType.Int) { Direction = ParameterDirection.Output };
            var paramThreat = new SqlParameter("@ThreatCount", SqlDbType.Int) { Direction = ParameterDirection.Output };

            //execute sql stored procedure
            try
            {
#pragma warning disable EF1000
                await _dataRepository.GetDbContext().Database.ExecuteSqlRawAsync("EXEC GetNavigationTree @TenantId, @ParentId, @ParentModule, @AssessmentCount OUT, @AssetCount OUT, @CaseCount OUT, @CausalCount OUT, @ChangeCount OUT, @ControlCount OUT, @DataCallCount OUT, @ExceptionCount OUT, @IncidentCount OUT, @InterconnectCount OUT, @IssueCount OUT, @PolicyCount OUT, @ProjectCount OUT, @RequestCount OUT, @RequirementCount OUT, @RiskCount OUT, @SecurityControlCount OUT, @SecurityPlanCount OUT, @SupplyChainCount OUT, @TaskCount OUT, @ThreatCount OUT",
                        sqlTenantId, sqlParentId, sqlParentModule, paramAssessment, paramAsset,
                        paramCase, paramCausal, paramChange, paramControl, paramDataCall, paramException,
                        paramIncident, paramInterconnect, paramIssue, paramPolicy, paramProject, paramRequest,
                        paramRequirement, paramRisk, paramSecurityControl, paramSecurityPlan, paramSupplyChain,
                        paramTask, paramThreat);
#pragma warning restore EF1000
            }
            catch (Exception ex)
            {
                // The exception is only logged, so a database failure looks to callers like a
                // missing count result.
                Console.WriteLine(ex);
                // null! hides the nullable warning while still returning null, so every caller has
                // to allow for a null result.
                return null!;
            }

            //return results in object if stored procedure completes
            var results = new ChildrenCounts()
            {
                Assessments = (int)paramAssessment.Value,
                Assets = (int)paramAsset.Value,
                Cases = (int)paramCase.Value,
                Causal = (int)paramCausal.Value,
                Changes = (int)paramChange.Value,
                Controls = (int)paramControl.Value,
                DataCalls = (int)paramDataCall.Value,
                Exceptions = (int)paramException.Value,
                Incidents = (int)paramIncident.Value,
                Interconnects = (int)paramInterconnect.Value,
                Issues = (int)paramIssue.Value,
                Policies = (int)paramPolicy.Value,
                Projects = (int)paramProject.Value,
                Requests = (int)paramRequest.Value,
                Requirements = (int)paramRequirement.Value,
                Risks = (int)paramRisk.Value,
                SecurityControls = (int)paramSecurityControl.Value,
                SecurityPlans = (int)paramSecurityPlan.Value,
                SupplyChain = (int)paramSupplyChain.Value,
                Tasks = (int)paramTask.Value,
                Threats = (int)paramThreat.Value,
            };

            // Each output value above is cast straight to int. The procedure must therefore set
            // every output, because a database NULL arrives as DBNull and fails the cast, which
            // sits outside the try block.
            return results;
        }

        /// <summary>
        /// Builds a new node from the finder's template, attaches one child item for each module
        /// with a positive count, and appends the node to treeData. Only text, link, id and
        /// moduleMappedName are copied from the template.
        /// </summary>
        private static void CreateNodes(NavigationNode obj, ChildrenCounts childCounts, int intId, string strModule, List<NavigationNode> treeData)
        {
            var node = new NavigationNode()
            {
                text = obj.text,
                link = obj.link,
                id = obj.id,
                items = [],
                moduleMappedName = obj.moduleMappedName
            };

            // Every public property of ChildrenCounts is read as a module count, so its property
            // names must match the navigation names known to ModuleDefinition. Reflection does not
            // guarantee property order, so the order of the child items is not fixed by
            // declaration order. Counts that could not be read (null) leave the node without child
            // items.
            var childProperties = childCounts?.GetType().GetProperties() ?? [];
            foreach (var prop in childProperties)
            {
                var strModuleName = prop.Name;
                int count = 0;

                // A null property value counts as zero. A non-null value is read again and unboxed
                // to int, so every public property of ChildrenCounts has to hold an int.
                if (prop.GetValue(childCounts) != null)
                {
                    count = (int)prop.GetValue(childCounts)!;
                }

                // Zero counts produce no item, so a record without children still gets a node,
                // just with an empty items list.
                if (count > 0)
                {
                    // Get the module definition, we should fail the count if not found
                    ModuleDefinitionModel mappedModuleDefinition = ModuleDefinition.GetModuleByNavigationName(strModuleName);

                    if (mappedModuleDefinition != null)
                    {
                        // Each item holds the count plus the parent id and module it belongs to,
                        // the same pair GetChildren takes.
                        var items = new ExplorerDataItem()
                        {
                            text = strModuleName,
                            value = mappedModuleDefinition.ModuleValue,
                            count = Convert.ToInt32(count),
                            parentId = intId,
                            parentModule = strModule,
                            items = []
                        };
                        node.items.Add(items);
                    }
                    else
                    {
                        System.Console.WriteLine($"Unable to locate module with Navigation Property Name: {strModuleName}");
                        // Returning here skips treeData.Add. The whole node for this level is left
                        // out of the tree, not just this one item, and the finder still goes on to
                        // the parent.
                        return;
                    }
                }
            }
            // The node is appended at the end, so ancestors added later by the recursing finder
            // come after the current record.
            treeData.Add(node);

        }

        /// <summary>
        /// Reads a property by name through reflection, following a dotted path one segment at a
        /// time. "Control.Title" splits into "Control" and "Title": Control is read from the
        /// record, then Title from that object. Split with a limit of 2 keeps the rest of a longer
        /// path together, so "A.B.C" recurses on "B.C". A property that does not exist gives null.
        /// A null record or name throws ArgumentException, and so does a null value partway along a
        /// dotted path.
        /// </summary>
        private static object? GetPropertyValue(object record, string propertyName)
        {
            if (record == null)
            {
                throw new ArgumentException($"Value cannot be null.", nameof(record));
            }

            if (propertyName == null)
            {
                throw new ArgumentException($"Value cannot be null.", nameof(propertyName));
            }

            // Check if it's a nested property
            if (propertyName.Contains('.'))
            {
                // Split the property name into parts
                var parts = propertyName.Split('.', 2);
                // Recursively call this function to get the nested value
                return GetPropertyValue(GetPropertyValue(record, parts[0]), parts[1]);
            }

            // Handle non-nested properties
            var property = record.GetType().GetProperty(propertyName);
            // GetProperty with only a name matches public properties case-sensitively, so "title"
            // and "Title" are different lookups.
            return property != null ? property.GetValue(record, null) : null;
        }

        /// <summary>
        /// Turns records into NavigationChildren that hold the record id, a title read by property
        /// path and a leaf flag. A missing or null title becomes an empty string. Records are
        /// handled one after another, and each awaits a full count procedure run through
        /// CheckChildren, so a page of n rows makes n procedure calls.
        /// </summary>
        private async Task<List<NavigationChildren>> MapNavigationChildren<T>(List<T> records, string recordType, string titleProperty) where T : class, IEntity
        {
            var children = new List<NavigationChildren>();
            foreach (var record in records)
            {
                // IsLeaf is the negation of CheckChildren, so a record whose count query fails is
                // reported as having children.
                var child = new NavigationChildren
                {
                    Id = record.Id,
                    Title = GetPropertyValue(record, titleProperty)?.ToString() ?? "",
                    IsLeaf = await CheckChildren(record.Id, recordType) ? false : true
                };

                children.Add(child);
            }
            return children;
        }

        /// <summary>
        /// Builds one entry per listed module in a fixed order, each with a pluralized display name
        /// from the module service. The name lookups are awaited one at a time. Each ModuleName is
        /// the informal name used in GetChildren's switch, so a caller can pass it back as
        /// subModuleName.
        /// </summary>
        private async Task<List<NavigationCount>> MapChildrenCounts(ChildrenCounts counts)
        {
            var mappedCounts = new List<NavigationCount>();

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("assessments"),
                ModuleName = "assessments",
                TotalCount = counts.Assessments
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("assets"),
                ModuleName = "assets",
                TotalCount = counts.Assets
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("cases"),
                ModuleName = "cases",
                TotalCount = counts.Cases
            });

            // The causal analysis total is stored as Causal but reported under the module name
            // "causalanalysis".
            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("causalanalysis"),
                ModuleName = "causalanalysis",
                TotalCount = counts.Causal
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("changes"),
                ModuleName = "changes",
                TotalCount = counts.Changes
            });

            // "controls" reports the Controls total; GetChildren serves that name from control
            // implementations.
            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("controls"),
                ModuleName = "controls",
                TotalCount = counts.Controls
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("datacalls"),
                ModuleName = "datacalls",
                TotalCount = counts.DataCalls
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("exceptions"),
                ModuleName = "exceptions",
                TotalCount = counts.Exceptions
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("incidents"),
                ModuleName = "incidents",
                TotalCount = counts.Incidents
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("interconnects"),
                ModuleName = "interconnects",
                TotalCount = counts.Interconnects
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("issues"),
                ModuleName = "issues",
                TotalCount = counts.Issues
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("policies"),
                ModuleName = "policies",
                TotalCount = counts.Policies
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("projects"),
                ModuleName = "projects",
                TotalCount = counts.Projects
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("requirements"),
                ModuleName = "requirements",
                TotalCount = counts.Requirements
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("risks"),
                ModuleName = "risks",
                TotalCount = counts.Risks
            });

            // The hyphenated "security-controls" matches the case name in GetChildren and the
            // module name used by FindSecurityControl.
            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("security-controls"),
                ModuleName = "security-controls",
                TotalCount = counts.SecurityControls
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("securityplans"),
                ModuleName = "securityplans",
                TotalCount = counts.SecurityPlans
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("supplychain"),
                ModuleName = "supplychain",
                TotalCount = counts.SupplyChain
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("tasks"),
                ModuleName = "tasks",
                TotalCount = counts.Tasks
            });

            mappedCounts.Add(new NavigationCount
            {
                DisplayName = await _moduleService.GetModulePluralizedNameByInformalName("threats"),
                ModuleName = "threats",
                TotalCount = counts.Threats
            });

            // Only modules with at least one child remain, so a record with no children yields an
            // empty list.
            return mappedCounts.Where(count => count.TotalCount > 0).ToList();

        }

        /// <summary>
        /// A parent counts as present only when a module name is set and the id is non-zero. Both
        /// ("risks", 0) and ("", 7) return false, which ends the upward walk.
        /// </summary>
        private static bool CheckParent(string strParentModule, int intParentId)
        {
            return !string.IsNullOrEmpty(strParentModule) && intParentId != default;
        }

        /// <summary>
        /// Reports whether a record has any children in the counted modules by adding up all the
        /// totals. A failed count query (null) gives true, so the record shows as expandable rather
        /// than as a leaf.
        /// </summary>
        private async Task<bool> CheckChildren(int id, string moduleName)
        {
            var moduleCounts = await GetChildrenCounts(id, moduleName);
            if (moduleCounts is null)
            {
                return true;
            }
            var childrenCount = new List<int>(){
                                moduleCounts.Assessments,
                                moduleCounts.Assets,
                                moduleCounts.Cases,
                                moduleCounts.Causal,
                                moduleCounts.Changes,
                                moduleCounts.Controls,
                                moduleCounts.DataCalls,
                                moduleCounts.Exceptions,
                                moduleCounts.Incidents,
                                moduleCounts.Interconnects,
                                moduleCounts.Issues,
                                moduleCounts.Policies,
                                moduleCounts.Projects,
                                moduleCounts.Requests,
                                moduleCounts.Requirements,
                                moduleCounts.Risks,
                                moduleCounts.SecurityControls,
                                moduleCounts.SecurityPlans,
                                moduleCounts.SupplyChain,
                                moduleCounts.Tasks,
                                moduleCounts.Threats
                            }.Sum();
            // Any one positive total is enough: totals of 0, 0 and 3 sum to 3 and return true.
            if (childrenCount > 0)
            {
                return true;
            }
            return false;

        }
    }
}
