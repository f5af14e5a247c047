/*
 * Builds an OSCAL 1.0.4 system security plan object from one stored security plan.
 * BuildSspAssembly loads the aggregate plan data, and init loads roles, parties, assets, data
 * centers and cryptography into fields. A chain of Map methods then fills metadata, back matter,
 * system characteristics, the import profile, the system implementation and the control
 * implementations. The methods pass data mostly through protected fields rather than parameters,
 * so the call order in BuildSspAssembly is load-bearing: metadata before characteristics for the
 * title, back matter before the boundary links, profile before controls for the baseline, and
 * system implementation before controls for the system component. People are keyed throughout by
 * user Id, which serves as party UUID and responsible-party reference alike.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Atlas.Exports.Contracts;
using Atlas.Exports.Models.OSCAL;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OSCAL_1_0_4_system_security_plan_v2;
using atlas.Models;
using atlas.Controllers;
using atlas.ViewModels;
using Atlas.ViewModels;
using Atlas.Application.Interfaces;
using Microsoft.IdentityModel.Tokens;
using atlas.Helpers;

namespace Atlas.Exports.Strategies
{
    public partial class MapperSspOscal104 : IMapperSsp
    {
        // RenlaRen Properties.
        protected ATLASDbContext _dbContext;
        /// <summary>
        /// AutoMapper instance; only used to turn a leveraged authorization row into its view model
        /// before it is wrapped for OSCAL output.
        /// </summary>
        protected IMapper _dbMapper;
        protected ISecurityPlanService _securityPlanService;
        protected IDataCenterService _dataCenterService;
        protected IControlObjectiveService _controlObjectiveService;
        protected IHttpContextAccessor _httpContextAccessor;
        /// <summary>
        /// User name passed to the data center service when init loads the data centers belonging
        /// to this plan.
        /// </summary>
        protected string _userName;
        /// <summary>
        /// Prefix for attachment download URLs in back matter, and for the system identifier type
        /// when the plan has no FedRAMP id.
        /// </summary>
        protected string _baseUrl;
        /// <summary>
        /// Set by BuildSspAssembly before init runs; every role, asset, data center and
        /// cryptography query in init filters by it.
        /// </summary>
        protected int _securityPlanId;
        // FedRAMP OSCAL Objects.
        protected SecurityPlanAggregateResult _sspObject;
        /// <summary>
        /// Role rows of this plan that have an assigned user, loaded first in init; default roles,
        /// parties, responsible parties and system users are all derived from it.
        /// </summary>
        protected List<SystemRoles> _renlarenRoles;
        /// <summary>
        /// Cryptography rows for the plan; ProcessSystemComponents turns each row with bSourceFIPS
        /// set into a validation component.
        /// </summary>
        protected List<Cryptography> _cryptography;
        /// <summary>
        /// The fixed role catalogue reduced to roles whose id appears as a FedrampRoleId in
        /// _renlarenRoles; written into metadata and read by LookupRole and MapSystemUserRoles.
        /// </summary>
        protected Collection<Oscal_Metadata_Role_ASSEMBLY> _defaultRoles;
        /// <summary>
        /// Users per role row, looked up by the role object itself in FindUsersByRole; a role
        /// without an entry yields no users.
        /// </summary>
        protected Dictionary<SystemRoles, atlasUser[]?> _usersRoles;
        // FedRAMP MODELS
        protected Oscal_Ssp_System_Security_Plan_ASSEMBLY? _assembly;
        /// <summary>
        /// Person parties whose Uuid is the user Id, kept once per Uuid; party lookups by user id
        /// and responsible-party references rely on that equality.
        /// </summary>
        protected Collection<Oscal_Metadata_Party_ASSEMBLY>? _parties;
        protected Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>? _resParties;
        /// <summary>
        /// Built in init from the plan's assets and copied unchanged into the system
        /// implementation.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> _inventoryItems;
        /// <summary>
        /// One location per data center, the first marked primary; copied into metadata by
        /// MapSspMetadata.
        /// </summary>
        protected Collection<Oscal_Metadata_Location_ASSEMBLY>? _dcLocations;
        /// <summary>
        /// Control ids of the selected baseline profile; a control implementation is kept only when
        /// its id is in this collection.
        /// </summary>
        protected Collection<string>? _profileControls;
        /// <summary>
        /// Parameter name to value map built by BuildParams from all normalized controls;
        /// MapControlParameters picks entries per control by name prefix.
        /// </summary>
        protected Dictionary<string,string>? _profileParameters;
        /// <summary>
        /// Kept so MapSystemData can reuse the metadata title as the system name and short name.
        /// </summary>
        protected Oscal_Metadata_Metadata_ASSEMBLY _sspMetaData;
        /// <summary>
        /// The 'this-system' component set in ProcessSystemComponents; its UUID is referenced by
        /// every by-component entry in statements and requirements, and GenStatements also
        /// normalises its status.
        /// </summary>
        protected Oscal_Implementation_Common_System_Component_ASSEMBLY _systemComponent;

        /// <summary>
        /// Only stores dependencies and identifiers; nothing is loaded until BuildSspAssembly runs.
        /// </summary>
        public MapperSspOscal104(string username, string baseUrl, ATLASDbContext context, IMapper dbMapper, ISecurityPlanService securityPlanService,
        IDataCenterService dataCenterService, IControlObjectiveService controlObjectiveService)
        {
            _dbContext = context;
            _securityPlanService = securityPlanService;
            _dataCenterService = dataCenterService;
            _controlObjectiveService = controlObjectiveService;
            _dbMapper = dbMapper;
            _userName = username;
            _baseUrl = baseUrl;
        }
        
        /// <summary>
        /// Every intermediate result lives in fields shared across the methods, so a second call on
        /// the same instance overwrites the state left by the first.
        /// </summary>
        public async Task<Oscal_Ssp_System_Security_Plan_ASSEMBLY> BuildSspAssembly(int sspId)
        {
            // This method takes an SSP ID and then generates an OSCAL XML assembly and returns that.
            // Populate _securityPlan
            _securityPlanId = sspId;
            // The aggregate result supplies the plan, controls, links, attachments, components and
            // authorizations read by the later Map methods; waiting is capped at 600 seconds,
            // after which WaitAsync throws a TimeoutException.
            Task<SecurityPlanAggregateResult> megaTask = _securityPlanService.MegaApi(sspId);
            _sspObject = await megaTask.WaitAsync(TimeSpan.FromSeconds(600));
            // Must run after _sspObject is set and before any Map call, since it fills the roles,
            // parties, inventory, locations and cryptography those methods read.
            await init();
            _assembly = new Oscal_Ssp_System_Security_Plan_ASSEMBLY();
            // Metadata is built before system characteristics because MapSystemData reads the
            // title from _sspMetaData.
            _sspMetaData = MapSspMetadata();
            _assembly.Metadata = _sspMetaData;
            // Back matter goes into _assembly before MapSystemData, because the authorization
            // boundary and network architecture look up back-matter resources in
            // _assembly.Back_Matter by title.
            Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> backmatters = MapBackMatter();
            foreach(Oscal_Metadata_Back_Matter_ASSEMBLYResource back in backmatters) {
                _assembly.Back_Matter.Add(back);
            }
            _assembly.System_Characteristics = MapSystemData();
            _assembly.Uuid = _sspObject.SecurityPlan.UUID;
            // Mapping the profile fills _profileControls and _profileParameters, which
            // MapControlImplementations needs for filtering and parameters.
            _assembly.Import_Profile = await MapProfileData();
            // Runs before control implementations because ProcessSystemComponents, called from
            // here, sets _systemComponent, whose UUID and status the statements reference.
            _assembly.System_Implementation = MapSystemImplementation();
            _assembly.Control_Implementation = MapControlImplementations();

            return _assembly;
        }
        
        /// <summary>
        /// Loads into fields everything the Map methods need besides _sspObject; returns true once
        /// every load has completed.
        /// </summary>
        protected async Task<bool> init()
        {
            // Only roles with an assigned user are loaded, so a role without a person produces no
            // party, responsible party or system user.
            _renlarenRoles = _dbContext.SystemRoles.Where(r => r.SecurityPlanId == _securityPlanId && r.AssignedUserId != null)
             .Select(r => r).ToList();
            // Order matters here. Default roles are filtered by _renlarenRoles, parties come from
            // _usersRoles, and responsible parties resolve against _defaultRoles.
            _defaultRoles = GenDefaultRoles();
            _usersRoles = UserRoleDictionary();
            _parties = GenParties();
            _resParties = GenResponsibleParties();

            // A token created this way can never be cancelled, so only the 600-second WaitAsync
            // timeouts bound the three service calls below.
            var ct = new CancellationToken();
            // Assets become inventory items; an empty asset list leaves _inventoryItems as an
            // empty collection rather than null.
            var ssplist = await _securityPlanService.GetAssetsForSecurityPlan(_securityPlanId, ct).WaitAsync(TimeSpan.FromSeconds(600), ct); 
            var assetList = ssplist.ToList();
            _inventoryItems = CreateInventoryFromAssets(assetList);
            
            // Data centers are fetched by parent plan and module; their list order decides which
            // location is marked primary.
            var dataCenters = await _dataCenterService.GetAllByParent(_userName,_securityPlanId, AtlasModules.SecurityPlans, ct).WaitAsync(TimeSpan.FromSeconds(600), ct);
            List<DataCenters> dcList = dataCenters.ToList();
            _dcLocations = GetDataCenterLocations(dcList);
            _cryptography = (await _securityPlanService.GetCryptographyForSecurityPlan(_securityPlanId,ct).WaitAsync(TimeSpan.FromSeconds(600), ct)).ToList();
            return true;
        }

        /// <summary>
        /// Builds one back-matter resource per index across four parallel arrays; caller values
        /// come first and three fixed reference resources are always appended after them.
        /// </summary>
        protected Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> MapBackMatterResources(string[]? titles = null, string[]? descriptions = null,
        string[]? rLinks = null, string[]? props = null)
        {
            string[] defaultTitles = new string[]{"FedRAMP Applicable Laws and Regulations", "FedRAMP Master Acronym and Glossary", "FedRAMP Logo"};
            string[] defaultDescriptions = new string[]{"This workbook contains a listing of FedRAMP laws, regulations, standards, and guidance and their corresponding FedRAMP document (SSP, SAP, SAR, PIA, ISCP, FIPS 199).",
            defaultTitles[1], "FedRAMP Logo"};
            string[] defaultRlinks = new string[]{"https://www.fedramp.gov/assets/resources/templates/SSP-A12-FedRAMP-Laws-and-Regulations-Template.xlsx",
            "https://s3.amazonaws.com/sitesusa/wp-content/uploads/sites/482/2016/06/FedRAMP-Master-Acronyms-and-Glossary-2016-09-12-v01-02.pdf", "https://www.fedramp.gov/assets/img/logo-main-fedramp.png"};
            string[] defaultProps = new string[]{"fedramp-citations", "fedramp-acronyms", "logo"};


            // With all arguments null only the three defaults remain; with two caller titles there
            // are five resources, the defaults at indexes 2 to 4.
            titles = (titles??Array.Empty<string>()).Concat(defaultTitles).ToArray();
            descriptions = (descriptions??Array.Empty<string>()).Concat(defaultDescriptions).ToArray();
            rLinks = (rLinks??Array.Empty<string>()).Concat(defaultRlinks).ToArray();
            props = (props??Array.Empty<string>()).Concat(defaultProps).ToArray();

            // The arrays are paired by index, so any length mismatch after appending is rejected
            // before a single resource is built.
            if ((titles.Length != descriptions.Length) || (titles.Length != rLinks.Length) || (titles.Length != props.Length))
            {
                throw new ArgumentException("The number of titles, descriptions, rLinks, and props must be the same.");
            }
            Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> list = new Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();
            // Matches a title ending in '@' followed by exactly one digit; the five-second timeout
            // bounds each match.
            var re = new Regex("@[0-9]$", RegexOptions.None, TimeSpan.FromSeconds(5));
            for (int i = 0; i < titles.Length; i++)
            {
                Oscal_Metadata_Back_Matter_ASSEMBLYResource resource = new Oscal_Metadata_Back_Matter_ASSEMBLYResource();
                
                var rTitle = new Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle();
                // Strips the id suffix MapBackMatter adds to link titles: 'Policy @7' is shown as
                // 'Policy ', while 'Policy @42' does not match and keeps its suffix.
                if (re.IsMatch(titles[i])) {
                    rTitle.Text = new string[]{titles[i].Substring(0, titles[i].LastIndexOf('@'))};
                }
                else {
                    rTitle.Text = new string[]{titles[i]};
                }
                // The UUID is derived from the unstripped title, so two links with the same title
                // but different ids still get different input strings.
                resource.Uuid = ExportUtilities.CreateVersion4UuidFromString("backmatter"+titles[i]);
                resource.Title = rTitle;
                // Each resource carries one type prop taken from the props array, such as evidence
                // for plan links and attachments.
                resource.Prop.Add(ExportUtilities.CreateProp("type", props[i]));
                // Every rlink is tagged application/octet-stream regardless of what the link
                // points to.
                resource.Rlink.Add(CreateBackmatterRlink(rLinks[i], "application/octet-stream"));
                resource.Description = new Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription();
                resource.Description.P.Add(ExportUtilities.CreateTag(descriptions[i]));
                list.Add(resource);
                
            }
            return list;
        }

        /// <summary>
        /// Collects plan links and attachments into four lists that always grow together, then
        /// hands them to MapBackMatterResources, so its length check does not fire for this caller.
        /// </summary>
        protected Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> MapBackMatter()
        {
            List<string> titles = new List<string>();
            List<string> descriptions = new List<string>();
            List<string> rLinks = new List<string>();
            List<string> types = new List<string>();
            if ((_sspObject.Links != null) && (_sspObject.Links.Count() > 0)) {
                var links = _sspObject.Links.ToList();
                foreach (var link in links) {
                    // The ' @id' suffix keeps same-named links apart; MapBackMatterResources
                    // removes it from the displayed title when the id is a single digit.
                    titles.Add($"{link.Title} @{link.Id}");

                    
                    // A link without a creator is described with an empty name instead of failing
                    // on a null creator.
                    atlasUser linkCreator = link.CreatedBy ?? new atlasUser {FirstName = "", LastName = ""};
                    descriptions.Add($"{link.Title} created by {linkCreator.FirstName} {linkCreator.LastName} on {link.DateCreated}");
                    rLinks.Add(link.URL);
                    types.Add("evidence");
                }
            }
            if ((_sspObject.Attachments != null) && (_sspObject.Attachments.Count() > 0)) {
                var attachments = _sspObject.Attachments.ToList();
                foreach (var attachment in attachments) {

                    // An attachment whose display name is already among the collected titles is
                    // skipped entirely, so of several attachments sharing a display name only the
                    // first becomes a resource.
                    if (!titles.Contains(attachment.TrustedDisplayName)) {
                        // An empty display name falls back to the attachment Id as the title.
                        var att = (!attachment.TrustedDisplayName.IsNullOrEmpty())?attachment.TrustedDisplayName:attachment.Id;
                        titles.Add(att);
                        atlasUser attCreator = attachment.UploadedBy ?? new atlasUser {FirstName = "", LastName = ""};
                        
                        descriptions.Add($"{att} uploaded by {attCreator.FirstName} {attCreator.LastName} on {attachment.DateCreated}");
                        // The download URL is built from the base URL and the attachment's id,
                        // parent module, storage name and file hash.
                        rLinks.Add($"{_baseUrl}/api/files/downloadFile/{attachment.Id}/{attachment.ParentModule}/{attachment.TrustedStorageName}/{attachment.FileHash}");
                        types.Add("evidence");
                    }
                }
            }
            return MapBackMatterResources(titles.ToArray(), descriptions.ToArray(), rLinks.ToArray(), types.ToArray());
        }
        
        protected Oscal_Ssp_Control_Implementation_ASSEMBLY MapControlImplementations()
        {
            // This method takes an SSP object and returns an OSCAL relevant Control_Implementation object.
            Oscal_Ssp_Control_Implementation_ASSEMBLY implementation = new Oscal_Ssp_Control_Implementation_ASSEMBLY();
            
            // Without normalized controls no requirement is added and only the description below
            // is set.
            if ((_sspObject.NormalizedControls != null)  && (_sspObject.NormalizedControls.Count() > 0)) {
                List<NormalizedControls> ctrls = _sspObject.NormalizedControls.ToList();
                // MapProfileData runs a second time here, synchronously through Result; besides
                // returning the profile whose Href seeds requirement UUIDs, it rebuilds
                // _profileControls and _profileParameters.
                var ctrlImp = MapProfileData().Result;
                if (ctrls != null) {
                    foreach (var control in ctrls) {
                        Collection<string> sortedProfile = new Collection<string>();
                        // RenlaRen DATA
                        string controlId = control.Control.Item3.ControlId.ToString();// Control Identifier
                        int implId = control.Control.Item1; // Control Implementation ID
                        // Planned date is the approval date when present, else now; the check
                        // below compares with a fresh DateTime.Now, so both the default and any
                        // past approval date end as today plus 30 days, and only a future approval
                        // date is kept.
                        DateTime plannedImplDate = DateTime.Now;
                        if (_sspObject.SecurityPlan.ApprovalDate != null) { 
                            plannedImplDate = (DateTime)_sspObject.SecurityPlan.ApprovalDate!;
                        }
                        string implStatus = control.Control.Item2.Status; // Statement:
                        string implStatement = control.Control.Item2.Implementation; // Control Implementation:
                        string responsibleRole = control.Control.Item2.Responsibility; // Control Responsibility:

                        // Start Mapping RenlaRen => OSCAL
                        Oscal_Metadata_Property_ASSEMBLY implPropDate = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "planned-completion-date", $"{plannedImplDate.ToString("yyyy-MM-dd")}Z");
                        // NOTES:Validator will not likely allow the date to be sometime in the past.
                        if (plannedImplDate < DateTime.Now) {
                            // set the date 30 days from now.
                            implPropDate = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "planned-completion-date", $"{DateTime.Now.AddDays(30).ToString("yyyy-MM-dd")}Z");
                        }
                        // Status is lowercased and five known labels are mapped to OSCAL values,
                        // e.g. 'Partially Implemented' becomes 'partial' and 'Not Implemented'
                        // becomes 'planned'; any other text passes through lowercased.
                        implStatus = implStatus.ToLower();
                       // Validation of strings. 
                        if (implStatus == "not applicable") {
                            implStatus = "not-applicable";
                        }
                        if (implStatus == "alternative implementation") {
                            implStatus = "alternative";
                        }
                        if (implStatus == "partially implemented") {
                            implStatus = "partial";
                        }
                        if (implStatus == "fully implemented") {
                            implStatus = "implemented";
                        }
                        if (implStatus == "not implemented") {
                            implStatus = "planned";
                        }
                        Oscal_Metadata_Property_ASSEMBLY implStatusProp = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal",
                             "implementation-status", implStatus);
                        // Implemented Requirement
                        var remarks = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                        var implementedRequirement = new Oscal_Ssp_Implemented_Requirement_ASSEMBLY();
                        implementedRequirement.Control_Id = controlId;
                        // The UUID is derived from the profile href plus the control id, so the
                        // same control gets a different input string under a different baseline.
                        implementedRequirement.Uuid = ExportUtilities.CreateVersion4UuidFromString(ctrlImp.Href+controlId);
                           

                        implementedRequirement.Prop.Add(implPropDate);
                        implementedRequirement.Prop.Add(implStatusProp);

                        // Every requirement is marked as originating from the service provider
                        // system.
                        var orig_prop = ExportUtilities.CreateProp("control-origination", "sp-system");
                        implementedRequirement.Prop.Add(orig_prop);

                        // Responsible Role
                        var respRole = new Oscal_Metadata_Responsible_Role_ASSEMBLY();
                        // The responsible role is always system-owner and points to the first
                        // party when any exist; the order of _parties follows GenParties.
                        respRole.Role_Id = "system-owner";
                        if (_parties.Count > 0)
                        {
                            respRole.Party_Uuid.Add(_parties[0].Uuid); // This just grabs the first listed party.
                        }
                        
                        Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> parameters = new Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
                        // GenStatements can return an empty collection; null entries are skipped.
                        var expectedStatements = GenStatements(control);
                        foreach (var item in expectedStatements) {
                                if (item != null) {
                                    implementedRequirement.Statement.Add(item);
                                }
                            }

                        implementedRequirement.Responsible_Role.Add(respRole);
                        Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> setParameters =  new Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
                        // Any exception while mapping parameters is written to the console and the
                        // requirement is kept without parameters.
                        try {
                            setParameters = MapControlParameters(controlId);                            
                        }
                        catch (Exception ex) {
                            Console.WriteLine(ex);
                        }
                        
                        foreach (var parameter in setParameters) {
                            implementedRequirement.Set_Parameter.Add(parameter);
                        }
                        // Quickly confirm that the control and control baseline match.
                        if (_profileControls.Contains(controlId)) {
                            // Requirements for controls outside the chosen baseline are built but
                            // dropped here, so the output holds baseline controls only.
                            implementation.Implemented_Requirement.Add(implementedRequirement);
                        }
                    } // for loop
                } // Null check ctrls.
            }
            // The description is set whether or not any requirement was kept.
            implementation.Description =  new Oscal_Ssp_Control_Implementation_ASSEMBLYDescription();
            implementation.Description.P.Add(ExportUtilities.CreateTag("Control Implementations"));

            // Each kept requirement gets one by-component entry. Its own UUID is a new random
            // value on every export, and it references the system component.
            for (int i = 0; i < implementation.Implemented_Requirement.Count; i++) {
                var byComp =  new Oscal_Ssp_By_Component_ASSEMBLY();
                byComp.Description = new Oscal_Ssp_By_Component_ASSEMBLYDescription();
                byComp.Description.P.Add(ExportUtilities.CreateTag("Default Component for this RenlaRen SSP"));
                byComp.Uuid = Guid.NewGuid().ToString();
                byComp.Component_Uuid = _systemComponent.Uuid;
                implementation.Implemented_Requirement[i].By_Component.Add(byComp);
                // Writes the first by-component UUID of each requirement to the console.
                Console.WriteLine(implementation.Implemented_Requirement[i].By_Component[0].Uuid);
            }
            return implementation;
        }


        /// <summary>
        /// Keeps parameters whose name, cut at the first underscore, equals the control id and
        /// whose name contains 'prm'; e.g. 'ac-2_prm_1' is kept for control 'ac-2' while 'ac-2_odp'
        /// is not. A null _profileParameters throws here, which the caller catches.
        /// </summary>
        private Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> MapControlParameters(string controlName)
        {
            Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> list = new Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
            foreach(var item in _profileParameters)
            {
                var paramK = item.Key;
                var paramV = item.Value;
                if (paramK.Split('_')[0] == controlName)
                {
                    var setParam = new Oscal_Implementation_Common_Set_Parameter_ASSEMBLY();
                    setParam.Param_Id = paramK;
                    // Each parameter gets exactly one value, the one BuildParams chose for that
                    // name.
                    setParam.Value.Add(paramV);
                    if (paramK.Contains("prm")) {
                        list.Add(setParam);
                    }
                }
            }
           return list;
        }
    
        /// <summary>
        /// Builds one statement per control objective, each with a single by-component entry tied
        /// to the system component, then keeps a subset depending on how many objectives are
        /// statement parts.
        /// </summary>
        protected Collection<Oscal_Ssp_Statement_ASSEMBLY> GenStatements(NormalizedControls control)
        {

            // Objectives are fetched synchronously with Result, blocking on the service once per
            // control.
            List<ControlObjective> objectives = _controlObjectiveService.GetByControl(control.Control.Item2.ControlID).Result;

            Collection<Oscal_Ssp_Statement_ASSEMBLY> sspMap = new Collection<Oscal_Ssp_Statement_ASSEMBLY>();
            Oscal_Ssp_Statement_ASSEMBLY sspSmt = new Oscal_Ssp_Statement_ASSEMBLY();
            // Only objectives whose name contains 'smt' are collected here; their count decides
            // the keep rule below.
            var expectedStatements = GetStatements(objectives);
            // Add statements to statement.
            if (objectives != null) {
                foreach (ControlObjective objective in objectives)
                {
                    var smtId = objective.Name; // this should be like ac-1.2_stmt
                    var objDescription = objective.Description.Trim();
                    // An empty or whitespace description becomes a single space so the padding
                    // below still applies.
                    if (objDescription.IsNullOrEmpty()) {
                        objDescription = " ";
                    }
                    // Text under 20 characters gets a fixed sentence appended, e.g. 'Review' (6
                    // characters) becomes 'Review these are additional characters required by
                    // FedRAMP validator.'.
                    if (objDescription.Length < 20){
                        objDescription = objDescription + " these are additional characters required by FedRAMP validator.";
                    }
                    sspSmt = new Oscal_Ssp_Statement_ASSEMBLY();
                    sspSmt.Statement_Id = smtId;
                    var byComp = new Oscal_Ssp_By_Component_ASSEMBLY();
                    byComp.Uuid = Guid.NewGuid().ToString();
                    byComp.Component_Uuid = _systemComponent.Uuid;
                    byComp.Description = new Oscal_Ssp_By_Component_ASSEMBLYDescription();
                    byComp.Description.P.Add(ExportUtilities.CreateTag(objDescription));
                    byComp.Implementation_Status = new Oscal_Implementation_Common_Implementation_Status_ASSEMBLY();
                    // Rewrites the shared system component's state the first time it reads 'under
                    // development'; the change persists for later statements and for the component
                    // itself.
                    if (_systemComponent.Status.State.ToLower() == "under development") {
                        _systemComponent.Status.State = "under-development";
                    }
                    // Every statement copies the system component state as its implementation
                    // status.
                    byComp.Implementation_Status.State = _systemComponent.Status.State;
                    // Hard coding within the byComp element
                    sspSmt.By_Component.Add(byComp);
                    sspSmt.Uuid = Guid.NewGuid().ToString();
                    
                    // With exactly one 'smt' objective, every objective of the control is kept,
                    // including ones without 'smt' in their name.
                    if (expectedStatements.Count() == 1) {
                        sspMap.Add(sspSmt);
                    }
                    else if ((smtId != null) && (smtId.Contains("smt")) && (smtId!=(control.Control.Item3.ControlId+"_smt"))) {
                        // Otherwise only 'smt' objectives other than the bare '<control>_smt' are
                        // kept: of 'ac-1_smt', 'ac-1_smt.a' and 'ac-1_smt.b', the last two are
                        // kept.
                        sspMap.Add(sspSmt);
                    }
                }
            }
            
            return sspMap;
        }

        /// <summary>
        /// Returns name and description pairs for objectives whose name contains 'smt';
        /// GenStatements only uses the count.
        /// </summary>
        private Collection<JObject> GetStatements(List<ControlObjective> objectives) {
            // fedramp only uses objectives than have #_smt in their title. Submit only those statements.
            Collection<JObject> valid = new Collection<JObject>();
            
            foreach (ControlObjective objective in objectives) {
                if (objective.Name.Contains("smt")) {
                    valid.Add(new JObject(){new JProperty("name", objective.Name), new JProperty("description", objective.Description)});
                }
            }
            return valid;
        }

        /// <summary>
        /// Returns the system itself first, then each plan component, then one validation component
        /// per cryptography row with bSourceFIPS set; also assigns _systemComponent as a side
        /// effect.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> ProcessSystemComponents()
        {   
            // Components is a list of system components. By default, the system itself is processed as 'this-system' type.
            // There is not an exposed way to flag a component as 'this-system' type.
            var systemName = _sspObject.SecurityPlan.SystemName.Trim();
            var systemType = _sspObject.SecurityPlan.SystemType.Trim();
            Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> components = new Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
            _systemComponent = new Oscal_Implementation_Common_System_Component_ASSEMBLY();
            
                _systemComponent.Title = new Oscal_Implementation_Common_System_Component_ASSEMBLYTitle();
                _systemComponent.Title.Text = new string[]{systemName.Trim()};
                _systemComponent.Description = new Oscal_Implementation_Common_System_Component_ASSEMBLYDescription();
                _systemComponent.Description.P.Add(ExportUtilities.CreateTag(systemType.Trim()));
                _systemComponent.Status = new Oscal_Implementation_Common_System_Component_ASSEMBLYStatus();
                // State is the plan status trimmed and lowercased; GenStatements may later rewrite
                // 'under development' on this same object.
                _systemComponent.Status.State = _sspObject.SecurityPlan.Status.Trim().ToLower();
                _systemComponent.Type = "this-system";
                _systemComponent.Prop.Add(ExportUtilities.CreateProp("asset-type", "operating-system"));
                _systemComponent.Purpose = new Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose(){
                    Text = new string[]{systemType}
                };
                // Derived from the plan UUID, and every by-component entry refers back to the
                // system through this value.
                _systemComponent.Uuid = ExportUtilities.CreateVersion4UuidFromString(_sspObject.SecurityPlan.UUID);
                components.Add(_systemComponent);
                // Plan components keep their stored UUIDs and types, and the type doubles as the
                // asset-type prop.
                foreach (var component in _sspObject.Components)
                {
                    var sysComp = new Oscal_Implementation_Common_System_Component_ASSEMBLY();
                    sysComp.Uuid = component.Uuid;
                    sysComp.Title = new Oscal_Implementation_Common_System_Component_ASSEMBLYTitle();
                    sysComp.Title.Text = new string[]{component.Title.Trim()};
                    sysComp.Description = new Oscal_Implementation_Common_System_Component_ASSEMBLYDescription();
                    sysComp.Description.P.Add(ExportUtilities.CreateTag(component.Description.Trim()));
                    sysComp.Status = new Oscal_Implementation_Common_System_Component_ASSEMBLYStatus();
                    sysComp.Status.State = ComponentStatus.getOscalStatus(component.Status).ToLower(); // This forces a badly formed Enum.
                    sysComp.Type = component.Type;
                    sysComp.Purpose = new Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose(){
                        Text = new string[]{component.Purpose},
                    };
                    sysComp.Prop.Add(ExportUtilities.CreateProp("asset-type", component.Type));
                    components.Add(sysComp);
                }

                // Cryptography rows without bSourceFIPS produce no component.
                foreach (var crypt in _cryptography)
                {
                    if (crypt.bSourceFIPS)
                    {
                        var sysComp = new Oscal_Implementation_Common_System_Component_ASSEMBLY();
                        // The UUID is derived from the cryptography row id.
                        sysComp.Uuid = ExportUtilities.CreateVersion4UuidFromString(crypt.Id.ToString());
                        sysComp.Title = new Oscal_Implementation_Common_System_Component_ASSEMBLYTitle();
                        sysComp.Title.Text = new string[]{crypt.SourceModule.Trim()};
                        sysComp.Description = new Oscal_Implementation_Common_System_Component_ASSEMBLYDescription();
                        sysComp.Description.P.Add(ExportUtilities.CreateTag(crypt.Notes.Trim()));
                        sysComp.Status = new Oscal_Implementation_Common_System_Component_ASSEMBLYStatus();
                        sysComp.Status.State = "Operational".ToLower();
                        sysComp.Type = "validation";
                        // Every validation component carries the same fixed asset-type,
                        // validation-type and validation-reference props; only title, notes and
                        // link vary per row.
                        sysComp.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY{
                            Name = "asset-type",
                            Value = "appliance"
                        });
                        sysComp.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY{
                            Name = "validation-type",
                            Value = "fips-140-2"
                        });
                        sysComp.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY{
                            Name = "validation-reference",
                            Value = "3928"
                        });

                        // The row's reference URL becomes a validation-details link.
                        var validationLink = new Oscal_Metadata_Link_ASSEMBLY();
                        validationLink.Href = crypt.ReferenceUrl;
                        validationLink.Rel = "validation-details";
                        sysComp.Link.Add(validationLink);
                        
                        components.Add(sysComp);
                    }
                }
            return components;
        }

        /// <summary>
        /// Assembles leveraged authorizations, components, system users, a product link, inventory
        /// items and four user-count props; the call to ProcessSystemComponents here is what sets
        /// _systemComponent.
        /// </summary>
        protected Oscal_Ssp_System_Implementation_ASSEMBLY MapSystemImplementation()
        {
            Oscal_Ssp_System_Implementation_ASSEMBLY implementation = new Oscal_Ssp_System_Implementation_ASSEMBLY();
            
            var link = new Oscal_Metadata_Link_ASSEMBLY();
            link.Href = "https://www.renlaren.com";
            link.Text = new Oscal_Metadata_Link_ASSEMBLYText();
            link.Text.Text = new string[]{"RenlaRen"};
            link.Media_Type = "text/html";


            Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization leveragedAuth;
            // Each plan authorization becomes one leveraged authorization, in stored order.
            foreach (var authorization in _sspObject.Authorizations)
            {
                leveragedAuth = MapLeveragedAuthorizations(authorization);
                implementation.Leveraged_Authorization.Add(leveragedAuth);
            }
            var components = ProcessSystemComponents();
            foreach (var component in components)
            {
                implementation.Component.Add(component);
            }

            var users = MapSystemUserRoles();
            foreach (var user in users)
            {
                implementation.User.Add(user);
            }
            implementation.Link.Add(link);
            // Inventory is copied only when init has assigned it.
            if (_inventoryItems != null) {
                foreach (var item in _inventoryItems)
                {
                    implementation.Inventory_Item.Add(item);
                }
            }
            // Add properties. The methods generate Oscal_Metadata_Property_ASSEMBLY, but it is specified as an object in Oscal_Ssp_System_Implementation_ASSEMBLY.
            implementation.Prop.Add(ExportUtilities.CreateProp("users-internal", _sspObject.SecurityPlan.InternalUsers.ToString())); 
            implementation.Prop.Add(ExportUtilities.CreateProp("users-external", _sspObject.SecurityPlan.ExternalUsers.ToString()));
            implementation.Prop.Add(ExportUtilities.CreateProp("users-internal-future", _sspObject.SecurityPlan.InternalUsersFuture.ToString()));
            implementation.Prop.Add(ExportUtilities.CreateProp("users-external-future", _sspObject.SecurityPlan.ExternalUsersFuture.ToString()));

            return implementation;
        }

        /// <summary>
        /// Turns each top-level JSON property into an OSCAL prop with a random UUID, a trimmed
        /// string value and boolean text mapped to yes or no.
        /// </summary>
        protected List<Oscal_Metadata_Property_ASSEMBLY> GeneratePropertiesFromJobject(JObject? jproperties)
        {
            List<Oscal_Metadata_Property_ASSEMBLY> oscalProperties = new List<Oscal_Metadata_Property_ASSEMBLY>();
            if (jproperties != null)
            {
                foreach (var p in jproperties)
                {
                    var prop = new Oscal_Metadata_Property_ASSEMBLY();
                    // A null value leaves Name and Value unset, yet the prop is still added;
                    // CreateInventoryFromAssets later drops props whose Value is empty.
                    if (p.Value != null)
                    {
                        prop.Uuid = Guid.NewGuid().ToString();
                        prop.Name = p.Key;
                        prop.Value = (p.Value).ToString().Trim();
                        // JSON booleans stringify as 'True' and 'False', which are rewritten to
                        // yes and no.
                        if (prop.Value == "True") {
                            prop.Value = "yes";
                        }
                        if (prop.Value == "False") {
                            prop.Value = "no";
                        }

                    }
                    
                    // IPv4 props always get a class: an empty value is replaced by a fixed
                    // placeholder address, then IsLocalIpAddress picks local or remote.
                    if (prop.Name == "ipv4-address") {
                        if (prop.Value.IsNullOrEmpty()) {
                            // used to prevent validation error when no IP is present.
                            prop.Value = "172.0.0.1";
                        }
                        if (ExportUtilities.IsLocalIpAddress(prop.Value)) {
                            prop.Class = "local";
                        }
                        else {
                            prop.Class = "remote";
                        }
                    }
                    // For IPv6 the class is set only when the value was empty and the placeholder
                    // is used; a supplied address gets no class.
                    if (prop.Name == "ipv6-address") {
                        if (prop.Value.IsNullOrEmpty()) {
                            // used to prevent validation error when no IP is present.
                            prop.Value = "2001:0db8:0000:0000:0000:ff00:0042:8329";
                            if (ExportUtilities.IsLocalIpAddress(prop.Value)) {
                                prop.Class = "local";
                            }
                            else {
                                prop.Class = "remote";
                            }
                        }

                    }

                    oscalProperties.Add(prop);
                }
            }
            return oscalProperties;
        }


        /// <summary>
        /// Converts the row through AutoMapper into a view model and LeveragedAuthorizationOscal,
        /// then copies title, date, remarks, owner party, UUID, identifier prop and links.
        /// </summary>
        protected Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization MapLeveragedAuthorizations(LeveragedAuthorizations auth)
        {

            var leveragedObj = new LeveragedAuthorizationOscal(_dbMapper.Map<atlas.ViewModels.LeveragedAuthorizationViewModel>(auth));
            Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization oscalAuth =
             new Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization();
             oscalAuth.Title = new Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle();
             oscalAuth.Title.Text = new string[]{leveragedObj.Title.Trim()};
             // Date_Authorized keeps its default when the row has no authorization date.
             if (auth.DateAuthorized.HasValue) {
                oscalAuth.Date_Authorized = (DateTime)auth.DateAuthorized;
             }
             if (!leveragedObj.Remarks.IsNullOrEmpty()){

                var r = new Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationRemarks();
                r.P.Add(new BlockElementType(){Text = new string[]{leveragedObj.Remarks}});
                oscalAuth.Remarks = r;
             }
            // LookupPartyByUserId never returns null; with no party matching the owner's id it
            // returns a new empty party, whose Uuid is copied here.
            var owner = LookupPartyByUserId(auth.Owner.Id);
             if  (owner != null) {
                oscalAuth.Party_Uuid = owner.Uuid;
             }
             // A stored UUID is reused; otherwise a random one is generated, so that authorization
             // gets a new UUID on each export.
             if (!leveragedObj.UUID.IsNullOrEmpty()) {
                oscalAuth.Uuid = leveragedObj.UUID;
             } else {
                oscalAuth.Uuid = Guid.NewGuid().ToString();
             }
             if (leveragedObj.Properties != null) {
                var prop = ExportUtilities.CreateProp("leveraged-system-identifier", leveragedObj.Properties.marking);
                oscalAuth.Prop.Add(prop);
             }
             // Links without an href are skipped.
             if ((leveragedObj.Links != null) && (leveragedObj.Links.Count > 0)) {
                foreach (var link in leveragedObj.Links) {
                    if (!link.LinkHref.IsNullOrEmpty()) {
                        var leveragedLink = new Oscal_Metadata_Link_ASSEMBLY();
                        leveragedLink.Href = link.LinkHref;
                        leveragedLink.Text = new Oscal_Metadata_Link_ASSEMBLYText();
                        leveragedLink.Text.Text = new string[]{link.LinkName};
                        oscalAuth.Link.Add(leveragedLink);
                    }
                }
             }
            return oscalAuth;
        }
        /// <summary>
        /// Produces one system user per plan role row, grouped in _defaultRoles order; a row whose
        /// FedrampRoleId matches no default role yields no user.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> MapSystemUserRoles()
        {
            Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> list = new Collection<Oscal_Implementation_Common_System_User_ASSEMBLY>();

            foreach (var role in _defaultRoles) {

                var sRoles = _renlarenRoles.Where(x => x.FedrampRoleId == role.Id);
                foreach (var sRole in sRoles) {
                    Oscal_Implementation_Common_System_User_ASSEMBLY user = new Oscal_Implementation_Common_System_User_ASSEMBLY();
                    // Type, privilege level and sensitivity come from the role row, lowercased and
                    // passed through CreatePropValueNoSpaces.
                    user.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("type",sRole.RoleType.ToLower()));
                    user.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("privilege-level", sRole.AccessLevel.ToLower()));
                    user.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("sensitivity",  sRole.SensitivityLevel.ToLower()));

                    user.Title = new Oscal_Implementation_Common_System_User_ASSEMBLYTitle(){
                        Text = new string[]{sRole.RoleName}
                    };
                    // The user UUID is the role row's UUID, so one person holding several roles
                    // appears as several system users.
                    user.Uuid = sRole.UUID;
                    user.Role_Id.Add(role.Id);
                    var authPriv = new Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY();
                    authPriv.Title = new Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle(){
                        Text = new string[]{sRole.PrivilegeDescription}
                    };
                    authPriv.Function_Performed.Add(sRole.Functions);
                    user.Authorized_Privilege.Add(authPriv);

                    list.Add(user);
                }
            }
            return list;
        }
        
        /// <summary>
        /// Turns each asset into an inventory item with a hostname description, the asset's
        /// non-empty properties and a scan-type prop; an empty list gives an empty collection.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> CreateInventoryFromAssets(List<NormalizedAssetViewModel> sspAssets)
        {
            Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> tempList = new Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY>();
            if (sspAssets.Any()) {
                foreach (NormalizedAssetViewModel asset in sspAssets) {
                    var invItem = new Oscal_Implementation_Common_Inventory_Item_ASSEMBLY();
                    // Property required name:scan-type value:"infrastructure"
                    invItem.Uuid = ExportUtilities.CreateVersion4UuidFromString(asset.Name);
                    var hostname = asset.Name;
                    // An empty asset name is replaced by a fixed notice for the description.
                    if (hostname.IsNullOrEmpty()) {
                        hostname = "Asset Name Missing or Not Provided.";
                    }
             
                    invItem.Description = new Oscal_Implementation_Common_Inventory_Item_ASSEMBLYDescription();
                    invItem.Description.P.Add(ExportUtilities.CreateTag(hostname));
                    var inventoryProperties = GenInventoryPropertiesFromDictionary(asset);
                    foreach(var inventoryProperty in inventoryProperties) {
                        // Only props with a non-empty Value are kept, which also drops the empty
                        // props produced for null JSON values.
                        if (!inventoryProperty.Value.IsNullOrEmpty() ) {
                            invItem.Prop.Add(inventoryProperty);
                        }
                    }
                    var assetOwner = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
                    assetOwner.Prop.Add(ExportUtilities.CreateProp("Asset Owner", asset.AssetOwner));
                    assetOwner.Role_Id = "asset-owner";
                    var defaultOwner = LookupPartyByTitle("Information System Owner");
                    if (defaultOwner.Name == null) {
                        if (_parties.Count > 0) { 
                            defaultOwner = _parties[0];
                        }
                    }
                    // The final UUID is a random GUID, replacing the name-derived one above, so
                    // inventory UUIDs differ on each export.
                    invItem.Uuid = Guid.NewGuid().ToString();
                    invItem.Prop.Add(ExportUtilities.CreateProp("scan-type", "infrastructure"));
                    tempList.Add(invItem);
                }
            }
            return tempList;
        }
        /// <summary>
        /// Compares party Uuid with a user id, which matches because CreateParty sets Uuid to the
        /// user Id; the last match wins, and no match yields a new empty party instead of null.
        /// </summary>
        protected Oscal_Metadata_Party_ASSEMBLY LookupPartyByUserId(string userId) {
            Oscal_Metadata_Party_ASSEMBLY party = new Oscal_Metadata_Party_ASSEMBLY();

            foreach (var p in _parties) {
                if (p.Uuid == userId) {
                    party = p;
                }
            }
            return party;

        }
        /// <summary>
        /// Returns the last party in _parties that has any job-title prop, or a new empty party
        /// when none does.
        /// </summary>
        protected Oscal_Metadata_Party_ASSEMBLY LookupPartyByTitle(string title) {
            Oscal_Metadata_Party_ASSEMBLY party = new Oscal_Metadata_Party_ASSEMBLY();

            foreach (var p in _parties) {
                foreach (var prop in p.Prop) {
                    if (prop.Name == "job-title") {
                        party = p;
                    }
                }
                
            }
            return party;

        }

        /// <summary>
        /// Serialises the asset through AssetProperties to JSON and maps it with
        /// GeneratePropertiesFromJobject; a null asset gives an empty array.
        /// </summary>
        protected Oscal_Metadata_Property_ASSEMBLY[] GenInventoryPropertiesFromDictionary(NormalizedAssetViewModel? assetObj)
        {
            List<Oscal_Metadata_Property_ASSEMBLY> list = new List<Oscal_Metadata_Property_ASSEMBLY>();
            
            if (assetObj != null)
            {
                var props = new AssetProperties( assetObj);
                list = GeneratePropertiesFromJobject(props.ToJObject());
            }
            return list.ToArray();
        }
        /// <summary>
        /// Like GeneratePropertiesFromJobject but without trimming, yes/no mapping or IP handling;
        /// a token that is not a JSON object gives an empty array.
        /// </summary>
        protected Oscal_Metadata_Property_ASSEMBLY[] GenPropertiesFromDictionary(JToken? json)
        {
            List<Oscal_Metadata_Property_ASSEMBLY> list = new List<Oscal_Metadata_Property_ASSEMBLY>();
            JObject? jproperties = json as JObject;
            if (jproperties != null)
            {
                foreach (var p in jproperties)
                {
                    var prop = new Oscal_Metadata_Property_ASSEMBLY();
                    if (p.Value != null)
                    {
                        prop.Uuid = Guid.NewGuid().ToString();
                        prop.Name = p.Key;
                        prop.Value = (p.Value).ToString();

                    }
                    list.Add(prop);

                }
                
            }
            return list.ToArray();
        }

        protected async Task<Oscal_Ssp_Import_Profile_ASSEMBLY> MapProfileData() {
            // Convert the security plan's overall categorization to a profile.
            string baseLine = _sspObject.SecurityPlan.OverallCategorization.Trim();
            FedRampProfile profileChoice = FedRampProfile.Rev4High;
            // The match is exact and case-sensitive after trimming; 'moderate' or any unrecognised
            // value keeps the Rev4High default.
            switch (baseLine)
            {
                case "High":     
                    profileChoice = FedRampProfile.Rev4High;
                    break;
                case "Moderate":
                    profileChoice = FedRampProfile.Rev4Moderate;     
                    break;
                case "Low":
                    profileChoice = FedRampProfile.Rev4Low;   
                    break;
                default:
                
                break;  
            }
                    
            // GetProfileInfo supplies the profile URL for the chosen baseline, which becomes the
            // import href.
            string href = ExportUtilities.GetProfileInfo(profileChoice).ProfileUrl;
            // Check the import profile.
            Oscal_Ssp_Import_Profile_ASSEMBLY profile = new Oscal_Ssp_Import_Profile_ASSEMBLY();
            Oscal_Ssp_Import_Profile_ASSEMBLYRemarks r = new Oscal_Ssp_Import_Profile_ASSEMBLYRemarks();
            
            var remark = new BlockElementType{Text = new string[]{ "This example points to the FedRAMP Rev 4 baseline that is part of the official FedRAMP 1.0.0 release."}};
            profile.Href = href;
            profile.Remarks = r;
            profile.Remarks.P.Add(remark);
            // PERFORM PROFILE MATH
            _profileControls = await ExportUtilities.GetProfileControls(profile);
            // Parameters are rebuilt on every call, after the baseline controls have been fetched.
            BuildParams();
            return profile;
        }

        /// <summary>
        /// Builds a name-to-value map over every parameter of every normalized control, choosing
        /// the value, else the default value, else 'Missing Data'. The first control listing a
        /// parameter name decides its value and later ones are ignored; keys and values are
        /// trimmed.
        /// </summary>
        private void BuildParams() {
                Collection<string> keysAdded = new Collection<string>();
                Dictionary<string,string> parametersDictionary = new Dictionary<string, string>();
                foreach(var ctrl in _sspObject.NormalizedControls)
                {
                    foreach(var prm in ctrl.Parameters)
                    {
                        var value = string.Empty;
                        string v = prm.Value;
                        if (v.IsNullOrEmpty())
                        {
                            if (!prm.DefaultValue.IsNullOrEmpty())
                            {
                                value = prm.DefaultValue;
                            }
                            else
                            {
                                value = "Missing Data";
                            }
                        }
                        else
                        {
                            value = v;
                        }
                        if (!keysAdded.Contains(prm.Name))
                        {
                            parametersDictionary.Add(prm.Name.Trim(), value.Trim());
                            keysAdded.Add(prm.Name);
                        }

                    }
                }
                _profileParameters = parametersDictionary;
            }
        /// <summary>
        /// Fills system characteristics from the plan: identifier, names, description, one
        /// information type, impact levels, boundary and network architecture; it reads
        /// _sspMetaData and _assembly.Back_Matter, so both must be set first.
        /// </summary>
        protected Oscal_Ssp_System_Characteristics_ASSEMBLY MapSystemData() {
            Oscal_Ssp_System_Characteristics_ASSEMBLY sysChar = new Oscal_Ssp_System_Characteristics_ASSEMBLY();
            Oscal_Implementation_Common_System_Id_FIELD systemId = new Oscal_Implementation_Common_System_Id_FIELD();
            Oscal_Ssp_Status_ASSEMBLY status = new Oscal_Ssp_Status_ASSEMBLY();
            status.State = _sspObject.SecurityPlan.Status.Trim().ToLower();
            sysChar.Status = status;
            
            // With a FedRAMP id the identifier is that id under the FedRAMP identifier type;
            // otherwise it is the plan's numeric Id under the base URL plus '/securityPlans'.
            systemId.Value = !_sspObject.SecurityPlan.FedrampId.IsNullOrEmpty() ? _sspObject.SecurityPlan.FedrampId.Trim() : _sspObject.SecurityPlan.Id.ToString();
            systemId.Identifier_Type = !_sspObject.SecurityPlan.FedrampId.IsNullOrEmpty() ? "https://fedramp.gov" : _baseUrl+"/securityPlans";
            // The short name is the metadata title passed through ShortenName with a limit of 8.
            sysChar.System_Name_Short = ExportUtilities.ShortenName(_sspMetaData.Title.Text[0], 8);
            sysChar.System_Id.Add(systemId);
            sysChar.System_Name = _sspMetaData.Title.Text[0];
            BlockElementType systemRemark = new BlockElementType();
            // This fixed text serves as the characteristics remark and, through GenInfoType, as
            // the information type title.
            systemRemark.Text = new string[]{"Remarks about the this System."};
            // Description
            string sysDesc = _sspObject.SecurityPlan.Description;
            // A missing description is replaced by a fixed sentence long enough for the validator.
            if (sysDesc.IsNullOrEmpty()) {
                sysDesc = "The RenlaRen security plan must be 32 characters in length for FedRAMP.";
            }
            // Information Types.
            string availabilityLevel = ExportUtilities.Fipsify(_sspObject.SecurityPlan.Availability);
            // Sensitivity comes from the overall categorization, and the same value is passed to
            // GenInfoType as the confidentiality impact.
            string sensitivity = ExportUtilities.Fipsify(_sspObject.SecurityPlan.OverallCategorization);
            string confidentLevel = ExportUtilities.Fipsify(_sspObject.SecurityPlan.Confidentiality);
            string integrityLevel = ExportUtilities.Fipsify(_sspObject.SecurityPlan.Integrity);
            var infoType = GenInfoType(systemRemark, sensitivity, integrityLevel, availabilityLevel);
            sysChar.System_Information = new Oscal_Ssp_System_Information_ASSEMBLY();
            sysChar.System_Information.Information_Type.Add(infoType);
            sysChar.System_Information.Link.Add(CreateLink("https://dev.renlaren.io", "text/html", null, null));
            sysChar.Remarks = new Oscal_Ssp_System_Characteristics_ASSEMBLYRemarks();
            sysChar.Remarks.P.Add(systemRemark);
            // Both calls read _assembly.Back_Matter to link attachments tagged for them.
            sysChar.Authorization_Boundary = FetchAuthorizationBoundary();
            sysChar.Network_Architecture = MapNetworkArchitecture();
            Oscal_Ssp_Security_Impact_Level_ASSEMBLY sensitivityLevel =  new Oscal_Ssp_Security_Impact_Level_ASSEMBLY();
            sensitivityLevel.Security_Objective_Availability =  availabilityLevel;
            sensitivityLevel.Security_Objective_Confidentiality = confidentLevel;
            sensitivityLevel.Security_Objective_Integrity = integrityLevel;
            sysChar.Security_Impact_Level = new Oscal_Ssp_Security_Impact_Level_ASSEMBLY();
            sysChar.Security_Impact_Level = sensitivityLevel;
            sysChar.Description = new Oscal_Ssp_System_Characteristics_ASSEMBLYDescription();
            sysChar.Description.P.Add(ExportUtilities.CreateTag(sysDesc));
            sysChar.Security_Sensitivity_Level = sensitivity;
            // The status ends as operational regardless of the plan status assigned above.
            sysChar.Status.State = "operational";
            // These three props are the same for every plan.
            sysChar.Prop.Add(ExportUtilities.CreateProp("authorization-type", "fedramp-agency"));
            sysChar.Prop.Add(ExportUtilities.CreateProp("cloud-service-model", "saas"));
            sysChar.Prop.Add(ExportUtilities.CreateProp("cloud-deployment-model", "public-cloud"));
            return sysChar;
        }

        /// <summary>
        /// Builds one information type with a fixed categorisation system and a single fixed
        /// information type id; base and selected impact are equal for each security objective.
        /// </summary>
        protected static Oscal_Ssp_System_Information_ASSEMBLYInformation_Type GenInfoType(
            BlockElementType systemRemark, string overall,
            string integrity,
            string availability)
        {
            Oscal_Ssp_System_Information_ASSEMBLYInformation_Type infoType =
                new Oscal_Ssp_System_Information_ASSEMBLYInformation_Type
                {
                    Title = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle
                    {
                        Text = systemRemark.Text
                    }
                };
            
            Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization categorization =
                    new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization
                    {
                        System = "https://doi.org/10.6028/NIST.SP.800-60v2r1",
                        };
            categorization.Information_Type_Id.Add("C.2.4.1");
            infoType.Description =  new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription();
            infoType.Description.P.Add(ExportUtilities.CreateTag("Description of the system data type from the NIST 800-60 V2 documents."));
            infoType.Confidentiality_Impact = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact(){
                Base = overall,
                Selected = overall};
            infoType.Integrity_Impact = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact(){
                Base = integrity,
                Selected = integrity};
            infoType.Availability_Impact = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_Impact(){
                Base = availability,
                Selected = availability};
            infoType.Categorization.Add(categorization);
            // The UUID is derived from the concatenated title, categorisation system and impact
            // strings.
            var uuidBlob = infoType.Title.Text[0]+categorization.System+availability+integrity+availability+overall;
            infoType.Uuid = ExportUtilities.CreateVersion4UuidFromString(uuidBlob);
            return infoType;
        }

        /// <summary>
        /// Returns a network architecture whose description is the plan's text or a default
        /// sentence, with a reference link for each attachment tagged network-architecture that has
        /// a matching back-matter resource.
        /// </summary>
        protected Oscal_Ssp_Network_Architecture_ASSEMBLY MapNetworkArchitecture() {
            // This is specified as mandatory in the SchemaDoc.
            string netArchDesc = _sspObject.SecurityPlan.NetworkArchitecture;
            if (netArchDesc.IsNullOrEmpty()) {
                netArchDesc = "No network architecture description was found. Defaulting to this statement.";
            }
            var remark = new BlockElementType(){Text=new string[]{netArchDesc}};
            var netArch = new Oscal_Ssp_Network_Architecture_ASSEMBLY();
            var netArchRemark = new Oscal_Ssp_Diagram_ASSEMBLYRemarks();
            netArchRemark.P.Add(remark);
            Oscal_Ssp_Diagram_ASSEMBLY diagram = new Oscal_Ssp_Diagram_ASSEMBLY()
            {
                Caption = new Oscal_Ssp_Diagram_ASSEMBLYCaption()
                {
                    Text = new string[]{netArchDesc}
                },
                Description = new Oscal_Ssp_Diagram_ASSEMBLYDescription(),
            };
            diagram.Prop.Add(ExportUtilities.CreateProp("network-architecture", "network-architecture"));
            diagram.Uuid = new Guid().ToString();
            diagram.Remarks = netArchRemark;
            // Only attachments whose Tags contain 'network-architecture' are considered.
            var archAttachments = _sspObject.Attachments.Where(x => 
                (x.Tags != null) && x.Tags.Contains("network-architecture")
            ).ToList();
            if ((archAttachments != null) && (archAttachments.Count()>0))
            {
                foreach (var diagramAttachment in archAttachments)
                {
                    
                    // The back-matter title array must contain the display name exactly;
                    // MapBackMatter titles attachments by display name, so a match is missing when
                    // the display name was empty and the resource was titled by Id.
                    var archBack = (_assembly.Back_Matter.Where(x => x.Title.Text.Contains(diagramAttachment.TrustedDisplayName))).FirstOrDefault();
                    if (archBack != null)
                    {
                        var archRef = (archBack.Uuid);
                        var archLink = new Oscal_Metadata_Link_ASSEMBLY();
                        archLink.Rel = "reference";
                        // The href is a fragment reference to the back-matter resource UUID.
                        archLink.Href = "#" + archRef;
                        netArch.Link.Add(archLink);
                    }
                }
            }
            diagram.Description.P.Add(ExportUtilities.CreateTag(_sspObject.SecurityPlan.Description));
            netArch.Description = new Oscal_Ssp_Network_Architecture_ASSEMBLYDescription();
            netArch.Description.P.Add(remark);
            return netArch;
        }

        /// <summary>
        /// Mirrors MapNetworkArchitecture for attachments tagged authorization-boundary, and always
        /// returns a boundary.
        /// </summary>
        protected Oscal_Ssp_Authorization_Boundary_ASSEMBLY? FetchAuthorizationBoundary()
        {
            string? authBoundaryDesc = null;
            string? uuid = null;
            authBoundaryDesc = _sspObject.SecurityPlan.AuthorizationBoundary;
            if (!string.IsNullOrEmpty(authBoundaryDesc)) {
                // The diagram UUID is derived from the description text, whether the plan's own
                // text or the default sentence.
                uuid = ExportUtilities.CreateVersion4UuidFromString(authBoundaryDesc);
            }
            else {
                authBoundaryDesc = "No Authorization Boundary description was specified. Defaulting to this statement.";
                uuid = ExportUtilities.CreateVersion4UuidFromString(authBoundaryDesc);
            }
            var remark = new BlockElementType(){Text=new string[]{authBoundaryDesc}};
            var authBoundary = new Oscal_Ssp_Authorization_Boundary_ASSEMBLY();
            var authRemark = new Oscal_Ssp_Diagram_ASSEMBLYRemarks();
            authRemark.P.Add(remark);
            Oscal_Ssp_Diagram_ASSEMBLY diagram = new Oscal_Ssp_Diagram_ASSEMBLY()
            {
                Caption = new Oscal_Ssp_Diagram_ASSEMBLYCaption()
                {
                    Text = new string[]{authBoundaryDesc}
                },
                Description = new Oscal_Ssp_Diagram_ASSEMBLYDescription(),
            };
            diagram.Prop.Add(ExportUtilities.CreateProp("authorization-boundary", "authorization-boundary"));
            diagram.Uuid = uuid;
            diagram.Remarks = authRemark;
            var authAttachments = _sspObject.Attachments.Where(x => 
                (x.Tags != null) && x.Tags.Contains("authorization-boundary")
            ).ToList();
            if ((authAttachments != null) && (authAttachments.Count()>0))
            {
                foreach (var diagramAttachment in authAttachments)
                {
                    
                    var authBack = (_assembly.Back_Matter.Where(x => x.Title.Text.Contains(diagramAttachment.TrustedDisplayName))).FirstOrDefault();
                    if (authBack != null)
                    {
                        var authRef = (authBack.Uuid);
                        var authLink = new Oscal_Metadata_Link_ASSEMBLY();
                        authLink.Rel = "reference";
                        authLink.Href = "#" + authRef;
                        authBoundary.Link.Add(authLink);
                    }
                }
            }
            diagram.Description.P.Add(ExportUtilities.CreateTag(_sspObject.SecurityPlan.Description));
            authBoundary.Description = new Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription();
            authBoundary.Description.P.Add(remark);
            return authBoundary;
        }
        
        /// <summary>
        /// The first data center in list order is marked primary and every later one alternate; a
        /// null or empty list gives an empty collection.
        /// </summary>
        protected Collection<Oscal_Metadata_Location_ASSEMBLY>? GetDataCenterLocations(List<DataCenters> dataCenters)
        {
            Collection<Oscal_Metadata_Location_ASSEMBLY> list = new Collection<Oscal_Metadata_Location_ASSEMBLY>() ;
                if (dataCenters != null)
                {
                    bool primary = true;
                    foreach (DataCenters dc in dataCenters) {
                        Oscal_Metadata_Location_ASSEMBLY loc = new Oscal_Metadata_Location_ASSEMBLY();
                        // The location UUID is the data center's stored UUID.
                        loc.Uuid = dc.UUID;
                        loc.Title = new Oscal_Metadata_Location_ASSEMBLYTitle();
                        loc.Title.Text = new string[]{dc.Facility.Name};
                        loc.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY
                        {
                            Name = "type",
                            Value = "data-center",
                            Class = primary ? "primary": "alternate"
                        });
                        Oscal_Metadata_Address_ASSEMBLY addr = new Oscal_Metadata_Address_ASSEMBLY();
                        addr.Type = "work";
                        // Address fields come from the data center's facility record.
                        addr.Addr_Line.Add(dc.Facility.Address);
                        addr.City = dc.Facility.City;
                        addr.State = dc.Facility.State;
                        addr.Postal_Code = dc.Facility.ZipCode;
                        addr.Country = "US"; // This is locked to USA for FedRAMP.
                        loc.Address = addr;
                        primary = false; // Primary needs to be set to false for remaining DCS.
                        list.Add(loc);
                }
            }
            return list;
        }
        
        /// <summary>
        /// Builds metadata from the plan and from fields prepared by init: locations, filtered
        /// roles, parties and responsible parties, plus one revision entry, so init must have run
        /// first.
        /// </summary>
        protected Oscal_Metadata_Metadata_ASSEMBLY MapSspMetadata()
        {
            // Get the title of the SSP from the system name of the SSP.
            Oscal_Metadata_Metadata_ASSEMBLYTitle ssp_title = new Oscal_Metadata_Metadata_ASSEMBLYTitle();
            ssp_title.Text = new string[]{_sspObject.SecurityPlan.SystemName.Trim()};
            // Create a location.
            string[] locationRemark = { "There must be one location identifying the CSP's primary business address, such as the CSP's HQ, or the address of the system owner's primary business location." };
            Collection<BlockElementType> titleText = new Collection<BlockElementType>
            {
                new BlockElementType{Text = locationRemark}
            };
            Oscal_Metadata_Metadata_ASSEMBLY metadata = new Oscal_Metadata_Metadata_ASSEMBLY()
            {
                Title = ssp_title
            };
            var location = metadata.Location;

            foreach(var dcloc in _dcLocations) {
                location.Add(dcloc);
            }
            foreach (var role in _defaultRoles) {
                metadata.Role.Add(role);
            }
            Collection<Oscal_Metadata_Property_ASSEMBLY> propCollection = new Collection<Oscal_Metadata_Property_ASSEMBLY>();
            string sysOwner = "Sample System Owner";
            // A fixed owner name is used for this prop and as the input for the party-uuid derived
            // below.
            propCollection.Add(ExportUtilities.CreateProp("RenlaRen System Owner", "RenlaRen System Owner", sysOwner));
            Oscal_Metadata_Revision_ASSEMBLYRemarks remarks = new Oscal_Metadata_Revision_ASSEMBLYRemarks();
            Oscal_Metadata_Property_ASSEMBLY initPubProperty = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "party-uuid", ExportUtilities.CreateVersion4UuidFromString(sysOwner));
            BlockElementType tags = ExportUtilities.CreateTag("Initial publication.");

            remarks.P.Add(tags);
            // Last modified is the plan's last update, or now when unset.
            DateTime modify =  DateTime.Now;
            if (_sspObject.SecurityPlan.DateLastUpdated.HasValue) {
                modify = (DateTime)_sspObject.SecurityPlan.DateLastUpdated;
            }
            string sspPublished = string.Empty;
            // Published is the FedRAMP submission date, or now when unset, formatted with
            // milliseconds and offset.
            DateTime submitteDate = DateTime.Now;
            if (_sspObject.SecurityPlan.FedrampDateSubmitted.HasValue) {
                submitteDate = (DateTime)_sspObject.SecurityPlan.FedrampDateSubmitted;
            } else {
                submitteDate = DateTime.Now;
            }
            string timeFormat = "yyyy-MM-ddTHH:mm:ss.fffzzz";
            sspPublished = submitteDate.ToString(timeFormat);
            string sspVersion = "1.0.0";
            // Metadata.Version is assigned again below with sspVersion, so the final metadata
            // version is 1.0.0.
            if (_sspObject.SecurityPlan.Version != string.Empty) {
                metadata.Version = _sspObject.SecurityPlan.Version;
            }
            
            // The single revision records the publication date, version 1.0.0 and OSCAL 1.0.4 with
            // a party-uuid prop.
            Oscal_Metadata_Revision_ASSEMBLY historyRevision = new Oscal_Metadata_Revision_ASSEMBLY(){
                Published = sspPublished,
                Version = sspVersion,
                Oscal_Version = "1.0.4",
                Remarks = remarks,
                Prop = {
                    initPubProperty
                }
            };

            metadata.PublishedSpecified = true;
            metadata.Published = sspPublished;
            metadata.Last_Modified = ExportUtilities.ConvertDateTimeOffsetString(modify);
            metadata.Version = sspVersion;
            metadata.Oscal_Version = "1.0.4";
            metadata.Prop.Add(ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "marking", "Controlled Unclassified Information"));

            // Assign Organizations
            foreach (var part in _parties) {
                // Parties and responsible parties are copied straight from the collections init
                // built.
                metadata.Party.Add(part);
            }
            // Responsible Parties
            foreach (var respParty in _resParties) {
                metadata.Responsible_Party.Add(respParty);
            }
            metadata.Revisions.Add(historyRevision);

            return metadata;
        }

        /// <summary>
        /// Defines the fixed role catalogue and keeps only roles whose id equals some FedrampRoleId
        /// in _renlarenRoles, preserving catalogue order; with no assigned roles the result is
        /// empty.
        /// </summary>
        protected Collection<Oscal_Metadata_Role_ASSEMBLY> GenDefaultRoles()
        {
            Collection<Oscal_Metadata_Role_ASSEMBLY> roles = new Collection<Oscal_Metadata_Role_ASSEMBLY>
            {
                CreateRole("asset-owner","Information System Asset Owner", "The organization that prepared this SSP. If developed in-house, this is the CSP itself."),
                CreateRole("fedramp-pmo","FedRAMP Program Management Office", "The organization that prepared this SSP. If developed in-house, this is the CSP itself."),
                CreateRole("prepared-by", "Prepared By", "The organization that prepared this SSP. If developed in-house, this is the CSP itself."),
                CreateRole("prepared-for", "Prepared For", "The organization for which this SSP was prepared. Typically the CSP."),
                CreateRole("content-approver", "System Security Plan Approval", "The individual or individuals accountable for the accuracy of this SSP."),
                CreateRole("system-owner", "Information System Owner", "The individual within the CSP who is ultimately accountable for everything related to this system."),
                CreateRole("authorizing-official", "Authorizing Official", "The individual or individuals who must grant this system an authorization to operate."),
                CreateRole("authorizing-official-poc", "Authorizing Official's Point of Contact", "The individual representing the authorizing official."),
                CreateRole("system-poc-technical", "Information System Technical Point of Contact", "The individual or individuals leading the technical operation of the system."),
                CreateRole("system-poc-management", "Information System Management Point of Contact (POC)", "The highest level manager who responsible for system operation on behalf of the System Owner."),
                CreateRole("system-poc-other", "General Point of Contact (POC)", "A general point of contact for the system, designated by the system owner."),
                CreateRole("information-system-security-officer", "System Information System Security Officer (or Equivalent)", "The individual accountable for the security posture of the system on behalf of the system owner."),
                CreateRole("privacy-poc", "Privacy Official's Point of Contact", "The individual responsible for the privacy threshold analysis and if necessary the privacy impact assessment."),
                CreateRole("isa-poc-remote", "ICA POC (Remote)", "The point of contact for an interconnection on behalf of this external system to which this system connects."),
                CreateRole("isa-poc-local", "ICA POC (Local)", "The point of contact for an interconnection on behalf of this system."),
                CreateRole("isa-sig-local", "ICA Signatory (Local)", "Responsible for signing an interconnection security agreement on behalf of this system."),    
                CreateRole("isa-authorizing-official-remote", "isa-authorizing-official-remote", "Responsible for signing an interconnection security agreement on behalf of the external system to which this system connects."),
                CreateRole("consultant", "Consultant", "Any consultants involved with developing or maintaining this content."),
                CreateRole("customer", "Customer", "Represents any customers of this system as may be necessary for assigning customer responsibility.")
            };
            // Ids are compared exactly, and CreateRole lowercases catalogue ids, so a
            // FedrampRoleId containing capitals never matches.
            List<string> availableRoles = _renlarenRoles.Select(r => r.FedrampRoleId).Distinct().ToList();

            Collection<Oscal_Metadata_Role_ASSEMBLY> filteredRoles = new Collection<Oscal_Metadata_Role_ASSEMBLY>();
            foreach (var role in roles)
            {
                if (availableRoles.Contains(role.Id))
                {
                    filteredRoles.Add(role);
                }
            }

            return filteredRoles;
        }

        /// <summary>
        /// The id is lowercased; title and description are wrapped as single text blocks.
        /// </summary>
        protected static Oscal_Metadata_Role_ASSEMBLY CreateRole(string id, string title, string description)
        {
            Oscal_Metadata_Role_ASSEMBLY role = new Oscal_Metadata_Role_ASSEMBLY();
            var roleDesc = new BlockElementType{Text = new string[]{description}};
            role.Id = id.ToLower();
            role.Title = new Oscal_Metadata_Role_ASSEMBLYTitle();
            role.Title.Text = new string[]{title};
            role.Description = new Oscal_Metadata_Role_ASSEMBLYDescription();
            role.Description.P.Add(roleDesc);
            return role;
        }
        
        protected Collection<Oscal_Metadata_Party_ASSEMBLY> GenParties()
        {
            // The generated collection is "Organizations" and "People"
            // "Organizations" group "People" unfortunately,
            // The organization or OSCAL Party needs to be made up because
            // RenlaRen does not assign a single user to  an organization.
            // The goal here is to create a list of users
            Collection<Oscal_Metadata_Party_ASSEMBLY> parties = new Collection<Oscal_Metadata_Party_ASSEMBLY>();
            Collection<Oscal_Metadata_Party_ASSEMBLY> people = new Collection<Oscal_Metadata_Party_ASSEMBLY>();
            Collection<string> uuids = new Collection<string>();
            Collection<string> usedNames = new Collection<string>();
            int numDupes = 0;
            
            // Each assigned user becomes one person party per role held, so a user with two roles
            // appears twice before deduplication.
            foreach(var role in _renlarenRoles)
            {
                var users = FindUsersByRole(role);
                foreach (var user in users)
                {
                    people.Add(CreateParty(user, role)); 
                }
            }
            // The people are reduced by GetUniqueCollection and then Distinct before names and
            // UUIDs are checked.
            var uniquePeople = ExportUtilities.GetUniqueCollection<Oscal_Metadata_Party_ASSEMBLY>(people);
            var dedupedPeople = uniquePeople.Distinct().ToList();
            foreach (Oscal_Metadata_Party_ASSEMBLY p in dedupedPeople) {
                // Repeated names get a suffix from one counter shared by all duplicates: names A,
                // A, B, B become A, A_1, B, B_2.
                if (!usedNames.Contains(p.Name)) {
                    usedNames.Add(p.Name);
                }
                else {
                    numDupes += 1;
                    p.Name = p.Name+"_"+numDupes;
                }
                // Only the first party per Uuid (the user Id) is kept; the renaming above runs
                // before this check, so a dropped party still advances the counter.
                if (!uuids.Contains(p.Uuid)) {
                    uuids.Add(p.Uuid);
                    parties.Add(p);
                } 
            }
            return parties;
        }

        /// <summary>
        /// Copies the users stored for this role row into a new collection; a role with no entry
        /// yields an empty collection.
        /// </summary>
        private Collection<atlasUser> FindUsersByRole(SystemRoles role)
        {
            if (_usersRoles.TryGetValue(role, out atlasUser[]? users))
            {
                return new Collection<atlasUser>(users);
            }
            return new Collection<atlasUser>();
        }
        
        /// <summary>
        /// Builds a person party keyed by the user Id, with full name, email or a fixed fallback
        /// address, and a job-title prop when one is set; a null user gives a party with only a
        /// placeholder job title.
        /// </summary>
        protected Oscal_Metadata_Party_ASSEMBLY CreateParty(atlasUser? renlarenUser, SystemRoles role)
        {
            Oscal_Metadata_Party_ASSEMBLY party = new Oscal_Metadata_Party_ASSEMBLY();
            if (renlarenUser != null)
            {
                party.Name = renlarenUser.FirstName + " " + renlarenUser.LastName;
                
                party.Type = "person";
                if (!string.IsNullOrWhiteSpace(renlarenUser.Email))
                {
                    party.Email_Address.Add(renlarenUser.Email.Trim());
                }
                else
                { party.Email_Address.Add("user@renlaren.com"); }
                if (!string.IsNullOrWhiteSpace(renlarenUser.JobTitle))
                {
                    party.Prop.Add(ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "job-title", renlarenUser.JobTitle.Trim()));
                }
                party.Uuid = renlarenUser.Id;
            }
            else
            {
                party.Prop.Add(ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "job-title", "Individual's Title"));
                party.Uuid = (new Guid()).ToString();
            }
            return party;
        }

        /// <summary>
        /// Reads the Phone member of the token as a work number; a missing Phone member makes the
        /// null-forgiving access throw on ToString.
        /// </summary>
        protected static Oscal_Metadata_Telephone_Number_FIELD GetPhone(JToken stakeholder)
        {
            // Add phone number
            string phoneNum = stakeholder["Phone"]!.ToString().Trim();
            var telNum = new Oscal_Metadata_Telephone_Number_FIELD();
            telNum.Type = "work";
            telNum.Value = phoneNum;
            return telNum;
        }
        
        /// <summary>
        /// Emits at most one responsible party per role name and per FedRAMP role id, taking the
        /// first user of the first matching plan role; roles LookupRole cannot resolve are skipped.
        /// </summary>
        protected Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> GenResponsibleParties()
        {
            // Create * Responsible Parties and add * users per responsible party
            Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> parties = new Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
            HashSet<string> preparedBys = new HashSet<string>();
            HashSet<string> uuids = new HashSet<string>();


            foreach (var role in _renlarenRoles)
            {
                var oscalRole = LookupRole(role.FedrampRoleId);
                if (oscalRole != null)
                {
                    var preparedBy = role.FedrampRoleId;
    
                    var users = FindUsersByRole(role);
                    foreach(var user in users)
                    {
                        // Both sets must miss: two rows with FedrampRoleId system-owner produce
                        // one responsible party, from the first row's first user.
                        if (!preparedBys.Contains(role.RoleName) && !uuids.Contains(preparedBy))
                        {
                            preparedBys.Add(role.RoleName);
                            uuids.Add(preparedBy);
                            // The role id is the row's FedrampRoleId, the remark is its role name,
                            // and the party reference is the user Id, matching the party Uuid set
                            // in CreateParty.
                            var oscalRespParty = CreateResponsibleParty(preparedBy, role.RoleName, user.Id);
                            parties.Add(oscalRespParty);
                        }
                    }
                }
            }

            return parties;
        }

        /// <summary>
        /// Returns null when no party UUID is given; otherwise a responsible party with one role
        /// id, one remark and one party reference.
        /// </summary>
        protected Oscal_Metadata_Responsible_Party_ASSEMBLY CreateResponsibleParty(string preparedBy, string rPRemarks, string partyUuid)
        {
            // Initiate new Responsible Parties that map to a user.
            Oscal_Metadata_Responsible_Party_ASSEMBLY rp = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
            if (partyUuid == null) {
                return null!;
            }
            rp.Role_Id = preparedBy;
            var remarks = new Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks();
            rp.Remarks = remarks;
            rp.Remarks.P.Add(ExportUtilities.CreateTag(rPRemarks));
            
            rp.Party_Uuid.Add(partyUuid);
            return rp;
        }

        protected static Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink CreateBackmatterRlink(string href, string mediaType = "application/octet-stream")
        {
            return new Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink
            {
                Href = href,
                Media_Type = mediaType
            };
        }

        /// <summary>
        /// Rel and text are set only when supplied; href and media type are always set.
        /// </summary>
        protected static Oscal_Metadata_Link_ASSEMBLY? CreateLink(string href, string mediaType = "text/html", string? rel = null, string? text = null)
        {
            
            var link = new Oscal_Metadata_Link_ASSEMBLY
            {
                Href = href,
                Media_Type = mediaType,
            };
            if (rel != null) {
                link.Rel = rel;
            }
            if (text != null) {
                link.Text = new Oscal_Metadata_Link_ASSEMBLYText();
                link.Text.Text = new string[]{text};
                
            }
            return link;
        }
        
        /// <summary>
        /// Searches every role's user array and returns the first user with that Id, or null when
        /// none has it.
        /// </summary>
        protected atlasUser? FindUserByUUID(string userUUID) {
            foreach (var pair in _usersRoles)  
            {  
                var users = pair.Value;
                var user = users.FirstOrDefault(u => u.Id == userUUID);
                if (user != null) {
                    return user;
                }
            }  
            return null;
        }
        
        /// <summary>
        /// Walks _defaultRoles in order and returns the first role whose id equals the argument or,
        /// for 'asset-owner', the system-owner role, whichever comes first; null when neither is
        /// present.
        /// </summary>
        protected Oscal_Metadata_Role_ASSEMBLY? LookupRole(string fedrampRoleId)
        {
            // This method finds the oscal descriptor for that role based upon renlaren assignments.
            foreach (var role in _defaultRoles) {
                if (role.Id == fedrampRoleId) {
                    return role;
                }
                if (fedrampRoleId == "asset-owner" && role.Id == "system-owner") {
                    return role;
                }
            }
            return null;
        }
    }
}
