/*
 * Holds the module definitions read from a JSON seed file and answers lookups between module IDs,
 * names, values, navigation names, type names and CLR types. The list is loaded once, in the
 * static constructor, on first use of the class. Every method then reads that same shared list
 * without locking. Most lookups that find nothing write to the console and return "", -1 or null.
 * The two string-to-entity-type methods throw NotSupportedException instead, after first
 * normalizing free-form module text to a canonical key.
 */
using Atlas.Domain.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace atlas.Helpers
{
    public static class ModuleDefinition
    {
        /// <summary>
        /// GetModuleDefinition hands out this same list instance, so a caller that changes it
        /// changes what every later lookup sees.
        /// </summary>
        private static readonly List<ModuleRoleDefinitionModel> ModuleDefinitions;

        /// <summary>
        /// The path is relative to the process's current directory, so the app must run where
        /// Launcher/Seed can be reached. A missing or malformed file makes the constructor throw,
        /// which then surfaces as TypeInitializationException on every use of the class.
        /// </summary>
        static ModuleDefinition()
        {
            ModuleDefinitions = Task.Run(() =>
            {
                var JSON = File.ReadAllText(Path.Combine(@"Launcher", "Seed", "ModuleDefinition.json"));
                return JsonConvert.DeserializeObject<List<ModuleRoleDefinitionModel>>(JSON)!;
            }).Result;
        }

        /// <summary>
        /// ModuleHasRoles looks for the text of All, "All", as a role name that opens a module to
        /// everyone.
        /// </summary>
        private enum RoleAdditional
        {
            None, All
        }

        public static List<ModuleRoleDefinitionModel> GetModuleDefinition()
        {
            return ModuleDefinitions;
        }

        /// <summary>
        /// Gathers role names from every definition with this ID, in case several share it. Returns
        /// true if any of them is "All", or else if any of the caller's roles is listed: module
        /// roles [Admin, Auditor] with caller roles [Auditor] gives true. An unknown ID or an empty
        /// caller list gives false, and matching is case-sensitive.
        /// </summary>
        public static Boolean ModuleHasRoles(int moduleId, List<string> roleNames) 
        {
            var moduleRoles = ModuleDefinitions.Where(x => x.ModuleId == moduleId).SelectMany(r => r.RoleNames).ToList();

            if (moduleRoles.Contains(RoleAdditional.All.ToString())) { return true; }

            var moduleRoleList = roleNames.Where(role => moduleRoles.Contains(role)).ToList();
            return moduleRoleList.Count > 0;
        }

        public static string GetModuleNameById(int moduleId)
        {
            var definition = ModuleDefinitions.Find(x => x.ModuleId == moduleId);
            if (definition != null)
            {
                return definition.ModuleName;
            }
            Console.WriteLine("GetModuleNameByType could not find moduleId: " + moduleId);
            return "";
        }

        /// <summary>
        /// Matches navigation names ignoring case and copies the first match into a new
        /// ModuleDefinitionModel without its role names. Returns null, without logging, when
        /// nothing matches.
        /// </summary>
        public static ModuleDefinitionModel GetModuleByNavigationName(string navigationName)
        {
            var definition = ModuleDefinitions.Where(x => x.NavigationName.Equals(navigationName, StringComparison.OrdinalIgnoreCase))
                .Select(m => new ModuleDefinitionModel
                {
                    ModuleId = m.ModuleId,
                    ModuleName = m.ModuleName,
                    ModuleValue = m.ModuleValue,
                    NavigationName = m.NavigationName,
                    PluralName = m.PluralName,
                    TypeDefinition = m.TypeDefinition,
                    TypeName = m.TypeName

                }).FirstOrDefault();

            return definition;
        }

        /// <summary>
        /// Matches against ModuleValue rather than ModuleName, ignoring case. Since -1 marks "not
        /// found", callers must check the result before using it as an ID.
        /// </summary>
        public static int GetModuleId(string moduleName)
        {
            var definition = ModuleDefinitions.Find(x => x.ModuleValue.Equals(moduleName, StringComparison.OrdinalIgnoreCase));
            if (definition != null)
            {
                return definition.ModuleId;
            }
            Console.WriteLine("GetModuleId could not find module: " + moduleName);
            return -1;
        }

        public static int GetModuleIdByTypeName(string moduleTypeName)
        {
            var definition = ModuleDefinitions.Find(x => x.TypeName.Equals(moduleTypeName, StringComparison.OrdinalIgnoreCase));
            if (definition != null)
            {
                return definition.ModuleId;
            }
            Console.WriteLine("GetModuleIdByTypeName could not find module: " + moduleTypeName);
            return -1;
        }

        /// <summary>
        /// Compares only the short type name, so same-named types in different namespaces resolve
        /// to one module. Unlike the other lookups, a miss here is not logged.
        /// </summary>
        public static int GetModuleIdByType(Type moduleType)
        {
            var definition = ModuleDefinitions.Find(x => x.TypeName.Equals(moduleType.Name, StringComparison.OrdinalIgnoreCase));
            if (definition != null)
            {
                return definition.ModuleId;
            }
            return -1;
        }

        /// <summary>
        /// Type.GetType returns null when the stored TypeDefinition string cannot be resolved, so
        /// null also comes back for a known ID whose type fails to load.
        /// </summary>
        public static Type? GetModuleTypeForId(int moduleId)
        {
            var definition = ModuleDefinitions.Find(x => x.ModuleId == moduleId);
            if (definition != null)
            {
                return Type.GetType(definition.TypeDefinition);
            }
            Console.WriteLine("GetModuleTypeForId could not find module: " + moduleId);
            return null;
        }

        public static string GetModuleNameByType(Type moduleType)
        {
            var definition = ModuleDefinitions.Find(x => x.TypeName.Equals(moduleType.Name, StringComparison.OrdinalIgnoreCase));
            if (definition != null)
            {
                return definition.ModuleName;
            }
            Console.WriteLine("GetModuleNameByType could not find module: " + moduleType.FullName);
            return "";
        }

        /// <summary>
        /// Returns ModuleValue, the field that GetModuleId matches against.
        /// </summary>
        public static string GetModuleValueByType(Type moduleType)
        {
            var definition = ModuleDefinitions.Find(x => x.TypeName.Equals(moduleType.Name, StringComparison.OrdinalIgnoreCase));
            if (definition != null)
            {
                return definition.ModuleValue;
            }
            Console.WriteLine("GetModuleNameByType could not find module: " + moduleType.FullName);
            return "";
        }

        /// <summary>
        /// Because the text is normalized first, "Security Plans", "securityplans" and
        /// "SECURITYPLANS" all resolve to security_plans. An unrecognised name throws
        /// NotSupportedException from NormalizeModuleName before this switch runs.
        /// </summary>
        public static Type GetEntityTypeFromModuleString(string moduleName)
        {
            var normalizedModuleName = NormalizeModuleName(moduleName);

            return normalizedModuleName switch
            {
                "SecurityPlans" => typeof(atlas.Models.security_plans),
                "Issues" => typeof(atlas.Models.issues),
                "SecurityControlImplementations" => typeof(atlas.Models.controlImplementation),
                "Tasks" => typeof(atlas.Models.tasks),
                "Evidence" => typeof(atlas.Models.Evidence),
                "Assets" => typeof(Atlas.Models.assets),
                "Risks" => typeof(atlas.Models.risks),
                "Controls" => typeof(atlas.Models.security_controls),
                "Catalogues" => typeof(atlas.Models.catalogues),
                "Assessments" => typeof(atlas.Models.assessments),
                "Projects" => typeof(atlas.Models.projects),
                "AssessmentPlans" => typeof(atlas.Models.AssessmentPlan),
                "Capabilities" => typeof(Atlas.Models.Capabilities),
                "Cases" => typeof(atlas.Models.Cases),
                "MasterAssessments" => typeof(atlas.Models.MasterAssessments),
                "Categorization" => typeof(atlas.Models.Categorization),
                "CausalAnalysis" => typeof(atlas.Models.CausalAnalysis),
                "Changes" => typeof(atlas.Models.Changes),
                "Components" => typeof(atlas.Models.Components),
                "DataCalls" => typeof(atlas.Models.datacalls),
                "Exceptions" => typeof(atlas.Models.exceptions),
                "Incidents" => typeof(atlas.Models.incidents),
                "interconnects" or "Interconnects" => typeof(atlas.Models.Interconnections),
                "Policies" => typeof(atlas.Models.policies),
                "Programs" => typeof(Atlas.Models.Programs),
                "Questionnaires" => typeof(atlas.Models.Questionnaires),
                "QuestionnaireInstances" => typeof(atlas.Models.QuestionnaireInstances),
                "Requirements" => typeof(atlas.Models.Requirement),
                "SecurityProfiles" => typeof(atlas.Models.profiles),
                "SupplyChain" => typeof(Models.SupplyChain),
                "Threats" => typeof(Models.threats),
                "ThreatModels" => typeof(Models.ThreatModel),
                _ => throw new NotSupportedException($"Module {moduleName} is not supported.")
            };
        }

        /// <summary>
        /// Lower-cases the name and strips spaces only, then maps singular, plural and alternate
        /// spellings to one canonical key. For example, "Continuous Monitoring" becomes
        /// "continuousmonitoring" and then "MasterAssessments". Hyphens are kept, which is why
        /// "threat-models" needs its own arm, and a null name throws on ToLower.
        /// </summary>
        private static string NormalizeModuleName(string moduleName)
        {
            return moduleName.ToLower().Replace(" ", "") switch
            {
                "securityplans" => "SecurityPlans",
                "issues" => "Issues",
                "controlimplementations" or "securitycontrolimplementation" or "securitycontrolimplementations" => "SecurityControlImplementations",
                "task" or "tasks" => "Tasks",
                "evidence" => "Evidence",
                "assets" => "Assets",
                "risks" => "Risks",
                "controls" or "securitycontrols" or "securitycontrol" => "Controls",
                "catalogs" or "catalogues" or "catalog" => "Catalogues",
                "assessments" => "Assessments",
                "projects" => "Projects",
                "assessmentplans" => "AssessmentPlans",
                "capabilities" => "Capabilities",
                "case" or "cases" => "Cases",
                "continuousmonitoring" or "masterassessments" => "MasterAssessments",
                "categorizations" or "categorizationengine" or "categorization" => "Categorization",
                "causalanalysis" or "causalanalyses" => "CausalAnalysis",
                "changes" => "Changes",
                "components" => "Components",
                "datacalls" => "DataCalls",
                "exceptions" => "Exceptions",
                "incidents" => "Incidents",
                "interconnects" or "interconnections" => "Interconnects",
                "policies" => "Policies",
                "programs" => "Programs",
                "questionnaires" => "Questionnaires",
                "questionnaireinstances" or "questionnaireresponses" or "questionnaireresponse" => "QuestionnaireInstances",
                "requirements" => "Requirements",
                "profiles" or "securityprofiles" or "securityprofile" or "profile" => "SecurityProfiles",
                "supplychain" => "SupplyChain",
                "threats" => "Threats",
                "threat-models" or "threatmodel" or "threatmodels" => "ThreatModels",
                _ => throw new NotSupportedException($"Module {moduleName} is not supported.")
            };
        }
    }
}
