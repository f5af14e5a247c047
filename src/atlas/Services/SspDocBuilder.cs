/*
 * Fills a Syncfusion DocIO WordDocument from security-plan data held in instance fields. Each
 * BuildForm overload stores the document and its inputs in fields, awaits StageMegaApiData, and
 * only then calls ReplaceDocTags; the component-control overload also runs
 * StageComponentControlData between those two steps. Inputs persist on the instance between calls,
 * so an overload that does not take an input leaves that field as an earlier call set it.
 * SetupTeamData turns the Teams collection into display rows by reflecting over each team's
 * boolean "b" properties and matching them against a role mapping table.
 */
using Atlas.ResponseModels;
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using AtlasQLNS;
using atlas.Models;
using atlas.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using System.Threading.Tasks;
using Atlas.RepositoryContracts;
using Syncfusion.DocIO.DLS;
using System.Runtime.InteropServices;
using atlas.ViewModels;
using Syncfusion.DocIO;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Identity;
using Atlas.Utilities;
using LinqKit;
using System.Dynamic;
using Atlas.Application.Models;

namespace atlas.Services
{
    /// <summary>
    /// Document Builder class
    /// </summary>
    public partial class SspDocBuilder : ISspDocBuilder
    {
        #region Internal Constructs

        /// <summary>
        /// Typed dynamic, but SetupTeamData always assigns it a
        /// List&lt;TeamMemberRoleAndFunctions&gt;, one row per team, and an empty list when Teams
        /// is null.
        /// </summary>
        private dynamic TeamData { get; set; }
        /// <summary>
        /// Replaced with a new instance on every SetupTeamData call, then given one Members entry
        /// per team from GetTeamUser, so members from an earlier call do not carry over.
        /// </summary>
        private TeamMemberRoles TeamMemberData { get; set; }
        private List<ExpandoObject> LstInterconnects { get; set; }
        private dynamic Interconnects { get; set; }
        private dynamic PortsProtocols { get; set; }
        private dynamic Deviations { get; set; }
        private dynamic AllPortsProtocols { get; set; }
        private dynamic StandardsGuidance { get; set; }
        private dynamic SecurityPolicyProcedures { get; set; }
        private dynamic Acronmys { get; set; }
        private dynamic UserGuides { get; set; }
        private dynamic AssetsHardware { get; set; }
        private dynamic AssetsSoftware { get; set; }
        private dynamic AssetsCount { get; set; }
        private dynamic LawsRegulations { get; set; }
        /// <summary>
        /// Protected, and the only input SetupTeamData reads; a null value is treated the same as
        /// an empty collection.
        /// </summary>
        protected IEnumerable<Teams> Teams { get; set; }
        private dynamic Classification { get; set; }
        private dynamic ClassificationList { get; set; }
        private dynamic SystemRoles { get; set; }
        private dynamic CryptographyDit { get; set; }
        private dynamic CryptographyDar { get; set; }
        private dynamic CryptographyOth { get; set; }
        private dynamic AuthorizationBoundary { get; set; }
        private dynamic NetworkArchitecture { get; set; }
        private dynamic DataFlow { get; set; }
        private dynamic LeveragedAuthorizations { get; set; }
        private RosettaStone FedRampParametersRosetta { get; set; }
        private RosettaStone FedRampRev5ParametersRosetta { get; set; }

        #endregion

        #region DOCX Content Changes Drag and Drop, add/remove/modify content for all documents built when this document is chose.

        /// <summary>
        /// Type key shared by the three service-provider responsibility checkboxes in
        /// _replacedCheckboxes; the customer, shared and inherited options use ResponsibilityType2
        /// instead.
        /// </summary>
        private const string ResponsibilityType1 = "RESPONSIBILITY-1";
        private const string ResponsibilityType2 = "RESPONSIBILITY-2";
        readonly char _choiceSeparator = ',';
        readonly char _keySeparator = '|';
        readonly char _propSeparator = '.';
        readonly string wantedFontName = "Calibri";
        /// <summary>
        /// Maps platform values to FedRAMP checkbox labels, grouped by Type into STATUS,
        /// RESPONSIBILITY-1 and RESPONSIBILITY-2. Each entry names the control property that backs
        /// the checkbox. Order restarts at 10 in each group and rises in steps of 10. Some
        /// PlatformValue strings join two platform names with a comma, such as "Fully Implemented,
        /// Inherited", and so one FedRAMP box can stand for more than one platform status.
        /// </summary>
        private readonly List<FedrampCheckbox> _replacedCheckboxes =
            new List<FedrampCheckbox>()
            {
                new FedrampCheckbox {  Type = "STATUS", ControlProperty = "bStatusImplemented", PlatformValue = "Fully Implemented, Inherited", FedrampValue = "Implemented", Order = 10 },
                new FedrampCheckbox {  Type = "STATUS", ControlProperty = "bStatusPartiallyImplemented", PlatformValue = "Partially Implemented, In Remediation", FedrampValue = "Partially Implemented", Order = 20 },
                new FedrampCheckbox {  Type = "STATUS", ControlProperty = "bStatusPlanned", PlatformValue = "Planned", FedrampValue = "Planned", Order = 30 },
                new FedrampCheckbox {  Type = "STATUS", ControlProperty = "bStatusAlternative", PlatformValue = "", FedrampValue = "Alternative Implementation", Order = 40 },
                new FedrampCheckbox {  Type = "STATUS", ControlProperty = "bStatusNotApplicable", PlatformValue = "Not Applicable, Not Implemented", FedrampValue = "Not Applicable", Order = 50 },

                new FedrampCheckbox {  Type = ResponsibilityType1, ControlProperty = "bServiceProviderCorporate", PlatformValue = "Provider", FedrampValue = "Service Provider Corporate", Order = 10 },
                new FedrampCheckbox {  Type = ResponsibilityType1, ControlProperty = "bServiceProviderSystemSpecific", PlatformValue = "Provider (System Specific)", FedrampValue = "Service Provider System Specific", Order = 20 },
                new FedrampCheckbox {  Type = ResponsibilityType1, ControlProperty = "bServiceProviderHybrid", PlatformValue = "Hybrid", FedrampValue = "Service Provider Hybrid (Corporate and System Specific)", Order = 30 },

                new FedrampCheckbox {  Type = ResponsibilityType2, ControlProperty = "bConfiguredByCustomer", PlatformValue = "Customer", FedrampValue = "Configured by Customer (Customer System Specific)", Order = 10 },
                new FedrampCheckbox {  Type = ResponsibilityType2, ControlProperty = "bProvidedByCustomer", PlatformValue = "Customer Configured", FedrampValue = "Provided by Customer (Customer System Specific)", Order = 20 },
                new FedrampCheckbox {  Type = ResponsibilityType2, ControlProperty = "bShared", PlatformValue = "Shared", FedrampValue = "Shared (Service Provider and Customer Responsibility)", Order = 30 },
                new FedrampCheckbox {  Type = ResponsibilityType2, ControlProperty = "bInheritedFedrampAuthorization", PlatformValue = "Inherited", FedrampValue = "Inherited from pre-existing FedRAMP Authorization", Order = 40 }
            };
        private const string ReplaceExit = "toReplace string is empty. Exiting method.";
        private const string AtlasModelName = "atlas.Models.security_plans";
        private const string ImageTokenType = "image";
        private readonly IMapper _mapper;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly ITagMappingService _tagMappingService;
        private readonly IFileStorageService _fileStorageService;
        private readonly Atlas.Application.Interfaces.IControlImplementationService _controlImplementationService;
        /// <summary>
        /// Set from the baseUrl argument by every BuildForm overload before staging runs.
        /// </summary>
        private string _baseUrl;
        private Dictionary<string, NormalizedControls> _controls;
        /// <summary>
        /// Target document of the current build, assigned first in every BuildForm overload.
        /// </summary>
        private WordDocument _passedDoc;
        /// <summary>
        /// Only the master-assessment overload of BuildForm assigns this field; the other overloads
        /// leave it unchanged.
        /// </summary>
        private IGetMasterAssessmentById_GetMasterAssessmentById_Items _passedMasterAssessmentData;
        private SecurityPlanAggregateResult _passedMegaApiData;
        /// <summary>
        /// Only the component-control overload of BuildForm assigns this field.
        /// </summary>
        private string _passedModule;
        private List<object> _passedNormalizedComponentControlData;

        private List<FedrampTable> _replacedTables;

        #endregion

        #region Public Methods

        /// <summary>
        /// Stores five of the injected services in readonly fields for use by the build steps.
        /// </summary>
        public SspDocBuilder(ITagService tagService, IMapper mapper, IAtlasDataRepository dataRepository, RequestContext requestContext, ITagMappingService tagMappingService, IFileStorageService fileStorageService, Atlas.Application.Interfaces.IControlImplementationService controlImplementationService)
        {
            _mapper = mapper;
            _dataRepository = dataRepository;
            _tagMappingService = tagMappingService;
            _fileStorageService = fileStorageService;
            _controlImplementationService = controlImplementationService;
        }

        /// <summary>
        /// Builds from aggregate data alone. It does not touch the master assessment, module or
        /// component fields, so any values an earlier call left on this instance stay in place.
        /// </summary>
        public async Task BuildForm(WordDocument document,
         SecurityPlanAggregateResult megaObj,
         ExportFileMetaData exportFileMetaData, string baseUrl)
        {
            _passedDoc = document;
            _passedMegaApiData = megaObj;
            _baseUrl = baseUrl;
            // Awaited so that staging has finished before any tag in the document is replaced.
            await StageMegaApiData(_passedMegaApiData);
            ReplaceDocTags(exportFileMetaData);
        }



        /// <summary>
        /// Same sequence as the plain overload, plus the module name and component control list.
        /// The component data is staged after the aggregate data and before tag replacement.
        /// </summary>
        public async Task BuildForm(WordDocument document, SecurityPlanAggregateResult megaObj, List<object> normalizedComponentObj, ExportFileMetaData exportFileMetaData, string module, string baseUrl)
        {
            _passedDoc = document;
            _passedMegaApiData = megaObj;
            _passedNormalizedComponentControlData = normalizedComponentObj;
            _passedModule = module;
            _baseUrl = baseUrl;
            await StageMegaApiData(_passedMegaApiData);
            // Runs synchronously. It only writes the list's type and count to the console and
            // stores nothing.
            StageComponentControlData(_passedNormalizedComponentControlData);
            ReplaceDocTags(exportFileMetaData);
        }

        /// <summary>
        /// Same sequence as the plain overload, but it also records the master assessment object
        /// before staging.
        /// </summary>
        public async Task BuildForm(WordDocument document,
         SecurityPlanAggregateResult megaObj,
         IGetMasterAssessmentById_GetMasterAssessmentById_Items masterAssessmentObj,
         ExportFileMetaData exportFileMetaData, string baseUrl)
        {
            _passedDoc = document;
            _passedMegaApiData = megaObj;
            _passedMasterAssessmentData = masterAssessmentObj;
            _baseUrl = baseUrl;
            await StageMegaApiData(_passedMegaApiData);
            ReplaceDocTags(exportFileMetaData);
        }


        #endregion

        #region Internal Workings

        /// <summary>
        /// Setups the team data (use AddTeamMember method to add to the passed in team data UserModel)
        /// </summary>
        protected void SetupTeamData()
        {
            // Each entry fills one of three name columns. Several entries fill both CyberRoleName
            // and RaciMatrixName, but the checks below test the cyber role first, so those flags
            // land only in CyberRoles. For example, bAO set to true adds "Authorizing Official
            // (AO)/Risk Accepter" to CyberRoles and never adds "AO" to RaciMatrix. Only
            // bResponsible, bAccountable, bConsulted and bInformed reach RaciMatrix.
            var propertyNameMappings = new List<PropertyMapping>
            {
                new PropertyMapping{ PropertyName= "bAdministrative",CyberRoleName= null,FunctionalRoleName="Administrative",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bAnalyst", CyberRoleName= null, FunctionalRoleName="Analyst",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bAssessor",CyberRoleName= null, FunctionalRoleName="Assessor/Auditor",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bCommunications",CyberRoleName= null, FunctionalRoleName="Communications",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bEngineer",CyberRoleName= null, FunctionalRoleName="Engineer/Technical",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bExecutive",CyberRoleName= null, FunctionalRoleName="Executive",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bFinance",CyberRoleName= null, FunctionalRoleName="Finance/Budget",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bHumanResources",CyberRoleName= null, FunctionalRoleName="Human Resources (HR)",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bOperations",CyberRoleName= null, FunctionalRoleName="Operations",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bOversight",CyberRoleName= null, FunctionalRoleName="Oversight",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bProjectManager",CyberRoleName= null, FunctionalRoleName="Project Manager",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bQuality", CyberRoleName=null, FunctionalRoleName="Quality",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bSafety",CyberRoleName= null, FunctionalRoleName="Safety",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bScheduler",CyberRoleName= null, FunctionalRoleName="Scheduler/Project Controls",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bSecurity",CyberRoleName= null, FunctionalRoleName="Security",RaciMatrixName=null},
                new PropertyMapping{ PropertyName= "bResponsible",CyberRoleName= null, FunctionalRoleName=null,RaciMatrixName="Responsible"},
                new PropertyMapping{ PropertyName= "bAccountable",CyberRoleName= null, FunctionalRoleName=null,RaciMatrixName="Accountable"},
                new PropertyMapping{ PropertyName= "bConsulted",CyberRoleName= null, FunctionalRoleName=null,RaciMatrixName="Consulted"},
                new PropertyMapping{ PropertyName= "bInformed",CyberRoleName= null, FunctionalRoleName=null,RaciMatrixName="Informed"},
                new PropertyMapping{ PropertyName= "bAO",CyberRoleName= "Authorizing Official (AO)/Risk Accepter",FunctionalRoleName=null,RaciMatrixName="AO"},
                new PropertyMapping{ PropertyName= "bAODR",CyberRoleName= "AO Designated Representative (AODR)", FunctionalRoleName=null,RaciMatrixName="AODR"},
                new PropertyMapping{ PropertyName= "bCISO",CyberRoleName= "Chief Information Security Officer (CISO)", FunctionalRoleName=null,RaciMatrixName="CISO"},
                new PropertyMapping{ PropertyName= "bContingencyDirector",CyberRoleName= "Contingency Planning Director", FunctionalRoleName=null,RaciMatrixName="CPD"},
                new PropertyMapping{ PropertyName= "bContingencyCoordinator",CyberRoleName= "Contingency Planning Coordinator", FunctionalRoleName=null,RaciMatrixName="CPC"},
                new PropertyMapping{ PropertyName= "bDevOps",CyberRoleName= "DevSecOps Engineer", FunctionalRoleName=null,RaciMatrixName="Devops"},
                new PropertyMapping{ PropertyName= "bExternalAudit",CyberRoleName= "External Auditor", FunctionalRoleName=null,RaciMatrixName="ExternalAudit"},
                new PropertyMapping{ PropertyName= "bInformationOwner",CyberRoleName= "Information Owner", FunctionalRoleName=null,RaciMatrixName="InformationOwner"},
                new PropertyMapping{ PropertyName= "bISSM",CyberRoleName= "Information System Security Manager (ISSM)", FunctionalRoleName=null,RaciMatrixName="ISSM"},
                new PropertyMapping{ PropertyName= "bISSO",CyberRoleName= "Information System Security Officer (ISSO)", FunctionalRoleName=null,RaciMatrixName="ISSO"},
                new PropertyMapping{ PropertyName= "bInternalAudit",CyberRoleName= "Internal Auditor", FunctionalRoleName=null,RaciMatrixName="IA"},
                new PropertyMapping{ PropertyName= "bProgrammer",CyberRoleName= "Programmer/Developer", FunctionalRoleName=null,RaciMatrixName="Programmer"},
                new PropertyMapping{ PropertyName= "bRiskAnalyst",CyberRoleName= "Risk Analyst", FunctionalRoleName=null,RaciMatrixName="RiskAnalyst"},
                new PropertyMapping{ PropertyName= "bSCA",CyberRoleName= "Security Control Assessor (SCA)", FunctionalRoleName=null,RaciMatrixName="SCA"},
                new PropertyMapping{ PropertyName= "bSystemOwner",CyberRoleName= "System Owner", FunctionalRoleName=null,RaciMatrixName="SystemOwner"},

            };

            // Collects one TeamMemberRoleAndFunctions row per team, in the order of the Teams
            // sequence.
            List<TeamMemberRoleAndFunctions> tm = new();

            TeamMemberData = new TeamMemberRoles();

            // When Teams is null the loop is skipped, TeamData becomes an empty list, and
            // TeamMemberData stays an empty new instance.
            if (Teams != null)
            {
                foreach (var team in Teams)
                {

                    // Wraps the team record for AddTeamMember, which receives it after the member
                    // entry has been added below.
                    var t = new SSPExportTeams(team);
                    // Prefixes the phone and email fields with an HTML "<br>" break tag and leaves
                    // the member name unprefixed. Each phone number passes through
                    // FormatPhoneNumber first, and the email is taken from NormalizedEmail.
                    var teamItem = new TeamMemberRoleAndFunctions
                    {
                        Member = team.Member.FullName,
                        MemberMobilePhone = "<br>" + FormatPhoneNumber(team.Member.MobilePhone),
                        MemberWorkPhone = "<br>" + FormatPhoneNumber(team.Member.WorkPhone),
                        MemberEmail = "<br>" + team.Member.NormalizedEmail,
                        MemberType = team.MemberType
                    };

                    // Adds the user record for the team's member to TeamMemberData.Members, so
                    // Members gets one entry per team, duplicates included when one person sits on
                    // several teams.
                    var tmp = GetTeamUser(team.Member);

                    TeamMemberData.Members.Add(tmp);

                    AddTeamMember(t);

                    // Reads the public properties of the team's runtime type, so flags declared on
                    // a derived type are also picked up.
                    var properties = team.GetType().GetProperties();
                    foreach (var prop in properties)
                    {
                        // The "b" prefix is only a cheap first filter. A property counts only if
                        // its exact name is also in propertyNameMappings, so any other b-named
                        // property is ignored.
                        if (prop.Name.StartsWith("b"))
                        {

                            var mapping = propertyNameMappings.FirstOrDefault(m => m.PropertyName == prop.Name);
                            if (mapping != null)
                            {

                                // Requires the declared type to be exactly bool, so a bool?
                                // property is skipped even when its value is true, and a false
                                // flag adds nothing.
                                if (prop.PropertyType == typeof(bool) && (bool)prop.GetValue(team))
                                {
                                    // The first non-null column in the order cyber role,
                                    // functional role, RACI decides where the name goes, and at
                                    // most one list receives it for each flag.
                                    if (mapping.CyberRoleName != null)
                                    {
                                        teamItem.CyberRoles.Add(mapping.CyberRoleName);
                                    }
                                    else if (mapping.FunctionalRoleName != null)
                                    {
                                        teamItem.FunctionalRoles.Add(mapping.FunctionalRoleName);
                                    }
                                    else if (mapping.RaciMatrixName != null)
                                    {
                                        teamItem.RaciMatrix.Add(mapping.RaciMatrixName);
                                    }

                                }

                            }

                        }
                    }

                    tm.Add(teamItem);
                }
            }


            // Assigned even when no rows were built, so after SetupTeamData runs, TeamData is
            // never null.
            TeamData = tm;
        }

        /// <summary>
        /// Static and free of side effects apart from console output; it reads only the list's
        /// runtime type and Count and does not store anything on the instance.
        /// </summary>
        private static void StageComponentControlData(List<object> normalizedComponentControls)
        {
            // Any exception is caught and written to the console with its stack trace, including
            // the NullReferenceException a null list raises at Count, so this step never stops
            // BuildForm.
            try
            {
                Console.WriteLine("Beginning to Stage Component Control Data...");
                Console.WriteLine($"componentControls is of type: {normalizedComponentControls.GetType()} and length {normalizedComponentControls.Count}");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error message in StageMegaAPIData method: " + ex.Message + " =>" + ex.StackTrace);
            }
        }

        #endregion

    }

}
