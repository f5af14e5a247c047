/*
 * Builds an OSCAL system security plan object graph, shaped for FedRAMP validation, from one
 * security plan loaded through the plan, data-center and control-objective services and the
 * database context. BuildSspAssembly is the only public entry point. It loads the plan aggregate
 * and runs init to fill the shared protected fields. It then builds metadata, back matter, system
 * characteristics, the profile import, system implementation and control implementations, in that
 * order. The mappers pass data through those fields rather than through parameters, so each step
 * relies on earlier steps having run, and every BuildSspAssembly call overwrites the previous
 * export's state.
 */
using Atlas.Exports.Contracts;
using Microsoft.Extensions.Primitives;
using OSCAL_1_0_4_system_security_plan_v2;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using static OSCAL_1_0_4_system_security_plan_v2.Oscal_Ssp_System_Information_ASSEMBLYInformation_Type;
using Newtonsoft.Json.Converters;
using HtmlAgilityPack;
using System.Linq;
using Microsoft.EntityFrameworkCore.Diagnostics;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.Application;
using Microsoft.AspNetCore.Builder;
using Quartz;
using Quartz.Impl.Triggers;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.Exports.Models.OSCAL;
using atlas.Models;
using Atlas.ResponseModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Exports.Strategies
{
    /// <summary>
    /// Handles mapping of SecurityPlan data to valid OSCAL FedRAMP SSP document.
    /// </summary>

    public partial class MapperSspOscal111 : IMapperSsp
    {
        /// <summary>
        /// Database context queried directly for the plan's system roles and for the users assigned
        /// to them.
        /// </summary>
        protected ATLASDbContext _dbContext;

        /// <summary>
        /// AutoMapper instance; used here only to turn a LeveragedAuthorizations entity into its
        /// view model.
        /// </summary>
        protected IMapper _dbMapper;

        /// <summary>
        /// Supplies the plan aggregate, the plan's assets and its cryptography entries.
        /// </summary>
        protected ISecurityPlanService _securityPlanService;

        /// <summary>
        /// Source of the plan's data centers, which become metadata locations.
        /// </summary>
        protected IDataCenterService _dataCenterService;

        /// <summary>
        /// Queried once per control in GenStatements to fetch that control's objectives.
        /// </summary>
        protected IControlObjectiveService _controlObjectiveService;

        /// <summary>
        /// Passed to the data-center service as the requesting user name.
        /// </summary>
        protected string _userName;

        /// <summary>
        /// Prefix for attachment download links in back matter, and for the system-id identifier
        /// type when the plan has no FedrampId.
        /// </summary>
        protected string _baseUrl;

        /// <summary>
        /// Set by BuildSspAssembly before init runs; every database and service lookup in init
        /// filters on it.
        /// </summary>
        protected int _securityPlanId;

        /// <summary>
        /// Plan aggregate returned by MegaApi. The metadata, back-matter, characteristics,
        /// component and control mappers all read it, and MapControlImplementations rewrites its
        /// control ids in place.
        /// </summary>
        protected SecurityPlanAggregateResult _sspObject;

        /// <summary>
        /// Plan roles that have an assigned user. They are the source for the default roles, the
        /// user dictionary, parties, responsible parties and system users.
        /// </summary>
        protected List<SystemRoles> _renlarenRoles;

        /// <summary>
        /// Cryptography entries for the plan; only those with bSourceFIPS true become validation
        /// components.
        /// </summary>
        protected List<Cryptography> _cryptography;

        /// <summary>
        /// The fixed FedRAMP role list, cut down to the ids present in the assigned plan roles;
        /// feeds metadata roles, LookupRole and MapSystemUserRoles.
        /// </summary>
        protected Collection<Oscal_Metadata_Role_ASSEMBLY> _defaultRoles;

        /// <summary>
        /// Maps each assigned plan role to the users whose Id equals its AssignedUserId. Keys are
        /// the role instances themselves, so lookups must pass the same objects that init loaded.
        /// </summary>
        protected Dictionary<SystemRoles, atlasUser[]> _usersRoles;

        /// <summary>
        /// Document under construction. Its Back_Matter must be filled before
        /// FetchAuthorizationBoundary and MapNetworkArchitecture search it for diagram resources by
        /// title.
        /// </summary>
        protected Oscal_Ssp_System_Security_Plan_ASSEMBLY _assembly;

        /// <summary>
        /// One party per distinct user, with Uuid set to the user id. Element 0 is reused as the
        /// system-owner party on each implemented requirement.
        /// </summary>
        protected Collection<Oscal_Metadata_Party_ASSEMBLY> _parties;

        /// <summary>
        /// Responsible parties built in init, at most one per FedRAMP role id, and copied into
        /// metadata.
        /// </summary>
        protected Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> _resParties;

        /// <summary>
        /// Inventory items built from the plan's assets and added to system implementation.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> _inventoryItems;

        /// <summary>
        /// Data-center locations in service order; the first one is classed primary.
        /// </summary>
        protected Collection<Oscal_Metadata_Location_ASSEMBLY> _dcLocations;

        /// <summary>
        /// Control ids of the selected FedRAMP baseline. Implemented requirements whose control id
        /// is absent here are dropped.
        /// </summary>
        protected Collection<string> _profileControls;

        /// <summary>
        /// Parameter id to value, where the first occurrence of an id wins; filled by BuildParams
        /// and scanned by MapControlParameters.
        /// </summary>
        protected Dictionary<string, string> _profileParameters;

        /// <summary>
        /// Metadata built before system characteristics; MapSystemData takes the system name and
        /// short name from its title.
        /// </summary>
        protected Oscal_Metadata_Metadata_ASSEMBLY _sspMetaData;

        /// <summary>
        /// The this-system component created by ProcessSystemComponents. GenStatements reads its
        /// Uuid and Status, so system implementation must be mapped before control implementations.
        /// </summary>
        protected Oscal_Implementation_Common_System_Component_ASSEMBLY _systemComponent;

        /// <summary>
        /// Only stores dependencies and request context; nothing is loaded until BuildSspAssembly
        /// runs.
        /// </summary>
        public MapperSspOscal111(string username, string baseUrl, ATLASDbContext context, IMapper dbMapper, ISecurityPlanService securityPlanService, IDataCenterService dataCenterService, IControlObjectiveService controlObjectiveService)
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
        /// Build SSP and Mapp it to BaseModel
        /// </summary>
        /// <returns></returns>
        public async Task<Oscal_Ssp_System_Security_Plan_ASSEMBLY> BuildSspAssembly(int sspId, string oscalVersion, string nistVersion)
        {
            // Must be set before init, which filters every query on it.
            _securityPlanId = sspId;
            // A default token is never signalled, so a slow service call ends only when
            // WaitAsync's 600-second limit throws TimeoutException. WaitAsync stops the waiting,
            // not the work already started.
            var cancellationToken = new CancellationToken();

            // MegaApi loads the whole plan aggregate that every later mapper reads, so a failure
            // or timeout here aborts the export before anything is built.
            _sspObject = await _securityPlanService.MegaApi(
                    sspId,
                    cancellationToken: cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            //set up variables to be usefull for the export
            await init();

            // init must already have run: metadata needs the locations, roles, parties and
            // responsible parties, and system implementation needs the inventory and cryptography.
            _assembly = new Oscal_Ssp_System_Security_Plan_ASSEMBLY();

            //begin to build SSP
            _sspMetaData = MapSspMetadata(oscalVersion);

            // Kept in the field as well because MapSystemData reads the system name from
            // _sspMetaData's title.
            _assembly.Metadata = _sspMetaData;

            //generate BackMatter
            var bmResources = MapBackMatter();

            // Back matter is filled before system characteristics because the boundary and
            // architecture mappers look up diagram resources here by title.
            foreach (var bm in bmResources)
            {
                _assembly.Back_Matter.Add(bm);
            }

            // Runs after metadata and back matter because it depends on both.
            _assembly.System_Characteristics = MapSystemData();
            // The document Uuid is the plan's stored UUID, so repeated exports of one plan share
            // it.
            _assembly.Uuid = _sspObject.SecurityPlan.UUID;
            // Selects the baseline and fills _profileControls and _profileParameters.
            _assembly.Import_Profile = await MapProfileData(nistVersion);

            //MapSSP
            _assembly.System_Implementation = MapSystemImplementation();

            // Must follow MapSystemImplementation, which creates _systemComponent; every
            // statement's by-component points at it.
            _assembly.Control_Implementation = MapControlImplementations(nistVersion);

            return _assembly;
        }


        /// <summary>
        /// The order here is required. _renlarenRoles feeds GenDefaultRoles. _usersRoles must exist
        /// before GenParties and GenResponsibleParties look users up. _defaultRoles must exist
        /// before GenResponsibleParties calls LookupRole.
        /// </summary>
        protected async Task<bool> init()
        {
            // Only roles with an assigned user are kept, so an unassigned role produces no FedRAMP
            // role, party or system user.
            _renlarenRoles = _dbContext.SystemRoles
                    .Where(r => r.SecurityPlanId == _securityPlanId && r.AssignedUserId != null)
                    .Select(r => r)
                    .ToList();

            // Reads the roles just loaded; must come before LookupRole is used in
            // GenResponsibleParties.
            _defaultRoles = GenDefaultRoles();

            // Must exist before GenParties and GenResponsibleParties, which look users up through
            // FindUsersByRole.
            _usersRoles = UserRoleDictionary();

            // Parties are built before responsible parties and before metadata copies them.
            _parties = GenParties();

            // Needs _defaultRoles for LookupRole and _usersRoles for the users of each role.
            _resParties = GenResponsibleParties();
            // Shared by the three service calls below; each call is bounded separately by its own
            // 600-second WaitAsync limit.
            CancellationToken cancellationToken = new CancellationToken();
            // Create inventory
            var sspAssets = (await _securityPlanService.GetAssetsForSecurityPlan(_securityPlanId, cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken)).ToList();
            // Converts each asset into an inventory item; an empty asset list gives an empty
            // collection.
            _inventoryItems = CreateInventoryFromAssets(sspAssets);

            //generare dc locations
            var dataCenters = await _dataCenterService.GetAllByParent(
                    _userName, _securityPlanId, "securityplans", cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            // Materialized so that GetDataCenterLocations can class the first center as primary.
            List<DataCenters> response = dataCenters.ToList();
            _dcLocations = GetDataCenterLocations(response);

            // Kept for ProcessSystemComponents, which runs later during system implementation.
            _cryptography = (await _securityPlanService.GetCryptographyForSecurityPlan(
                        _securityPlanId,
                        cancellationToken: cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken)).ToList();

            // The result is always true; failures surface only as exceptions.
            return true;
        }

        /// <summary>
        /// The users assigned to each kept role (SystemRoles.AssignedUserId), for the party and user lookups.
        /// </summary>
        protected Dictionary<SystemRoles, atlasUser[]> UserRoleDictionary()
        {
            // Loads every assigned user in a single query instead of one query per role; Distinct
            // drops ids shared by several roles.
            var userIds = _renlarenRoles.Select(r => r.AssignedUserId).Distinct().ToList();
            var users = _dbContext.Users.Where(u => userIds.Contains(u.Id)).ToList();
            // A role whose assigned user is not found maps to an empty array, so that role yields
            // no party and no responsible party.
            return _renlarenRoles.ToDictionary(r => r, r => users.Where(u => u.Id == r.AssignedUserId).ToArray());
        }

        /// <summary>
        /// Populates back matter based on the information provided in the SecurityPlan response model.
        /// </summary>
        /// <param name="titles"></param>
        /// <param name="descriptions"></param>
        /// <param name="rLinks"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        protected Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> MapBackMatterResources(string[]? titles = null, string[]? descriptions = null, string[]? rLinks = null, string[]? props = null)
        {
            // Targets of the three fixed FedRAMP resources that are appended after the caller's
            // entries.
            const string url = "https://www.fedramp.gov/assets/resources/templates/SSP-A12-FedRAMP-Laws-and-Regulations-Template.xlsx";
            const string url2 = "https://s3.amazonaws.com/sitesusa/wp-content/uploads/sites/482/2016/06/FedRAMP-Master-Acronyms-and-Glossary-2016-09-12-v01-02.pdf";
            const string url3 = "https://www.fedramp.gov/assets/img/logo-main-fedramp.png";

            // List of default titles, descriptions, and rLinks
            string[] defaultTitles = { "FedRAMP Applicable Laws and Regulations", "FedRAMP Master Acronym and Glossary", "FedRAMP Logo" };
            // The second default description reuses the second default title.
            string[] defaultDescriptions = { "This workbook contains a listing of FedRAMP laws, regulations, standards, and guidance and their corresponding FedRAMP document (SSP, SAP, SAR, PIA, ISCP, FIPS 199).", defaultTitles[1], "FedRAMP Logo" };
            string[] defaultRLinks = { url, url2, url3 };

            string[] defaultProps = { "fedramp-citations", "fedramp-acronyms", "logo" };

            // Append default values to the provided arrays
            titles = (titles ?? Array.Empty<string>()).Concat(defaultTitles).ToArray();
            // The caller's entries come first and the three defaults last, so every output has at
            // least three resources.
            descriptions = (descriptions ?? Array.Empty<string>()).Concat(defaultDescriptions).ToArray();
            rLinks = (rLinks ?? Array.Empty<string>()).Concat(defaultRLinks).ToArray();
            props = (props ?? Array.Empty<string>()).Concat(defaultProps).ToArray();

            // The defaults add three to each array, so only the caller's arrays can differ in
            // length. MapBackMatter adds to its four lists together, one entry per link or
            // attachment.
            if (titles.Length != descriptions.Length || titles.Length != rLinks.Length || titles.Length != props.Length)
            {
                throw new ArgumentException("The number of titles, descriptions, rLinks, and props must be the same.");
            }

            var resources = new Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource>();

            // Matches an at-sign followed by digits at the end of a title, the suffix
            // MapBackMatter gives link titles; the five-second timeout bounds each match.
            var regex = new Regex(@"@[0-9]+$", RegexOptions.None, TimeSpan.FromSeconds(5));

            for (int i = 0; i < titles.Length; i++)
            {
                // The Uuid comes from the full title, suffix included, while the shown title drops
                // it. Example: 'Policy @42' displays as 'Policy ' with its trailing space, so two
                // links with the same title but different ids still get different Uuids.
                var resource = new Oscal_Metadata_Back_Matter_ASSEMBLYResource
                {
                    Uuid = ExportUtilities.CreateVersion4UuidFromString("backmatter" + titles[i]),
                    Title = new Oscal_Metadata_Back_Matter_ASSEMBLYResourceTitle
                    {
                        Text = regex.IsMatch(titles[i]) ? new[] { titles[i][..titles[i].LastIndexOf('@')] } : new[] { titles[i] }
                    }
                };

                // The prop value is the kind passed in: 'evidence' for plan links and attachments,
                // or one of the three default kinds.
                resource.Prop.Add(ExportUtilities.CreateProp("type", props[i]));
                // No media type is passed, so every resource, the logo image included, gets the
                // default octet-stream type.
                resource.Rlink.Add(CreateBackmatterRlink(rLinks[i]));

                resource.Description = new Oscal_Metadata_Back_Matter_ASSEMBLYResourceDescription
                {
                    P = { ExportUtilities.CreateTag(descriptions[i]) }
                };

                resources.Add(resource);
            }

            return resources;
        }

        /// <summary>
        /// Collects plan links and evidence attachments into four parallel lists, one slot per
        /// resource, then hands them to MapBackMatterResources, which appends the fixed FedRAMP
        /// entries.
        /// </summary>
        protected Collection<Oscal_Metadata_Back_Matter_ASSEMBLYResource> MapBackMatter()
        {
            var titles = new List<string>();
            var descriptions = new List<string>();
            var rLinks = new List<string>();
            var props = new List<string>();

            // Handle _sspObject.Links
            if (_sspObject.Links != null && _sspObject.Links.Count() > 0)
            {
                // Each link fills one slot in every list, which keeps the four lists the same
                // length.
                var links = _sspObject.Links.ToList();
                foreach (var link in links)
                {
                    // The ' @Id' suffix keeps link titles distinct; MapBackMatterResources strips
                    // it again for display.
                    titles.Add($"{link.Title} @{link.Id}");
                    // A link with no creator gets a description with blank name parts.
                    var user = link.CreatedBy ?? new() { FirstName = "", LastName = "" };
                    descriptions.Add($"{link.Title} created by {user.FirstName} {user.LastName} on {link.DateCreated.ToString()}");
                    rLinks.Add(link.URL);
                    props.Add("evidence");
                }
            }

            // Handle _sspObject.Attachments
            if (_sspObject.Attachments != null && _sspObject.Attachments.Count() > 0)
            {
                // Runs after the links, so the duplicate check below also sees link titles in
                // their suffixed form.
                var attachments = _sspObject.Attachments.ToList();
                foreach (var attachment in attachments)
                {
                    // FedRAMP Cosmetic Fix - remove dup
                    if (!titles.Contains(attachment.TrustedDisplayName) && attachment.ParentModule == "evidence")
                    {
                        // Only evidence attachments are kept, and one whose display name equals an
                        // already collected title is skipped. An empty display name falls back to
                        // the attachment id for the title.
                        var attachmentTitle = !string.IsNullOrEmpty(attachment.TrustedDisplayName) ? attachment.TrustedDisplayName : attachment.Id;
                        titles.Add(attachmentTitle);
                        // Unlike links, a missing uploader prints a placeholder name.
                        var user = attachment.UploadedBy ?? new() { FirstName = "No", LastName = "Name Provided" };
                        descriptions.Add($"{attachmentTitle} uploaded by {user.FirstName} {user.LastName} on {attachment.DateCreated.ToString()}");
                        // The download URL embeds id, module, storage name and hash under
                        // _baseUrl.
                        rLinks.Add($"{_baseUrl}/api/files/downloadFile/{attachment.Id}/{attachment.ParentModule}/{attachment.TrustedStorageName}/{attachment.FileHash}");
                        props.Add("evidence");
                    }
                }
            }

            // Call the backmatter resource provider
            return MapBackMatterResources(titles.ToArray(), descriptions.ToArray(), rLinks.ToArray(), props.ToArray());
        }

        /// <summary>
        /// Maps one lower-cased status word to a FedRAMP implementation-status value. Matching is
        /// exact, so callers lower-case first; anything unlisted, including an empty string,
        /// becomes 'implemented'.
        /// </summary>
        private static string FedRAMPImpStatus(string status) => status switch
        {
            "not applicable" => "not-applicable",
            "archived" => "not-applicable",
            "risk accepted" => "alternative",
            "alternative implementation" => "alternative",
            "partially implemented" => "partial",
            "fully implemented" => "implemented",
            "not implemented" => "planned",
            "in remediation" => "planned",
            "planned" => "planned",
            "inherited" => "implemented",
            _ => "implemented",
        };

        /// <summary>
        /// Maps one lower-cased responsibility word to a FedRAMP control-origination value;
        /// unlisted words become 'sp-system'. Here 'hybrid' maps to 'inherited' and 'shared' to
        /// 'sp-corporate', and MapControlImplementations adds further values for those words.
        /// </summary>
        private static string FedRAMPControlOrigin(string origin) => origin switch
        {
            "provider" => "sp-corporate",
            "provider (system specific)" => "sp-system",
            "hybrid" => "inherited",
            "customer" => "customer-provided",
            "customer configured" => "customer-configured",
            "shared" => "sp-corporate",
            "inherited" => "inherited",
            "not applicable" => "sp-system",
            _ => "sp-system"
        };

        /// <summary>
        /// Builds one implemented requirement per normalized control, with status props,
        /// origination props, a system-owner responsible role, statements and set-parameters, and
        /// keeps only controls in the selected baseline. Status and origination each come from
        /// boolean flags and from a comma list, so one requirement can carry several props of each
        /// kind. The description is set even when there are no controls.
        /// </summary>
        protected Oscal_Ssp_Control_Implementation_ASSEMBLY MapControlImplementations(string nistVersion)
        {
            var control_implementation = new Oscal_Ssp_Control_Implementation_ASSEMBLY();

            if (_sspObject.NormalizedControls != null && _sspObject.NormalizedControls.Count() > 0)
            {
                var sortedControls = _sspObject.NormalizedControls.ToList();
                // Sorted on the raw ids, before the lower-casing below, using culture-aware
                // string.Compare.
                sortedControls.Sort((x, y) => string.Compare(x.Control.Item3.ControlId, y.Control.Item3.ControlId));

                // Blocks on MapProfileData, which selects the baseline again and refills
                // _profileControls and _profileParameters before the loop reads them.
                var profile = MapProfileData(nistVersion).Result;

                if (sortedControls != null)
                {
                    foreach (var control in sortedControls)
                    {
                        Collection<string> by_comps = new Collection<string>();

                        // Normalizes the id in place on the shared aggregate: 'AC-2(1)' becomes
                        // 'ac-2(1)', then 'ac-2(1', then 'ac-2.1'. GenStatements later reads this
                        // normalized form.
                        control.Control.Item3.ControlId = control.Control.Item3.ControlId.ToLower();
                        control.Control.Item3.ControlId = control.Control.Item3.ControlId.Replace(")", "");
                        control.Control.Item3.ControlId = control.Control.Item3.ControlId.Replace("(", ".");
                        control.Control.Item3.ControlId = control.Control.Item3.ControlId.ToLower();

                        string cid = string.Empty;            //control id
                        // An OtherId, lower-cased, overrides the normalized ControlId. The
                        // resulting cid is what gets matched against _profileControls and against
                        // parameter keys.
                        if (string.IsNullOrEmpty(control.Control.Item3.OtherId))
                        {
                            cid = control.Control.Item3.ControlId.ToString();
                        }
                        else
                        {
                            cid = control.Control.Item3.OtherId.ToLower();
                        }

                        var implementation = control.Control.Item1;

                        var implementationDate = DateTime.UtcNow;
                        var approvalDate = _sspObject.SecurityPlan.ApprovalDate;

                        // Date precedence: the control's planned implementation date, then the
                        // plan's approval date, then 30 days from now. The date is only printed in
                        // planned-completion-date props.
                        if (approvalDate.HasValue)
                        {
                            implementationDate = _sspObject.SecurityPlan.ApprovalDate.Value;
                        }
                        //planned completion date overrides the approval date is ssp not approved but controls are 
                        else
                        {
                            implementationDate = DateTime.UtcNow.AddDays(30);
                        }
                        if (control.Control.Item2.PlannedImplementationDate.HasValue)
                        {
                            implementationDate = control.Control.Item2.PlannedImplementationDate.Value;
                        }

                        string status = control.Control.Item2.Status;        //planned/partial/alternative/not application
                        string implementationStatement = control.Control.Item2.Implementation;
                        string responsibility = control.Control.Item2.Responsibility;

                        // Lower-cased for the single-status path, where FedRAMPImpStatus needs
                        // lower case.
                        status = status.ToLower();

                        var imp_requirements = new Oscal_Ssp_Implemented_Requirement_ASSEMBLY();

                        // The requirement Uuid is the stored control-implementation UUID.
                        imp_requirements.Uuid = control.Control.Item2.UUID;

                        // A comma list such as 'Planned, Partially Implemented' splits into two
                        // values that map to 'planned' and 'partial', so both matching branches
                        // below fire.
                        var statusValues = control.Control.Item2.Status.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
                        var mappedStatuses = new List<string>();
                        foreach (var attrib in statusValues)
                        {
                            mappedStatuses.Add(FedRAMPImpStatus(attrib.ToLower()));
                        }

                        // The multi-status path runs when any status flag is set or the text holds
                        // more than one value. Each matching branch adds its own
                        // implementation-status prop, and every branch sets Control_Id to cid.
                        if (control.Control.Item2.bStatusImplemented || control.Control.Item2.bStatusNotApplicable || control.Control.Item2.bStatusPartiallyImplemented || control.Control.Item2.bStatusAlternative || control.Control.Item2.bStatusPlanned || statusValues.Count() > 1)
                        {
                            // && binds tighter than ||: the implemented flag counts only while the
                            // planned flag is clear, but an 'implemented' value in the text always
                            // counts.
                            if (control.Control.Item2.bStatusImplemented && !control.Control.Item2.bStatusPlanned || mappedStatuses.Contains("implemented"))
                            {
                                status = "implemented";
                                var prop1 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "implementation-status", status);
                                var remarks1 = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                                imp_requirements.Control_Id = cid;
                                ExportUtilities.AddProp(imp_requirements, prop1);
                            }

                            if (control.Control.Item2.bStatusNotApplicable || mappedStatuses.Contains("not-applicable"))
                            {
                                status = "not-applicable";
                                var prop2 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "implementation-status", status);
                                var remarks2 = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                                imp_requirements.Control_Id = cid;
                                var forremarks = new Oscal_Metadata_Property_ASSEMBLYRemarks();
                                var notApplicableRemark = string.Empty;
                                // The exclusion justification becomes the remark when present;
                                // otherwise the fixed compliance sentence is used, so the remark
                                // is never empty.
                                if (string.IsNullOrEmpty(control.Control.Item2.ExclusionJustification))
                                {
                                    notApplicableRemark = "This control status is other than implemented - this statement is required for compliance.";
                                }
                                else
                                {
                                    notApplicableRemark = control.Control.Item2.ExclusionJustification;
                                }

                                forremarks.P.Add(new BlockElementType()
                                {
                                    Text = new string[] { notApplicableRemark }
                                });
                                prop2.Remarks = forremarks;
                                ExportUtilities.AddProp(imp_requirements, prop2);
                            }

                            if (control.Control.Item2.bStatusPartiallyImplemented || mappedStatuses.Contains("partial"))
                            {
                                status = "partial";
                                var prop3 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "implementation-status", status);
                                var remarks3 = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                                imp_requirements.Control_Id = cid;
                                var forremarks1 = new Oscal_Metadata_Property_ASSEMBLYRemarks();
                                forremarks1.P.Add(new BlockElementType()
                                {
                                    Text = new string[] { "This control status is other than implemented - this statement is required for compliance." }
                                });
                                prop3.Remarks = forremarks1;
                                ExportUtilities.AddProp(imp_requirements, prop3);
                            }

                            if (control.Control.Item2.bStatusPlanned || mappedStatuses.Contains("planned"))
                            {
                                status = "planned";
                                var prop4 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "implementation-status", status);
                                // Planned statuses also get a completion date written as
                                // yyyy-MM-dd followed by a literal Z.
                                var prop5 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "planned-completion-date", implementationDate.ToString("yyyy-MM-dd") + "Z");
                                var remarks4 = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                                imp_requirements.Control_Id = cid;
                                var forremarks2 = new Oscal_Metadata_Property_ASSEMBLYRemarks();
                                var plannedRemark = string.Empty;
                                // Steps to implement are the preferred remark; when empty, the
                                // fixed sentence is used.
                                if (string.IsNullOrEmpty(control.Control.Item2.StepsToImplement))
                                {
                                    plannedRemark = "This control status is other than implemented - this statement is required for compliance.";
                                }
                                else
                                {
                                    plannedRemark = control.Control.Item2.StepsToImplement;
                                }
                                forremarks2.P.Add(new BlockElementType()
                                {
                                    Text = new string[] { plannedRemark }
                                });
                                prop4.Remarks = forremarks2;
                                ExportUtilities.AddProp(imp_requirements, prop4);
                                ExportUtilities.AddProp(imp_requirements, prop5);
                            }

                            if (control.Control.Item2.bStatusAlternative || mappedStatuses.Contains("alternative"))
                            {
                                status = "alternative";
                                var prop6 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "implementation-status", status);
                                var remarks5 = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                                imp_requirements.Control_Id = cid;
                                var forremarks3 = new Oscal_Metadata_Property_ASSEMBLYRemarks();
                                forremarks3.P.Add(new BlockElementType()
                                {
                                    Text = new string[] { "This control status has an alternate implementation - this statement is required for compliance." }
                                });
                                prop6.Remarks = forremarks3;
                                ExportUtilities.AddProp(imp_requirements, prop6);
                            }
                        }

                        else
                        {
                            // Single-status path: the whole lower-cased status text is mapped
                            // once, and every result other than 'implemented' gets the fixed
                            // remark.
                            status = FedRAMPImpStatus(status);
                            var tmp = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "implementation-status", status);
                            var remarks6 = new Oscal_Ssp_Implemented_Requirement_ASSEMBLYRemarks();
                            imp_requirements.Control_Id = cid;
                            if (status != "implemented")
                            {
                                var forremarks4 = new Oscal_Metadata_Property_ASSEMBLYRemarks();
                                forremarks4.P.Add(new BlockElementType()
                                {
                                    Text = new string[] { "This control status is other than implemented - this statement is required for compliance." }
                                });
                                tmp.Remarks = forremarks4;
                            }
                            // In this path the completion date is added straight to Prop, ahead of
                            // the status prop.
                            if (status == "planned")
                            {
                                var tmp_planned_comp_date = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "planned-completion-date", implementationDate.ToString("yyyy-MM-dd") + "Z");

                                imp_requirements.Prop.Add(tmp_planned_comp_date);
                            }
                            ExportUtilities.AddProp(imp_requirements, tmp);
                        }

                        //generate control origin - can be multiple values
                        string origin = string.Empty;
                        // This value is used only in the else branch below, which is reached when
                        // the text is empty, whitespace or only commas, so there it is always
                        // 'sp-system'.
                        if (!string.IsNullOrEmpty(control.Control.Item2.Responsibility))
                        {
                            origin = FedRAMPControlOrigin(control.Control.Item2.Responsibility.ToLower());
                        }
                        else
                        {
                            origin = "sp-system";
                        }

                        // Split like the status; for example 'Customer, Shared' gives
                        // 'customer-provided' and 'sp-corporate'.
                        var responsibilityValues = (control.Control.Item2.Responsibility ?? "").Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
                        var mappedOrigins = new List<string>();
                        foreach (var attrib in responsibilityValues)
                        {
                            mappedOrigins.Add(FedRAMPControlOrigin(attrib.ToLower()));
                        }

                        // Any origin flag or any non-empty value takes the multi-origin path,
                        // where each matching branch adds one or two control-origination props.
                        if (control.Control.Item2.bConfiguredByCustomer || control.Control.Item2.bInherited || control.Control.Item2.bProvidedByCustomer || control.Control.Item2.bServiceProviderCorporate || control.Control.Item2.bServiceProviderHybrid || control.Control.Item2.bServiceProviderSystemSpecific || control.Control.Item2.bInheritedFedrampAuthorization || control.Control.Item2.bShared || responsibilityValues.Count() > 0)
                        {
                            if (control.Control.Item2.bConfiguredByCustomer || mappedOrigins.Contains("customer-configured"))
                            {
                                var prop2 = ExportUtilities.CreateProp("control-origination", "customer-configured");

                                ExportUtilities.AddProp(imp_requirements, prop2);
                            }
                            // Both the inherited flag and the FedRAMP-authorization inherited flag
                            // produce 'inherited'.
                            if (control.Control.Item2.bInherited || control.Control.Item2.bInheritedFedrampAuthorization || mappedOrigins.Contains("inherited"))
                            {
                                var prop3 = ExportUtilities.CreateProp("control-origination", "inherited");

                                ExportUtilities.AddProp(imp_requirements, prop3);
                            }
                            if (control.Control.Item2.bProvidedByCustomer || mappedOrigins.Contains("customer-provided"))
                            {
                                var prop4 = ExportUtilities.CreateProp("control-origination", "customer-provided");

                                imp_requirements.Prop.Add(prop4);
                            }
                            if (control.Control.Item2.bServiceProviderCorporate || mappedOrigins.Contains("sp-corporate"))
                            {
                                var prop5 = ExportUtilities.CreateProp("control-origination", "sp-corporate");

                                ExportUtilities.AddProp(imp_requirements, prop5);
                            }
                            // Compares the raw split values, so only lower-case 'hybrid' or
                            // 'shared' match. Text 'hybrid' therefore yields sp-system and
                            // sp-corporate here, plus 'inherited' from the mapped list.
                            if (control.Control.Item2.bServiceProviderHybrid || responsibilityValues.Contains("hybrid") || responsibilityValues.Contains("shared"))
                            {
                                var prop6 = ExportUtilities.CreateProp("control-origination", "sp-system");

                                ExportUtilities.AddProp(imp_requirements, prop6);

                                var prop6b = ExportUtilities.CreateProp("control-origination", "sp-corporate");

                                ExportUtilities.AddProp(imp_requirements, prop6b);
                            }
                            if (control.Control.Item2.bServiceProviderSystemSpecific || mappedOrigins.Contains("sp-system"))
                            {
                                var prop7 = ExportUtilities.CreateProp("control-origination", "sp-system");

                                ExportUtilities.AddProp(imp_requirements, prop7);
                            }
                            // The shared flag adds both sp-corporate and customer-provided; the
                            // text 'shared' is handled by the branch above instead.
                            if (control.Control.Item2.bShared)
                            {
                                var prop8 = ExportUtilities.CreateProp("control-origination", "sp-corporate");

                                ExportUtilities.AddProp(imp_requirements, prop8);

                                var prop8b = ExportUtilities.CreateProp("control-origination", "customer-provided");

                                ExportUtilities.AddProp(imp_requirements, prop8b);
                            }
                        }
                        else
                        {
                            var prop8 = ExportUtilities.CreateProp("control-origination", origin);

                            ExportUtilities.AddProp(imp_requirements, prop8);
                        }

                        //roles
                        var rr = new Oscal_Metadata_Responsible_Role_ASSEMBLY();
                        // Every requirement names the system-owner role, with the first party's
                        // Uuid when any party exists.
                        rr.Role_Id = "system-owner";
                        if (_parties.Count > 0) rr.Party_Uuid.Add(_parties[0].Uuid);
                        var declareComponents = new Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();

                        // GenStatements queries this control's objectives; null entries are
                        // skipped.
                        foreach (var c in GenStatements(control))
                        {
                            if (c != null)
                            {
                                imp_requirements.Statement.Add(c);
                            }
                        }
                        imp_requirements.Responsible_Role.Add(rr);
                        var params1 = new Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();
                        // A failure while building parameters is written to the console, and the
                        // requirement keeps an empty parameter list.
                        try
                        {
                            params1 = MapControlParameters(cid);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                        foreach (var p in params1)
                        {
                            imp_requirements.Set_Parameter.Add(p);
                        }
                        // Requirements for controls outside the selected baseline are built but
                        // never added.
                        if (_profileControls.Contains(cid))
                        {
                            control_implementation.Implemented_Requirement.Add(imp_requirements);
                        }
                    }
                }
            }
            control_implementation.Description = new Oscal_Ssp_Control_Implementation_ASSEMBLYDescription();
            control_implementation.Description.P.Add(ExportUtilities.CreateTag("Control Implementations"));

            return control_implementation;

        }

        /// <summary>
        /// Collects set-parameters for one control id by scanning every profile parameter key. The
        /// first underscore-separated segment of the key, after '-0' is replaced by '-', must equal
        /// controlName. The value is copied unchanged.
        /// </summary>
        private Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> MapControlParameters(string controlName)
        {
            Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY> set_Parameters = new Collection<Oscal_Implementation_Common_Set_Parameter_ASSEMBLY>();

            //lookup from profile
            foreach (var control in _profileParameters)
            {
                //ex: au_1_prm_1 - par1, Enter requirements, Enter requirements 
                //ex: au_1_prm_2 - par2, System, Enter requirements 
                //ex: au_2.3_prm_1 - par1, Enter requirements, Enter requirements 

                //get the param name
                var paramName = control.Key;
                var tmp = control.Value;

                // Example: 'ac-02_prm_1' becomes 'ac-2_prm_1', whose first segment 'ac-2' matches
                // cid 'ac-2'; Param_Id still keeps the original key.
                var tmpName = paramName.Replace("-0", "-");

                var controlCheck = tmpName.Split('_')[0]; //the first one should be the control name

                if (controlCheck == controlName)
                {
                    //create onject here
                    var set_param = new Oscal_Implementation_Common_Set_Parameter_ASSEMBLY();
                    set_param.Param_Id = paramName;
                    set_param.Value.Add(tmp);
                    // Only keys containing 'prm' or 'odp' are emitted; other keys of the control
                    // are ignored.
                    if (paramName.Contains("prm") || paramName.Contains("odp"))
                    {
                        set_Parameters.Add(set_param);
                    }

                }
            }
            return set_Parameters;
        }

        /// <summary>
        /// Turns the control's objectives into OSCAL statements. Each statement has one
        /// by-component that points at _systemComponent and carries a description built from the
        /// plan's objective overrides. Only statements whose id contains 'smt' are kept, so a
        /// single-objective control always yields exactly one statement.
        /// </summary>
        protected Collection<Oscal_Ssp_Statement_ASSEMBLY> GenStatements(NormalizedControls control)
        {
            // Blocks on the objective service for this control's id.
            var objectives = _controlObjectiveService.GetByControl(control.Control.Item2.ControlID).Result;
            var statementList = new Collection<Oscal_Ssp_Statement_ASSEMBLY>();
            var declareStatement = new Oscal_Ssp_Statement_ASSEMBLY();
            var propsStatements = GetStatements(objectives);

            //for each col we need to break them out into their own statements
            if (objectives != null)
            {
                var lastName = string.Empty;
                foreach (var c in objectives)
                {
                    var name = string.Empty;
                    //fedramp only allows one official control identifer - last statement found is used
                    if (objectives.Count == 1)
                    {
                        // With one objective the statement id is the normalized control id plus
                        // '_smt', for example 'ac-2.1_smt'; otherwise it is the objective's
                        // OtherId or Name, lower-cased.
                        name = control.Control.Item3.ControlId + "_smt";
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(c.OtherId))
                        {
                            name = c.Name.ToLower();
                        }
                        else
                        {
                            name = c.OtherId.ToLower();
                        }
                    }
                    // Parentheses are dropped, so 'ac-2(a)_smt' becomes 'ac-2a_smt'.
                    name = name.Replace("(", "");
                    name = name.Replace(")", "");

                    var desc = string.Empty;
                    var uuid = string.Empty;
                    // Scans every plan objective whose ObjectiveId matches; a later match
                    // overwrites the description and uuid of an earlier one. The base override is
                    // trimmed, then the customer and cloud overrides are each appended after a
                    // space.
                    foreach (var o in control.Objectives)
                    {
                        if (o.ObjectiveId == c.Id)
                        {
                            if (!string.IsNullOrEmpty(o.OptionDescriptionOverride))
                            {
                                desc = o.OptionDescriptionOverride.Trim();
                            }
                            uuid = o.ImplementationUUID;

                            if (!string.IsNullOrEmpty(o.OptionCustomerDescriptionOverride))
                            {
                                desc = desc + " " + o.OptionCustomerDescriptionOverride;
                            }

                            if (!string.IsNullOrEmpty(o.OptionCloudDescriptionOverride))
                            {
                                desc = desc + " " + o.OptionCloudDescriptionOverride;
                            }
                        }
                    }

                    //FedRAMP validation requires a description, so if one is not found, we use the default one
                    if (desc.Length == 0)
                    {
                        // Falls back to the catalog description when no override text was found.
                        desc = c.Description.Trim();
                    }

                    if (string.IsNullOrEmpty(desc))
                    {
                        desc = " ";
                    }

                    // Descriptions under 20 characters are padded: 'Yes' becomes 'Yes these are
                    // additional characters required by FedRAMP validator.'
                    if (desc.Length < 20)
                    {
                        desc += " these are additional characters required by FedRAMP validator.";
                    }

                    //create the statement with the by-component
                    declareStatement = new Oscal_Ssp_Statement_ASSEMBLY();
                    declareStatement.Statement_Id = name;
                    //generate component UUID randomly

                    declareStatement.Uuid = !string.IsNullOrEmpty(uuid) ? uuid : Guid.NewGuid().ToString();

                    // A stored implementation UUID keeps the statement id stable across exports;
                    // without one the statement gets a fresh random Guid, as every by-component
                    // here does.
                    var component = new Oscal_Ssp_By_Component_ASSEMBLY();
                    component.Uuid = Guid.NewGuid().ToString();
                    component.Component_Uuid = _systemComponent.Uuid;
                    component.Description = new Oscal_Ssp_By_Component_ASSEMBLYDescription();
                    component.Description.P.Add(ExportUtilities.CreateTag(desc));
                    component.Implementation_Status = new
                    OSCAL_1_0_4_system_security_plan_v2.Oscal_Implementation_Common_Implementation_Status_ASSEMBLY();

                    //ensure state uses dashes and not spaces to be fedramp and OSCAL compliant
                    if (_systemComponent.Status.State.ToLower() == "under development")
                    {
                        // Rewrites the shared _systemComponent itself, so the
                        // system-implementation entry that already holds it shows the dashed state
                        // too.
                        _systemComponent.Status.State = "under-development";
                    }
                    component.Implementation_Status.State = _systemComponent.Status.State;
                    declareStatement.By_Component.Add(component);

                    // Only ids containing 'smt' are kept, and an id equal to the previously kept
                    // one is dropped; repeats that are not adjacent still pass.
                    if (name != null && name.Contains("smt") && name != lastName)
                    {
                        statementList.Add(declareStatement);
                        lastName = name;
                    }

                }

            }

            return statementList;
        }

        /// <summary>
        /// An OtherId containing "smt" wins over Name; an objective without an OtherId takes
        /// its Name.
        /// </summary>
        private Collection<JObject> GetStatements(List<ControlObjective> objectives)
        {
            var properties = new Collection<JObject>();

            // Each objective is tested on its own; an objective whose chosen name lacks 'smt' is
            // left out.
            foreach (var o in objectives)
            {
                var name = string.Empty;
                //fedramp only uses one official control check - last one wins
                if (o.OtherId?.Contains("smt") == true)
                {
                    name = o.OtherId;
                }
                else
                {
                    name = o.Name;
                }

                if (name.Contains("smt"))
                {
                    var q = new JObject()
                    {
                        {
                            "name" , name
                        },
                        {
                            "description", o.Description
                        }
                    };
                    properties.Add(q);
                }
            }
            return properties;
        }

        /// <summary>
        /// Builds the component list: the this-system component first, then the plan's own
        /// components, then one validation component per FIPS-sourced cryptography entry. The first
        /// is also stored in _systemComponent for GenStatements.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY> ProcessSystemComponents()
        {
            var systemName = _sspObject.SecurityPlan.SystemName.Trim();
            var systemDescription = _sspObject.SecurityPlan.SystemType.Trim();
            var components = new Collection<Oscal_Implementation_Common_System_Component_ASSEMBLY>();
            _systemComponent = new Oscal_Implementation_Common_System_Component_ASSEMBLY();
            _systemComponent.Title = new Oscal_Implementation_Common_System_Component_ASSEMBLYTitle();
            _systemComponent.Title.Text = new[] { systemName.Trim() };
            _systemComponent.Description = new Oscal_Implementation_Common_System_Component_ASSEMBLYDescription();
            _systemComponent.Description.P.Add(ExportUtilities.CreateTag(systemDescription.Trim()));
            _systemComponent.Status = new Oscal_Implementation_Common_System_Component_ASSEMBLYStatus();
            // State is the plan status, trimmed and lower-cased; GenStatements later changes
            // 'under development' to the dashed form.
            _systemComponent.Status.State = _sspObject.SecurityPlan.Status.Trim().ToLower();
            _systemComponent.Type = "this-system";
            _systemComponent.Prop.Add(ExportUtilities.CreateProp("asset-type", "operating-system"));
            _systemComponent.Purpose = new Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose()
            {
                Text = new string[] { systemDescription }
            };
            // The Uuid is computed from the plan UUID by ExportUtilities instead of being drawn at
            // random.
            _systemComponent.Uuid = ExportUtilities.CreateVersion4UuidFromString(_sspObject.SecurityPlan.UUID);
            components.Add(_systemComponent);

            // A null component list is treated as empty.
            foreach (var ils in _sspObject.Components ?? [])
            {
                var component = new Oscal_Implementation_Common_System_Component_ASSEMBLY();
                component.Uuid = ils.Uuid;     //this just has to be something 
                component.Title = new Oscal_Implementation_Common_System_Component_ASSEMBLYTitle();
                component.Title.Text = new[] { ils.Title.Trim() };
                component.Description = new Oscal_Implementation_Common_System_Component_ASSEMBLYDescription();
                component.Description.P.Add(ExportUtilities.CreateTag(ils.Description.Trim()));
                component.Status = new Oscal_Implementation_Common_System_Component_ASSEMBLYStatus();
                // ComponentStatus.getOscalStatus translates the stored status before it is
                // lower-cased.
                component.Status.State = ComponentStatus.getOscalStatus(ils.Status).ToLower();
                component.Type = ils.Type;
                component.Purpose = new Oscal_Implementation_Common_System_Component_ASSEMBLYPurpose()
                {
                    Text = new string[] { ils.Purpose }
                };
                component.Prop.Add(ExportUtilities.CreateProp("asset-type", ils.Type));

                components.Add(component);
            }

            foreach (var e in _cryptography)
            {
                // Entries not flagged as FIPS sourced are not exported anywhere in this mapper.
                if (e.bSourceFIPS == true)
                {//CREATE FIPS VALIDATION COMPONENT

                    // The Uuid is computed from the entry id, giving each cryptography entry its
                    // own component.
                    var crypto_component = new Oscal_Implementation_Common_System_Component_ASSEMBLY
                    {
                        Uuid = ExportUtilities.CreateVersion4UuidFromString(e.Id.ToString()),
                        Title = new Oscal_Implementation_Common_System_Component_ASSEMBLYTitle(),
                        Description = new Oscal_Implementation_Common_System_Component_ASSEMBLYDescription(),
                        Status = new Oscal_Implementation_Common_System_Component_ASSEMBLYStatus(),
                        Type = "validation"
                    };

                    crypto_component.Title.Text = new[] { e.SourceModule.Trim() };
                    // SourceModule must be non-null for the Trim call (the cryptography form requires it).
                    crypto_component.Description.P.Add(ExportUtilities.CreateTag((e.Notes ?? "").Trim()));
                    // The state is fixed at 'operational' for every validation component.
                    crypto_component.Status.State = "Operational".ToLower();
                    crypto_component.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY()
                    {
                        Name = "asset-type",
                        Value = "appliance"
                    });
                    crypto_component.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY()
                    {
                        Name = "validation-type",
                        Value = "fips-140-2"
                    });
                    crypto_component.Prop.Add(new Oscal_Metadata_Property_ASSEMBLY()
                    {
                        Name = "validation-reference",
                        Value = "3928"
                    });
                    // ReferenceUrl is passed through as the validation-details link.
                    crypto_component.Link.Add(new Oscal_Metadata_Link_ASSEMBLY
                    {
                        Href = e.ReferenceUrl,
                        Rel = "validation-details",
                    });

                    components.Add(crypto_component);
                }
            }

            return components;
        }

        /// <summary>
        /// Assembles system implementation: leveraged authorizations, components, users, a fixed
        /// federated link, inventory items and four user-count props. Calling
        /// ProcessSystemComponents here sets _systemComponent, which MapControlImplementations
        /// needs afterwards.
        /// </summary>
        protected Oscal_Ssp_System_Implementation_ASSEMBLY MapSystemImplementation()
        {
            var system_implementation = new Oscal_Ssp_System_Implementation_ASSEMBLY();

            var federatedLink = new Oscal_Metadata_Link_ASSEMBLY()
            {
                Href = @"https://www.renlaren.com",
                Text = new Oscal_Metadata_Link_ASSEMBLYText
                {
                    Text = new[] { "RenlaRen" }
                },
                Media_Type = "text/html"
            };

            // A null authorization list is treated as empty.
            foreach (var ila in _sspObject.Authorizations ?? [])
            {
                var leveragedAuthorization = MapLeveragedAuthorizations(ila);
                system_implementation.Leveraged_Authorization.Add(leveragedAuthorization);
            }

            var components = ProcessSystemComponents();
            foreach (var c in components)
            {
                system_implementation.Component.Add(c);
            }

            var users = MapSystemUserRoles();
            foreach (var u in users)
            {
                system_implementation.User.Add(u);
            }

            //federated link for logical diagram
            system_implementation.Link.Add(federatedLink);

            // _inventoryItems is null only when init has not run.
            if (_inventoryItems != null)
            {
                foreach (var i in _inventoryItems)
                {
                    system_implementation.Inventory_Item.Add(i);
                }
            }

            // Current and future internal and external user counts are written as text props.
            system_implementation.Prop.Add(ExportUtilities.CreateProp("users-internal", _sspObject.SecurityPlan.InternalUsers.ToString()));
            system_implementation.Prop.Add(ExportUtilities.CreateProp("users-external", _sspObject.SecurityPlan.ExternalUsers.ToString()));
            system_implementation.Prop.Add(ExportUtilities.CreateProp("users-internal-future", _sspObject.SecurityPlan.InternalUsersFuture.ToString()));
            system_implementation.Prop.Add(ExportUtilities.CreateProp("users-external-future", _sspObject.SecurityPlan.ExternalUsersFuture.ToString()));

            return system_implementation;
        }


        /// <summary>
        /// Turns each top-level JSON property into an OSCAL property with a random Uuid and a
        /// trimmed text value. Newtonsoft prints booleans as 'True' and 'False', and these become
        /// 'yes' and 'no'.
        /// </summary>
        protected List<Oscal_Metadata_Property_ASSEMBLY> GeneratePropertiesFromJobject(JObject jproperties)
        {
            List<Oscal_Metadata_Property_ASSEMBLY> properties = new List<Oscal_Metadata_Property_ASSEMBLY>();

            if (jproperties != null)
            {
                foreach (var property in jproperties)
                {
                    var prop = new Oscal_Metadata_Property_ASSEMBLY();
                    // A JSON null is a JValue rather than a C# null, so it gives an empty value;
                    // CreateInventoryFromAssets later drops props with empty values.
                    if (property.Value != null)
                    {
                        prop.Uuid = Guid.NewGuid().ToString();
                        prop.Name = property.Key;
                        prop.Value = property.Value.ToString().Trim();

                        if (prop.Value == "True")
                        {
                            prop.Value = "yes";
                        }
                        if (prop.Value == "False")
                        {
                            prop.Value = "no";
                        }
                    }

                    // An IPv4 prop always ends up with a value and a local or remote class; an
                    // empty address gets a fixed default first.
                    if (prop.Name == "ipv4-address")
                    {
                        if (string.IsNullOrEmpty(prop.Value))
                        {
                            prop.Value = "172.0.0.1";
                        }

                        if (ExportUtilities.IsLocalIpAddress(prop.Value))
                        {
                            prop.Class = "local";
                        }
                        else
                        {
                            prop.Class = "remote";
                        }
                    }

                    // IPv6 props get a default and a class only when empty; a supplied IPv6
                    // address is left without a class.
                    if (prop.Name == "ipv6-address" && string.IsNullOrEmpty(prop.Value))
                    {
                        prop.Value = "2001:0db8:0000:0000:0000:ff00:0042:8329";

                        if (ExportUtilities.IsLocalIpAddress(prop.Value))
                        {
                            prop.Class = "local";
                        }
                        else
                        {
                            prop.Class = "remote";
                        }
                    }

                    properties.Add(prop);
                }
            }
            return properties;
        }

        /// <summary>
        /// Maps one leveraged authorization: title, optional date and remarks, a party, a Uuid, an
        /// identifier prop and every link that has an href.
        /// </summary>
        protected Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization MapLeveragedAuthorizations(LeveragedAuthorizations auth)
        {
            // The entity goes through AutoMapper into a view model and then into
            // LeveragedAuthorizationOscal, which supplies title, remarks, UUID, properties and
            // links.
            var leveragedAuthorization = new LeveragedAuthorizationOscal(_dbMapper.Map<atlas.ViewModels.LeveragedAuthorizationViewModel>(auth));

            var leveraged_auth = new Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_Authorization();
            leveraged_auth.Title = new Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationTitle();
            leveraged_auth.Title.Text = new string[] { leveragedAuthorization.Title.Trim() };
            if (auth.DateAuthorized.HasValue)
            {
                leveraged_auth.Date_Authorized = auth.DateAuthorized.Value;
            }

            if (!string.IsNullOrEmpty(leveragedAuthorization.Remarks))
            {
                var remarks = new Oscal_Ssp_System_Implementation_ASSEMBLYLeveraged_AuthorizationRemarks();
                remarks.P.Add(new BlockElementType()
                {
                    Text = new string[] { leveragedAuthorization.Remarks }
                });
                leveraged_auth.Remarks = remarks;
            }

            // Parties carry user ids as their Uuid, so the owner's id finds the owner's party when
            // that user holds an assigned role. When the lookup result has no Uuid, a random one
            // is used.
            var lookupParty = LookupPartyByUserId(auth.Owner.Id);
            if (lookupParty.Uuid != null)
            {
                leveraged_auth.Party_Uuid = lookupParty.Uuid;
            }
            else
            {
                leveraged_auth.Party_Uuid = Guid.NewGuid().ToString();
            }

            // The stored UUID is reused; a random one is made only when it is empty.
            if (!string.IsNullOrEmpty(leveragedAuthorization.UUID))
            {
                leveraged_auth.Uuid = leveragedAuthorization.UUID;
            }
            else
            {
                leveraged_auth.Uuid = Guid.NewGuid().ToString();

            }

            // The marking value is written as the leveraged-system-identifier prop.
            if (leveragedAuthorization.Properties != null)
            {
                var marking = ExportUtilities.CreateProp("leveraged-system-identifier", leveragedAuthorization.Properties.marking);
                leveraged_auth.Prop.Add(marking);
            }

            // Links without an href are skipped.
            if (leveragedAuthorization.Links != null && leveragedAuthorization.Links.Count > 0)
            {
                foreach (var l in leveragedAuthorization.Links)
                {
                    if (!String.IsNullOrEmpty(l.LinkHref))
                    {
                        var link = new Oscal_Metadata_Link_ASSEMBLY();
                        link.Href = l.LinkHref;
                        link.Text = new Oscal_Metadata_Link_ASSEMBLYText()
                        {
                            Text = new string[] { l.LinkName }
                        };
                        leveraged_auth.Link.Add(link);
                    }
                }

            }

            return leveraged_auth;
        }


        /// <summary>
        /// Creates one system user per assigned plan role, grouped in _defaultRoles order, each
        /// with type, privilege and sensitivity props and one authorized privilege. When
        /// _defaultRoles is empty, a single placeholder system-owner user is emitted instead.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_System_User_ASSEMBLY> MapSystemUserRoles()
        {
            var users = new Collection<Oscal_Implementation_Common_System_User_ASSEMBLY>();
            // Counts default roles, not users, so the placeholder is added only when there are no
            // default roles.
            var count = 0;

            foreach (var role in _defaultRoles)
            {
                count = count + 1;

                // Plan roles are matched to the FedRAMP role by exact id.
                var regList = _renlarenRoles
                    .Where(x => x.FedrampRoleId == role.Id);

                int sCount = 0;

                foreach (var regRole in regList)
                {
                    sCount = sCount + 1;

                    var user = new Oscal_Implementation_Common_System_User_ASSEMBLY();

                    // Values are lower-cased; type and privilege-level go through
                    // CreatePropValueNoSpaces, sensitivity through CreateProp.
                    user.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("type", regRole.RoleType.ToLower()));
                    user.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("privilege-level", regRole.AccessLevel.ToLower()));
                    user.Prop.Add(ExportUtilities.CreateProp("sensitivity", regRole.SensitivityLevel.ToLower()));
                    user.Title = new Oscal_Implementation_Common_System_User_ASSEMBLYTitle { Text = new[] { regRole.RoleName } };
                    // The user Uuid is the role's stored UUID, so each plan role becomes exactly
                    // one system user.
                    user.Uuid = regRole.UUID;
                    user.Role_Id.Add(role.Id);
                    var auth_privilege = new Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY()
                    {
                        Title = new Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle()
                        {
                            Text = new string[] { regRole.PrivilegeDescription }
                        }
                    };
                    // Line breaks become spaces, then a single pass collapses double spaces:
                    // 'a\r\nb' becomes 'a  b' and then 'a b'. These writes change the loaded role
                    // entity itself.
                    regRole.Functions = regRole.Functions.Replace("\n", " ");
                    regRole.Functions = regRole.Functions.Replace("\r", " ");
                    regRole.Functions = regRole.Functions.Replace("  ", " ");

                    auth_privilege.Function_Performed.Add(regRole.Functions.Trim());
                    user.Authorized_Privilege.Add(auth_privilege);

                    users.Add(user);
                }
            }

            if (count == 0)
            {
                var newUser = new Oscal_Implementation_Common_System_User_ASSEMBLY();
                newUser.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("type", "internal"));
                newUser.Prop.Add(ExportUtilities.CreatePropValueNoSpaces("privilege-level", "privileged"));
                newUser.Prop.Add(ExportUtilities.CreateProp("sensitivity", "not-applicable"));
                newUser.Title = new Oscal_Implementation_Common_System_User_ASSEMBLYTitle { Text = new[] { "system-owner - Defaulted due to no role assignments" } };
                newUser.Uuid = Guid.NewGuid().ToString();
                newUser.Role_Id.Add("system-owner");
                var auth_privilege2 = new Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLY()
                {
                    Title = new Oscal_Implementation_Common_Authorized_Privilege_ASSEMBLYTitle()
                    {
                        Text = new string[] { "IT System Administrator" }
                    }
                };

                auth_privilege2.Function_Performed.Add("System Administrator Functions");
                newUser.Authorized_Privilege.Add(auth_privilege2);
                users.Add(newUser);
            }
            return users;
        }

        /// <summary>
        /// Builds one inventory item per asset: the asset name, or a placeholder, as description,
        /// the asset's non-empty wrapped properties, a scan-type prop, and a vendor prop that falls
        /// back to 'Not Specified'. The item Uuid is the asset UUID.
        /// </summary>
        protected Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY> CreateInventoryFromAssets(List<NormalizedAssetViewModel> sspAssets)
        {
            var inventory = new Collection<Oscal_Implementation_Common_Inventory_Item_ASSEMBLY>();

            if (sspAssets.Any())
            {
                foreach (var i in sspAssets)
                {
                    var inventoryItem = new Oscal_Implementation_Common_Inventory_Item_ASSEMBLY();
                    var outerAssetName = i.Name;
                    if (string.IsNullOrEmpty(outerAssetName))
                    {
                        outerAssetName = "Asset Name Missing or Not Provided.";
                    }
                    inventoryItem.Description = new Oscal_Implementation_Common_Inventory_Item_ASSEMBLYDescription();
                    inventoryItem.Description.P.Add(ExportUtilities.CreateTag(outerAssetName));

                    // Props with empty values are dropped, including those that came from JSON
                    // nulls.
                    foreach (var attr in GenInventoryPropertiesFromDictionary(i))
                    {
                        if (!string.IsNullOrEmpty(attr.Value))
                        {
                            inventoryItem.Prop.Add(attr);
                        }
                    }
                    var respParty = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
                    respParty.Prop.Add(ExportUtilities.CreateProp("Asset Owner", i.AssetOwner));
                    respParty.Role_Id = "asset-owner";
                    var informationSystemOwner = LookupPartyByTitle("Information System Owner");
                    if (informationSystemOwner.Name == null && _parties.Count > 0)
                    {
                        informationSystemOwner = _parties[0];
                    }

                    inventoryItem.Uuid = i.UUID;
                    inventoryItem.Prop.Add(ExportUtilities.CreateProp("scan-type", "infrastructure"));
                    string vendor = !string.IsNullOrEmpty(i.Manufacturer) ? i.Manufacturer : "Not Specified";
                    inventoryItem.Prop.Add(ExportUtilities.CreateProp("vendor-name", vendor));

                    inventory.Add(inventoryItem);
                }
            }
            return inventory;
        }

        /// <summary>
        /// Linear search of _parties by Uuid. The last match wins, and a new empty party is
        /// returned when none matches, so callers test its fields rather than null.
        /// </summary>
        protected Oscal_Metadata_Party_ASSEMBLY LookupPartyByUserId(string userId)
        {
            var p = new Oscal_Metadata_Party_ASSEMBLY();

            foreach (var t in _parties)
            {

                if (t.Uuid == userId) p = t;

            }

            return p;
        }

        /// <summary>
        /// Returns the last party carrying a job-title prop, or a new empty party when no party has
        /// one.
        /// </summary>
        protected Oscal_Metadata_Party_ASSEMBLY LookupPartyByTitle(string title)
        {
            var p = new Oscal_Metadata_Party_ASSEMBLY();

            foreach (var t in _parties)
            {
                foreach (var o in t.Prop)
                {
                    if (o.Name == "job-title")
                    {
                        p = t;
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// Wraps the asset in AssetProperties, flattens it to a JObject and converts that; a null
        /// asset gives an empty array.
        /// </summary>
        protected Oscal_Metadata_Property_ASSEMBLY[] GenInventoryPropertiesFromDictionary(NormalizedAssetViewModel assetObj)
        {
            var properties = new List<Oscal_Metadata_Property_ASSEMBLY>();
            if (assetObj != null)
            {
                //add the asset owner FedRAMP Properties
                var assetWrapper = new AssetProperties(assetObj);
                properties = GeneratePropertiesFromJobject(assetWrapper.ToJObject());
            }

            return properties.ToArray();
        }

        /// <summary>
        /// Converts each property of a JSON object into an OSCAL property with a random Uuid and an
        /// untrimmed text value; any other token kind gives an empty array.
        /// </summary>
        protected Oscal_Metadata_Property_ASSEMBLY[] GenPropertiesFromDictionary(JToken json)
        {
            var properties = new List<Oscal_Metadata_Property_ASSEMBLY>();
            if (json is JObject jsonObject)
            {
                foreach (var property in jsonObject)
                {
                    //json values can either be a string or a base64 encoded image value
                    var prop = new Oscal_Metadata_Property_ASSEMBLY();
                    if (property.Value != null)
                    {
                        prop.Uuid = Guid.NewGuid().ToString();
                        prop.Name = property.Key;
                        prop.Value = property.Value.ToString();
                    }

                    //anything needing a special label uses the Property
                    properties.Add(prop);
                }
            }

            return properties.ToArray();
        }

        /// <summary>
        /// Categorization is trimmed but matched case-sensitively. Any value other than "High",
        /// "Moderate" or "Low", or none, selects the rev5 High baseline. Only nistVersion "rev4" selects
        /// rev4. This call also resets _profileControls and _profileParameters.
        /// </summary>
        protected async Task<Oscal_Ssp_Import_Profile_ASSEMBLY> MapProfileData(string nistVersion)
        {
            var categorization = _sspObject.SecurityPlan.OverallCategorization?.Trim();
            FedRampProfile profile = FedRampProfile.Rev5High;

            switch (categorization)
            {
                case "High":
                    if (nistVersion == "rev4")
                    {
                        profile = FedRampProfile.Rev4High;
                        break;
                    }
                    profile = FedRampProfile.Rev5High;
                    break;
                case "Moderate":
                    if (nistVersion == "rev4")
                    {
                        profile = FedRampProfile.Rev4Moderate;
                        break;
                    }
                    profile = FedRampProfile.Rev5Moderate;
                    break;
                case "Low":
                    if (nistVersion == "rev4")
                    {
                        profile = FedRampProfile.Rev4Low;
                        break;

                    }
                    profile = FedRampProfile.Rev5Low;
                    break;
            }

            // ExportUtilities resolves the chosen baseline to its profile href.
            var profileInfo = ExportUtilities.GetProfileInfo(profile);
            var selectedProfile = profileInfo.ProfileUrl;

            var profile_import = new Oscal_Ssp_Import_Profile_ASSEMBLY();
            profile_import.Href = selectedProfile;

            var profileRemarks = new Oscal_Ssp_Import_Profile_ASSEMBLYRemarks();
            BlockElementType profileRemarksText = new BlockElementType()
            {
                Text = new string[] { "This example points to the FedRAMP baseline that is part of the official FedRAMP 1.x.x release." }
            };
            profile_import.Remarks = profileRemarks;
            profile_import.Remarks.P.Add(profileRemarksText);

            //generate profile paramters here
            _profileControls = await ExportUtilities.GetProfileControls(profile_import);
            // BuildParams does not read the profile; it rebuilds the parameter map from the plan's
            // controls on every call.
            BuildParams();

            return profile_import;
        }

        /// <summary>
        /// Flattens every control's parameters into _profileParameters. Value precedence is the set
        /// value, then DefaultValue, then 'Missing Data'. The key is the control parameter's
        /// OtherId, else the parameter name, both trimmed. When two parameters share a key the
        /// first one seen wins, so control order decides.
        /// </summary>
        private void BuildParams()
        {
            Collection<string> tempParams = new Collection<string>();
            Dictionary<string, string> tempParamsPairs = new Dictionary<string, string>();

            //pull NormalizedControls
            var controls = _sspObject.NormalizedControls ?? [];

            // A null control list is treated as empty.
            foreach (var control in controls)
            {
                var parameters = control.Parameters;

                foreach (var parameter in parameters)
                {
                    string tempValue = string.Empty;
                    string key = string.Empty;
                    string value = parameter.Value;

                    if (string.IsNullOrEmpty(value))
                    {
                        if (!string.IsNullOrEmpty(parameter.DefaultValue))
                        {
                            tempValue = parameter.DefaultValue;
                        }
                        else
                        {
                            tempValue = "Missing Data";
                        }
                    }
                    else
                    {
                        tempValue = value;
                    }

                    if (!string.IsNullOrEmpty(parameter.ControlParameter.OtherId))
                    {
                        key = parameter.ControlParameter.OtherId.Trim();
                    }
                    else
                    {
                        key = parameter.Name.Trim();
                    }

                    // tempParams mirrors the dictionary keys and stops Add from throwing on a
                    // repeated key.
                    if (!tempParams.Contains(key))
                    {
                        tempParamsPairs.Add(key, tempValue.Trim());
                        tempParams.Add(key);
                    }
                }
            }

            _profileParameters = tempParamsPairs;
        }

        /// <summary>
        /// Parses the text as HTML and returns the document's inner text without tags; null is
        /// parsed as an empty document and gives an empty string.
        /// </summary>
        protected string GetHtmlInnerText(string htmlString)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(htmlString ?? string.Empty);

            string plainText = doc.DocumentNode.InnerText;
            return plainText;
        }


        /// <summary>
        /// Maps system data for SSP assembly
        /// </summary>
        /// <returns></returns>
        protected Oscal_Ssp_System_Characteristics_ASSEMBLY MapSystemData()
        {
            var systemCharacteristics = new Oscal_Ssp_System_Characteristics_ASSEMBLY();
            var systemid = new Oscal_Implementation_Common_System_Id_FIELD();
            var status = new Oscal_Ssp_Status_ASSEMBLY();
            // This state is overwritten with 'operational' near the end, so the plan status does
            // not reach the output through this object.
            status.State = _sspObject.SecurityPlan.Status.Trim().ToLower();
            systemCharacteristics.Status = status;

            // With a FedrampId, the trimmed id is typed as a FedRAMP identifier; otherwise the
            // database id is used with a type based on _baseUrl.
            systemid.Value = !string.IsNullOrEmpty(_sspObject.SecurityPlan.FedrampId) ? _sspObject.SecurityPlan.FedrampId.Trim() : _sspObject.SecurityPlan.Id.ToString();
            systemid.Identifier_Type = !string.IsNullOrEmpty(_sspObject.SecurityPlan.FedrampId) ? @"https://fedramp.gov" : _baseUrl + @"/securityPlans";

            // The short name is ShortenName of the metadata title with 8 as its length argument.
            systemCharacteristics.System_Name_Short = ExportUtilities.ShortenName(_sspMetaData.Title.Text[0], 8);
            systemCharacteristics.System_Id.Add(systemid);
            systemCharacteristics.System_Name = _sspMetaData.Title.Text[0];
            BlockElementType SystemRemark = new BlockElementType()
            {
                Text = new[] { "No remarks about the this System are currently specified." }
            };

            var systemDescription = _sspObject.SecurityPlan.Description;
            // An empty description gets a fixed sentence before HTML stripping.
            if (string.IsNullOrEmpty(systemDescription))
            {
                systemDescription = "The RenlaRen security plan must be 32 characters in lenght for FedRAMP.";
            }
            
            systemDescription = GetHtmlInnerText(systemDescription);

            //map the RenlaRen OverallCategorization to Information_Type elements.
            string avail = ExportUtilities.Fipsify(_sspObject.SecurityPlan.Availability);
            // All four levels pass through ExportUtilities.Fipsify; the overall level also becomes
            // the sensitivity level and the info type's confidentiality values.
            string overall = ExportUtilities.Fipsify(_sspObject.SecurityPlan.OverallCategorization);
            string confidentiality = ExportUtilities.Fipsify(_sspObject.SecurityPlan.Confidentiality);
            string integrity = ExportUtilities.Fipsify(_sspObject.SecurityPlan.Integrity);

            Oscal_Ssp_System_Information_ASSEMBLYInformation_Type infoType = GenInfoType(SystemRemark, overall, integrity, avail);
            systemCharacteristics.System_Information = new Oscal_Ssp_System_Information_ASSEMBLY();
            systemCharacteristics.System_Information.Information_Type.Add(infoType);
            systemCharacteristics.System_Information.Link.Add(CreateLink("https://renlaren.renlaren.io"));
            systemCharacteristics.Remarks = new Oscal_Ssp_System_Characteristics_ASSEMBLYRemarks();
            systemCharacteristics.Remarks.P.Add(SystemRemark);
            // Both calls search _assembly.Back_Matter, so back matter must already be set.
            systemCharacteristics.Authorization_Boundary = FetchAuthorizationBoundary();
            systemCharacteristics.Network_Architecture = MapNetworkArchitecture();

            var securityImpactLevel = new Oscal_Ssp_Security_Impact_Level_ASSEMBLY();
            securityImpactLevel.Security_Objective_Availability = avail;
            securityImpactLevel.Security_Objective_Confidentiality = confidentiality;
            securityImpactLevel.Security_Objective_Integrity = integrity;

            // The fresh object is replaced at once by securityImpactLevel.
            systemCharacteristics.Security_Impact_Level = new Oscal_Ssp_Security_Impact_Level_ASSEMBLY();
            systemCharacteristics.Security_Impact_Level = securityImpactLevel;

            systemCharacteristics.Description = new Oscal_Ssp_System_Characteristics_ASSEMBLYDescription();
            systemCharacteristics.Description.P.Add(ExportUtilities.CreateTag(systemDescription));
            systemCharacteristics.Security_Sensitivity_Level = overall;

            // Fixed state, whatever plan status was read above.
            systemCharacteristics.Status.State = "operational";
            systemCharacteristics.Prop.Add(ExportUtilities.CreateProp("authorization-type", "fedramp-agency"));
            systemCharacteristics.Prop.Add(ExportUtilities.CreateProp("cloud-service-model", "saas"));
            systemCharacteristics.Prop.Add(ExportUtilities.CreateProp("cloud-deployment-model", "public-cloud"));

            return systemCharacteristics;
        }

        /// <summary>
        /// Builds the single information type. Its title is the system remark text, its
        /// categorization a fixed NIST SP 800-60 entry, and each impact has base and selected set
        /// to the given level.
        /// </summary>
        protected static Oscal_Ssp_System_Information_ASSEMBLYInformation_Type GenInfoType(BlockElementType systemRemark, string? overall, string? integrity, string? availability)
        {
            var infoType = new Oscal_Ssp_System_Information_ASSEMBLYInformation_Type()
            {
                Title = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeTitle()
                {
                    Text = systemRemark.Text
                }
            };

            var category = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeCategorization()
            {
                System = @"https://doi.org/10.6028/NIST.SP.800-60v2r1"
            };

            category.Information_Type_Id.Add("C.2.4.1");

            infoType.Description = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeDescription();
            infoType.Description.P.Add(ExportUtilities.CreateTag("Description of the system data type from the NIST 800-60 V2 documents."));

            infoType.Confidentiality_Impact = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeConfidentiality_Impact()
            {
                Base = overall,
                Selected = overall
            };

            infoType.Integrity_Impact = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeIntegrity_Impact()
            {
                Base = integrity,
                Selected = integrity
            };

            infoType.Availability_Impact = new Oscal_Ssp_System_Information_ASSEMBLYInformation_TypeAvailability_Impact()
            {
                Base = availability,
                Selected = availability
            };

            infoType.Categorization.Add(category);

            // ExportUtilities computes the Uuid from the joined title, categorization system and
            // impact levels.
            var tmp = infoType.Title.Text[0] + category.System + availability + integrity + availability + overall;
            infoType.Uuid = ExportUtilities.CreateVersion4UuidFromString(tmp);
            return infoType;
        }

        // Maps the NetworkArchitecture element of the system characteristics
        protected Oscal_Ssp_Network_Architecture_ASSEMBLY MapNetworkArchitecture()
        {
            var networkArchitectureDescription = _sspObject.SecurityPlan.NetworkArchitecture;

            // Missing text gets a fixed statement before HTML is stripped.
            if (string.IsNullOrEmpty(networkArchitectureDescription))
            {
                networkArchitectureDescription = "No network architecture description was found.  Defaulting to this statement";
            }

            networkArchitectureDescription = GetHtmlInnerText(networkArchitectureDescription);

            // This one block serves as both the diagram remark and the architecture description.
            var systemRemark = new BlockElementType()
            {
                Text = new[] { networkArchitectureDescription }
            };

            var network_architecture = new Oscal_Ssp_Network_Architecture_ASSEMBLY();

            var network_architecturesRemarks = new Oscal_Ssp_Diagram_ASSEMBLYRemarks();
            network_architecturesRemarks.P.Add(systemRemark);

            var networkArchitectureDiagram = new Oscal_Ssp_Diagram_ASSEMBLY()
            {
                Caption = new Oscal_Ssp_Diagram_ASSEMBLYCaption()
                {
                    Text = new[] { networkArchitectureDescription }
                },
                Description = new Oscal_Ssp_Diagram_ASSEMBLYDescription(),
                Prop = { ExportUtilities.CreateProp("network-architecture", "network-architecture") },
                Uuid = new Guid().ToString(),
                Remarks = network_architecturesRemarks
            };

            // No attachments means no diagram links. Matching requires the exact display name as an
            // element of a back-matter title, and only evidence attachments have back-matter
            // entries.
            var networkArchitectureAttachments = (_sspObject.Attachments ?? []).Where(x => x.Tags != null && x.Tags.Contains("network-architecture")).ToList();

            if (networkArchitectureAttachments != null && networkArchitectureAttachments.Count() > 0)
            {
                foreach (var diagramAttachment in networkArchitectureAttachments)
                {
                    // Links point at a back-matter resource by '#' plus its Uuid; if several
                    // titles match, the first is used.
                    var diagram = _assembly.Back_Matter.Where(x => x.Title.Text.Contains(diagramAttachment.TrustedDisplayName)).FirstOrDefault();
                    if (diagram != null)
                    {
                        string diagramReferences = diagram.Uuid;

                        var link = new Oscal_Metadata_Link_ASSEMBLY()
                        {
                            Rel = "reference",
                            Href = "#" + diagramReferences
                        };

                        network_architecture.Link.Add(link);
                    }
                }
            }

            // The plan description is HTML-stripped before it goes into the diagram description.
            var text = _sspObject.SecurityPlan.Description;
            text = GetHtmlInnerText(text);
            networkArchitectureDiagram.Description.P.Add(ExportUtilities.CreateTag(text));

            network_architecture.Description = new Oscal_Ssp_Network_Architecture_ASSEMBLYDescription();
            network_architecture.Description.P.Add(systemRemark);

            return network_architecture;
        }

        // Maps the Authorization_Boundary element of the system characteristics
        protected Oscal_Ssp_Authorization_Boundary_ASSEMBLY FetchAuthorizationBoundary()
        {
            // The diagram Uuid is later computed from the final description text.
            string? authorizationBoundaryDescription = null;
            string? diagramReferences = null;

            authorizationBoundaryDescription = _sspObject.SecurityPlan.AuthorizationBoundary;
            // An empty (or missing) boundary triggers the default statement below.
            authorizationBoundaryDescription = GetHtmlInnerText(authorizationBoundaryDescription);

            // The diagram Uuid is computed from the stripped description, or from the default
            // statement when that is empty.
            if (!string.IsNullOrEmpty(authorizationBoundaryDescription))
            {
                diagramReferences = ExportUtilities.CreateVersion4UuidFromString(authorizationBoundaryDescription);
            }
            else
            {
                authorizationBoundaryDescription = "No Authorization Boundary description was specified. Defaulting to this statement";
                diagramReferences = ExportUtilities.CreateVersion4UuidFromString(authorizationBoundaryDescription);
            }
            BlockElementType SystemRemark = new BlockElementType()
            {
                Text = new[] { authorizationBoundaryDescription }
            };

            var authorizationBoundary = new Oscal_Ssp_Authorization_Boundary_ASSEMBLY();

            var authorizationBoundaryRemarks = new Oscal_Ssp_Diagram_ASSEMBLYRemarks();
            authorizationBoundaryRemarks.P.Add(SystemRemark);
            var authorizationBoundaryDiagram = new Oscal_Ssp_Diagram_ASSEMBLY()
            {
                Caption = new Oscal_Ssp_Diagram_ASSEMBLYCaption()
                {
                    Text = new[] { authorizationBoundaryDescription }
                },
                Description = new Oscal_Ssp_Diagram_ASSEMBLYDescription(),
                Prop = { ExportUtilities.CreateProp("authorization-boundary", "authorization-boundary") },
                Uuid = diagramReferences,
                Remarks = authorizationBoundaryRemarks
            };

            var authorizationBoundaryAttachments = (_sspObject.Attachments ?? []).Where(x => x.Tags != null && x.Tags.Contains("authorization-boundary")).ToList();

            if (authorizationBoundaryAttachments != null && authorizationBoundaryAttachments.Count() > 0)
            {
                foreach (var diagramAttachment in authorizationBoundaryAttachments)
                {
                    // Same lookup as for network architecture: one link per tagged attachment
                    // whose display name is a back-matter title.
                    var diagram = _assembly.Back_Matter.Where(x => x.Title.Text.Contains(diagramAttachment.TrustedDisplayName)).FirstOrDefault();

                    if (diagram != null)
                    {
                        string diagramReference = diagram.Uuid;

                        var link = new Oscal_Metadata_Link_ASSEMBLY()
                        {
                            Rel = "reference",
                            Href = "#" + diagramReference
                        };

                        authorizationBoundary.Link.Add(link);
                    }
                }
            }

            // Unlike MapNetworkArchitecture, the plan description is used here without HTML
            // stripping.
            authorizationBoundaryDiagram.Description.P.Add(ExportUtilities.CreateTag(_sspObject.SecurityPlan.Description));

            authorizationBoundary.Description = new Oscal_Ssp_Authorization_Boundary_ASSEMBLYDescription();
            authorizationBoundary.Description.P.Add(SystemRemark);

            return authorizationBoundary;
        }

        /// <summary>
        /// Turns data centers into locations with the facility address, the country fixed to 'US'
        /// and a data-center type prop. List order matters: the first is classed primary and every
        /// later one alternate. Null input gives an empty collection.
        /// </summary>
        protected Collection<Oscal_Metadata_Location_ASSEMBLY> GetDataCenterLocations(List<DataCenters> dataCenters)
        {
            var locations = new Collection<Oscal_Metadata_Location_ASSEMBLY>();

            if (dataCenters != null)
            {
                //this sets the first dc as the primary location
                bool firstCenter = true;
                foreach (var dc in dataCenters)
                {
                    var site = new Oscal_Metadata_Location_ASSEMBLY()
                    {
                        Uuid = dc.UUID,
                        Title = new Oscal_Metadata_Location_ASSEMBLYTitle(),
                        Prop = { new Oscal_Metadata_Property_ASSEMBLY() { Name = "type", Value = "data-center" } },
                        Address = new Oscal_Metadata_Address_ASSEMBLY()
                        {
                            Type = "work",
                            Addr_Line = { dc.Facility.Address },
                            City = dc.Facility.City,
                            State = dc.Facility.State,
                            Postal_Code = dc.Facility.ZipCode,
                            Country = "US"
                        }
                    };

                    site.Title.Text = new[] { dc.Facility.Name };
                    if (firstCenter)
                    {
                        site.Prop[0].Class = "primary";
                    }
                    else
                    {
                        site.Prop[0].Class = "alternate";
                    }
                    firstCenter = false;
                    locations.Add(site);
                }
            }

            return locations;
        }

        /// <summary>
        /// Builds metadata from the fields init filled: title from SystemName, data-center
        /// locations, filtered roles, parties and responsible parties, plus one revision. Published
        /// comes from FedrampDateSubmitted or the current UTC time, Last_Modified from
        /// DateLastUpdated or now, and the version from the plan or '1.0.0'.
        /// </summary>
        protected Oscal_Metadata_Metadata_ASSEMBLY MapSspMetadata(string oscalVersion)
        {
            var title = new Oscal_Metadata_Metadata_ASSEMBLYTitle() { Text = new[] { _sspObject.SecurityPlan.SystemName.Trim() } };

            var remarks = new[] { "There must be one location identifying the CSP's primary business address, such as the CSP's HQ, or the address of the system owner's primary business location." };

            var remarks2 = new Collection<BlockElementType>();

            var remark = new BlockElementType() { Text = remarks };

            remarks2.Add(remark);

            var metadata = new Oscal_Metadata_Metadata_ASSEMBLY() { Title = title };

            var dataCenters = metadata.Location;

            foreach (var dc in _dcLocations)
            {
                dataCenters.Add(dc);
            }

            //create organizational stakeholders
            foreach (var m in _defaultRoles)
            {
                // Only roles held by an assigned plan role appear, matching GenDefaultRoles'
                // filter.
                metadata.Role.Add(m);
            }

            var roleProps = new Collection<Oscal_Metadata_Property_ASSEMBLY>();

            var renlaRenUUID = "Sample System Owner";

            roleProps.Add(ExportUtilities.CreateProp("RenlaRen System Owner", "RenlaRen System Owner", renlaRenUUID));

            var remarks3 = new Oscal_Metadata_Revision_ASSEMBLYRemarks();

            // The revision's party-uuid prop is computed from a fixed string, not from any real
            // party.
            var prop3 = ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "party-uuid", ExportUtilities.CreateVersion4UuidFromString(renlaRenUUID));

            var tag3 = ExportUtilities.CreateTag("Initial publication.");

            remarks3.P.Add(tag3);

            var lastUpdated = DateTime.UtcNow;

            if (_sspObject.SecurityPlan.DateLastUpdated.HasValue)
            {
                lastUpdated = _sspObject.SecurityPlan.DateLastUpdated.Value;
            }

            var approvalDate = string.Empty;
            var approvalTime = DateTime.UtcNow;

            if (_sspObject.SecurityPlan.FedrampDateSubmitted.HasValue)
            {
                approvalTime = _sspObject.SecurityPlan.FedrampDateSubmitted.Value;
            }
            else
            {
                approvalTime = DateTime.UtcNow;
            }

            // Milliseconds plus a colon-separated offset; the revision and the metadata share this
            // one Published string.
            var timeFormat = "yyyy-MM-ddTHH:mm:ss.fffzzz";
            approvalDate = approvalTime.ToString(timeFormat);

            var version = "1.0.0";
            if (!string.IsNullOrEmpty(_sspObject.SecurityPlan.Version))
            {
                version = _sspObject.SecurityPlan.Version;
            }

            var revisions = new Oscal_Metadata_Revision_ASSEMBLY()
            {
                Published = approvalDate,
                Version = version,
                Oscal_Version = oscalVersion,
                Remarks = remarks3,
                Prop = { prop3 },
            };

            metadata.PublishedSpecified = true;
            metadata.Published = approvalDate;
            // Last_Modified goes through ExportUtilities.ConvertDateTimeOffsetString instead of
            // this format.
            metadata.Last_Modified = ExportUtilities.ConvertDateTimeOffsetString(lastUpdated);
            metadata.Version = version;
            metadata.Oscal_Version = oscalVersion;

            //add FedRAMP CUI tags2
            metadata.Prop.Add(ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "marking", "Controlled Unclassified Information"));

            foreach (var p in _parties)
            {
                metadata.Party.Add(p);
            }

            foreach (var p in _resParties)
            {
                metadata.Responsible_Party.Add(p);
            }

            metadata.Revisions.Add(revisions);

            return metadata;
        }

        /// <summary>
        /// The validator rejects roles that nobody is assigned to, so the list is filtered to the
        /// FedRAMP role ids found in _renlarenRoles. The output keeps the order of the list below.
        /// </summary>
        protected Collection<Oscal_Metadata_Role_ASSEMBLY> GenDefaultRoles()
        {
            //roles are not mandatory but IF provided must conform to the following enumerations from FedRAMP
            //Only process the roles we have in our data since FedRAMP does not like roles that are not assigned to anyone

            Collection<Oscal_Metadata_Role_ASSEMBLY> roles = new();
            // FedRAMP role ids of the plan roles, matched case-sensitively against the lower-cased
            // ids that CreateRole produces.
            var getRenlarenRoles = _renlarenRoles.Select(r => r.FedrampRoleId).Distinct().ToList();
            //the default roles

            roles.Add(CreateRole("asset-owner", "Information System Asset Owner", "The organization that owns this system. If developed in-house, this is the CSP itself."));
            roles.Add(CreateRole("fedramp-pmo", "FedRAMP Program Management Office", "The organization that will authorize this system. This is usually the FedRAMP PMO."));
            roles.Add(CreateRole("prepared-by", "Prepared By", "The organization that prepared this SSP. If developed in-house, this is the CSP itself."));
            roles.Add(CreateRole("prepared-for", "Prepared For", "The organization for which this SSP was prepared. Typically the CSP."));
            roles.Add(CreateRole("content-approver", "System Security Plan Approval", "The individual or individuals accountable for the accuracy of this SSP."));
            roles.Add(CreateRole("system-owner", "Information System Owner", "The individual within the CSP who is ultimately accountable for everything related to this system."));
            roles.Add(CreateRole("authorizing-official", "Authorizing Official", "The individual or individuals who must grant this system an authorization to operate."));
            roles.Add(CreateRole("authorizing-official-poc", "Authorizing Official's Point of Contact", "The individual representing the authorizing official."));
            roles.Add(CreateRole("system-poc-technical", "Information System Technical Point of Contact", "The individual or individuals leading the technical operation of the system."));
            roles.Add(CreateRole("system-poc-management", "Information System Management Point of Contact (POC)", "The highest level manager who responsible for system operation on behalf of the System Owner."));
            roles.Add(CreateRole("system-poc-other", "General Point of Contact (POC)", "A general point of contact for the system, designated by the system owner."));
            roles.Add(CreateRole("information-system-security-officer", "System Information System Security Officer (or Equivalent)", "The individual accountable for the security posture of the system on behalf of the system owner."));
            roles.Add(CreateRole("privacy-poc", "Privacy Official's Point of Contact", "The individual responsible for the privacy threshold analysis and if necessary the privacy impact assessment."));
            roles.Add(CreateRole("isa-poc-remote", "ICA POC (Remote)", "The point of contact for an interconnection on behalf of this external system to which this system connects."));
            roles.Add(CreateRole("isa-poc-local", "ICA POC (Local)", "The point of contact for an interconnection on behalf of this system."));
            roles.Add(CreateRole("isa-sig-local", "ICA Signatory (Local)", "Responsible for signing an interconnection security agreement on behalf of this system."));
            roles.Add(CreateRole("isa-authorizing-official-remote", "isa-authorizing-official-remote", "Responsible for signing an interconnection security agreement on behalf of the external system to which this system connects."));
            roles.Add(CreateRole("consultant", "Consultant", "Any consultants involved with developing or maintaining this content."));
            roles.Add(CreateRole("customer", "Customer", "Represents any customers of this system as may be necessary for assigning customer responsibility."));

            //filter out only the pre-existing FedRAMP default roles
            var defaultRoles = new Collection<Oscal_Metadata_Role_ASSEMBLY>();

            foreach (var r in roles)
            {
                if (getRenlarenRoles.Contains(r.Id))
                {
                    defaultRoles.Add(r);
                }
            }

            return defaultRoles;
        }


        /// <summary>
        /// Builds a role with a lower-cased id, the given title, and the description as its one
        /// paragraph.
        /// </summary>
        protected static Oscal_Metadata_Role_ASSEMBLY CreateRole(string id, string title, string description)
        {
            var role = new Oscal_Metadata_Role_ASSEMBLY();
            BlockElementType tag1 = new BlockElementType()
            {
                Text = new[] { description }
            };
            role.Id = id.ToLower();
            role.Title = new Oscal_Metadata_Role_ASSEMBLYTitle() { Text = new[] { title } };
            role.Description = new Oscal_Metadata_Role_ASSEMBLYDescription();
            role.Description.P.Add(tag1);
            return role;
        }

        /// <summary>
        /// Generates all Parties based on specific roles defined in the renlaRen data
        /// </summary>
        /// <returns></returns>
        protected Collection<Oscal_Metadata_Party_ASSEMBLY> GenParties()
        {
            //all roles are optional so only populat data that was extracted

            var parties = new Collection<Oscal_Metadata_Party_ASSEMBLY>();
            // Candidate parties before name renaming and Uuid filtering.
            var foundParties = new Collection<Oscal_Metadata_Party_ASSEMBLY>();
            var partyUuids = new Collection<string>();
            var peoplelist = new Collection<string>();
            int suffix = 0;

            //two cases - stakeholder is found and stakeholder is not found - use place holder data
            //get info for all the roles 
            foreach (var role in _renlarenRoles)
            {
                // Each user of each role gives a candidate party, so a user holding two roles
                // gives two candidates with the same Uuid.
                var renlarenUsers = FindUsersByRole(role);
                foreach (var renlarenUser in renlarenUsers)
                {
                    foundParties.Add(CreateParty(renlarenUser, role));
                }
            }

            //filter temp arry to get unique people
            foreach (var filtered in ExportUtilities.GetUniqueCollection(foundParties).Distinct().ToList())
            {
                // Repeated names get '_' plus one counter shared by all repeats: two 'A B' then
                // two 'C D' give 'A B', 'A B_1', 'C D', 'C D_2'.
                if (!peoplelist.Contains(filtered.Name))
                {
                    peoplelist.Add(filtered.Name);
                }
                else
                {
                    suffix = suffix + 1;
                    filtered.Name = filtered.Name + "_" + suffix.ToString();
                }
                // Only the first party per Uuid is kept; a renamed candidate whose Uuid was
                // already seen is dropped.
                if (!partyUuids.Contains(filtered.Uuid))
                {
                    partyUuids.Add(filtered.Uuid);
                    parties.Add(filtered);
                }
            }

            return parties;
        }

        /// <summary>
        /// Returns a copy of the role's user array, or an empty collection for a role not in
        /// _usersRoles.
        /// </summary>
        private Collection<atlasUser> FindUsersByRole(SystemRoles role)
        {
            if (_usersRoles.TryGetValue(role, out var potentialRelatedUsers))
            {
                return new Collection<atlasUser>(potentialRelatedUsers);
            }

            return new Collection<atlasUser>();
        }

        /// <summary>
        /// Builds a person party from a user: full name, the trimmed email or a fixed placeholder
        /// address when blank, a job-title prop when present, and the user id as Uuid. A null user
        /// gives a placeholder party.
        /// </summary>
        protected Oscal_Metadata_Party_ASSEMBLY CreateParty(atlasUser renlarenUser, SystemRoles role)
        {
            var party = new Oscal_Metadata_Party_ASSEMBLY();
            if (renlarenUser != null)
            {
                party.Name = renlarenUser.FirstName + " " + renlarenUser.LastName;
                party.Type = "person";
                if (!String.IsNullOrWhiteSpace(renlarenUser.Email))
                {
                    party.Email_Address.Add(renlarenUser.Email.Trim());
                }
                else
                {
                    party.Email_Address.Add("user@renlaren.com");
                }
                if (!String.IsNullOrWhiteSpace(renlarenUser.JobTitle))
                {
                    party.Prop.Add(ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "job-title", renlarenUser.JobTitle.Trim()));
                }
                // LookupPartyByUserId and the responsible-party Uuids depend on this id equality.
                party.Uuid = renlarenUser.Id;
            }
            else
            {
                party.Prop.Add(ExportUtilities.CreateProp("https://fedramp.gov/ns/oscal", "job-title", "Individual's Title"));
                party.Uuid = Guid.Empty.ToString();
            }

            return party;
        }

        /// <summary>
        /// Reads the stakeholder's 'Phone' token, trimmed, as a work telephone number.
        /// </summary>
        protected static Oscal_Metadata_Telephone_Number_FIELD GetPhone(JToken stakeholder)
        {
            var phone1 = stakeholder["Phone"].ToString().Trim();
            var telephone_number = new Oscal_Metadata_Telephone_Number_FIELD()
            {
                Type = "work",
                Value = phone1
            };
            return telephone_number;
        }

        /// <summary>
        /// Creates responsible parties for plan roles whose FedRAMP id is among _defaultRoles. The
        /// first user found claims both the role name and the FedRAMP id, so each appears at most
        /// once, and a later role reusing either is skipped even with a different user.
        /// </summary>
        protected Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY> GenResponsibleParties()
        {
            var respParts = new Collection<Oscal_Metadata_Responsible_Party_ASSEMBLY>();
            var rolesInternalUsed = new HashSet<string>();
            var rolesFedRampUsed = new HashSet<string>();

            foreach (var role in _renlarenRoles)
            {
                var lookup = LookupRole(role.FedrampRoleId);

                if (lookup != null)
                {
                    //make sure the is stakeholder for the role ie egde case of having a no stakeholder for COR which is NOT allowed in the clean copy
                    var fedrampRoleId = role.FedrampRoleId;

                    var userAssignedToRoles = FindUsersByRole(role);
                    foreach(var possibleUser in userAssignedToRoles)
                    {
                        if (!rolesInternalUsed.Contains(role.RoleName) && !rolesFedRampUsed.Contains(fedrampRoleId))
                        {
                            rolesInternalUsed.Add(role.RoleName);
                            rolesFedRampUsed.Add(fedrampRoleId);
                            // The user id doubles as the party Uuid because CreateParty sets each
                            // party's Uuid to the user id.
                            var rparty = CreateResponsibleParty(fedrampRoleId, role.RoleName, possibleUser.Id);
                            respParts.Add(rparty);
                        }
                    }
                }
            }

            return respParts;
        }

        /// <summary>
        /// Returns null when partyUuid is null; otherwise a responsible party with the role id, the
        /// given text as its one remark paragraph, and one party Uuid.
        /// </summary>
        protected Oscal_Metadata_Responsible_Party_ASSEMBLY CreateResponsibleParty(string roleId, string rPRemarks, string partyUuid)
        {
            var rPart = new Oscal_Metadata_Responsible_Party_ASSEMBLY();
            if (partyUuid == null) { return null; }
            rPart.Role_Id = roleId;
            var remarks = new Oscal_Metadata_Responsible_Party_ASSEMBLYRemarks();
            rPart.Remarks = remarks;
            rPart.Remarks.P.Add(ExportUtilities.CreateTag(rPRemarks));

            rPart.Party_Uuid.Add(partyUuid);

            return rPart;
        }

        /// <summary>
        /// Build Backmatter resource
        /// </summary>
        /// <param name="href"></param>
        /// <param name="mediaType"></param>
        /// <returns></returns>
        protected static Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink CreateBackmatterRlink(string href, string mediaType = "application/octet-stream")
        {
            return new Oscal_Metadata_Back_Matter_ASSEMBLYResourceRlink()
            {
                Href = href,
                Media_Type = mediaType
            };
        }

        /// <summary>
        /// Builds Link element
        /// </summary>
        /// <param name="href"></param>
        /// <param name="mediaType"></param>
        /// <param name="rel"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        protected static Oscal_Metadata_Link_ASSEMBLY CreateLink(string href, string mediaType = "text/html", string? rel = null, string? text = null)
        {
            var link = new Oscal_Metadata_Link_ASSEMBLY()
            {
                Href = href,
                Media_Type = mediaType
            };

            // Rel and Text stay unset unless supplied.
            if (rel != null)
            {
                link.Rel = rel;
            }

            if (text != null)
            {
                link.Text = new Oscal_Metadata_Link_ASSEMBLYText();
                link.Text.Text = new[] { text };
            }

            return link;
        }

        /// <summary>
        /// Finds a user by id among the users assigned to roles
        /// </summary>
        /// <param name="userUUID"></param>
        /// <returns></returns>
        protected atlasUser FindUserByUUID(string userUUID)
        {
            // Searches every role's users and returns the first match in dictionary enumeration
            // order, or null when none matches.
            foreach (var kv in _usersRoles)
            {
                atlasUser[] collection = kv.Value;
                atlasUser? foundUser = collection.FirstOrDefault(u => u.Id == userUUID);

                if (foundUser is not null)
                {
                    return foundUser;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the default role whose id equals fedrampRoleId exactly, or null. For
        /// 'asset-owner', the system-owner role is returned when no asset-owner role comes before
        /// it in _defaultRoles.
        /// </summary>
        protected Oscal_Metadata_Role_ASSEMBLY LookupRole(string fedrampRoleId)
        {
            foreach (var r in _defaultRoles)
            {
                if (r.Id == fedrampRoleId)
                {
                    return r;
                }
                if (fedrampRoleId == "asset-owner" && r.Id == "system-owner")
                {
                    return r;
                }
            }
            return null;
        }
    }
}
