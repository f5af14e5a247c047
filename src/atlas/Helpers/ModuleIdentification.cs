/*
 * Converts module identifiers between three forms: AtlasModules string constants, model class
 * names and numeric module ids. GetModuleId and GetIdForModuleType produce ids, and
 * GetModuleTypeForId maps an id back to the model Type. For most ids
 * GetIdForModuleType(GetModuleTypeForId(n)) gives back n; for 30 and 32 it gives -1, because those
 * type names have no arm. All methods are static and keep no state, and an unrecognised value
 * yields -1 or null.
 */
using atlas.Models;

namespace atlas.Helpers
{
    public class ModuleIdentification
    {
        /// <summary>
        /// Compares the input with each AtlasModules constant in turn by ordinal string equality
        /// and returns the id of the first match. If two constants held the same text, the earlier
        /// line would win. No match returns -1.
        /// </summary>
        public static int GetModuleId(string module)
        {
            // None maps to 1, which GetModuleTypeForId turns back into null rather than a type.
            if (module == (AtlasModules.None)) { return 1; }
            if (module == (AtlasModules.Assessments)) { return 2; }
            if (module == (AtlasModules.Assets)) { return 3; }
            if (module == (AtlasModules.Capabilities)) { return 37; }
            if (module == (AtlasModules.Catalogues)) { return 4; }
            if (module == (AtlasModules.Controls)) { return 5; }
            if (module == (AtlasModules.DataCalls)) { return 6; }
            if (module == (AtlasModules.Exceptions)) { return 7; }
            if (module == (AtlasModules.Incidents)) { return 8; }
            if (module == (AtlasModules.Interconnections)) { return 9; }
            if (module == (AtlasModules.Issues)) { return 10; }
            if (module == (AtlasModules.Policies)) { return 11; }
            if (module == (AtlasModules.Projects)) { return 12; }
            if (module == (AtlasModules.Programs)) { return 36; }
            if (module == (AtlasModules.Requirements)) { return 13; }
            if (module == (AtlasModules.Risks)) { return 14; }
            if (module == (AtlasModules.SecurityControlImplementations)) { return 15; }
            if (module == (AtlasModules.SecurityPlans)) { return 16; }
            if (module == (AtlasModules.SecurityProfiles)) { return 17; }
            if (module == (AtlasModules.Tasks)) { return 18; }
            if (module == (AtlasModules.Threats)) { return 19; }
            if (module == (AtlasModules.WorkflowInstance)) { return 20; }
            if (module == (AtlasModules.WorkflowInstanceStep)) { return 21; }
            if (module == (AtlasModules.WorkflowTemplate)) { return 22; }
            if (module == (AtlasModules.WorkflowTemplateStep)) { return 23; }
            if (module == (AtlasModules.CausalAnalysis)) { return 24; }
            if (module == (AtlasModules.SupplyChain)) { return 25; }
            if (module == (AtlasModules.Questionnaires)) { return 26; }
            if (module == (AtlasModules.Components)) { return 27; }
            if (module == (AtlasModules.Cases)) { return 28; }
            if (module == (AtlasModules.Categorization)) { return 29; }
            if (module == (AtlasModules.MasterAssessments)) { return 30; }
            if (module == (AtlasModules.Changes)) { return 31; }
            if (module == (AtlasModules.Evidence)) { return 32; }
            if (module == (AtlasModules.AssessmentPlans)) { return 33; }
            if (module == (AtlasModules.QuestionnaireInstances)) { return 34; }
            if (module == (AtlasModules.ThreatModels)) { return 35; }
            return -1;//Failed
        }

        /// <summary>
        /// Matches only Type.Name, the class name without its namespace, so classes with the same
        /// name in atlas.Models and Atlas.Models get the same id. Passing a null type throws when
        /// Name is read.
        /// </summary>
        public static int GetIdForModuleType(Type type)
        {
            // Matches are exact and case-sensitive: a type named assessments gives 2, while one
            // named Assessments gives -1. Ids 1, 30, 32 and 34 have no arm here.
            return type.Name switch
            {
                "assessments" => 2,
                "AssessmentPlan" => 33,
                "assets" => 3,
                "Capabilities" => 37,
                "catalogues" => 4,
                "security_controls" => 5,
                "datacalls" => 6,
                "exceptions" => 7,
                "incidents" => 8,
                "Interconnections" => 9,
                "issues" => 10,
                "policies" => 11,
                "Programs" => 36,
                "projects" => 12,
                "Requirement" => 13,
                "risks" => 14,
                "controlImplementation" => 15,
                "security_plans" => 16,
                "profiles" => 17,
                "tasks" => 18,
                "threats" => 19,
                "ThreatModel" => 35,
                "workflowInstance" => 20,
                "workflowInstanceSteps" => 21,
                "workflowTemplate" => 22,
                "workflowTemplateSteps" => 23,
                "CausalAnalysis" => 24,
                "SupplyChain" => 25,
                "Questionnaires" => 26,
                "Components" => 27,
                "Cases" => 28,
                "Categorization" => 29,
                "Changes" => 31,
                _ => -1//Failed
            };
        }

        /// <summary>
        /// Maps an id to its model type, drawing on both the atlas.Models and Atlas.Models
        /// namespaces. Ids 1, 34 and any unlisted number all give null, so a null result does not
        /// tell "no module" apart from an unknown id.
        /// </summary>
        public static Type? GetModuleTypeForId(int moduleId)
        {
            return moduleId switch
            {
                1 => null,//No module
                2 => typeof(atlas.Models.assessments),
                3 => typeof(Atlas.Models.assets),
                4 => typeof(atlas.Models.catalogues),
                5 => typeof(atlas.Models.security_controls),
                6 => typeof(atlas.Models.datacalls),
                7 => typeof(atlas.Models.exceptions),
                8 => typeof(atlas.Models.incidents),
                9 => typeof(atlas.Models.Interconnections),
                10 => typeof(atlas.Models.issues),
                11 => typeof(atlas.Models.policies),
                12 => typeof(atlas.Models.projects),
                13 => typeof(atlas.Models.Requirement),
                14 => typeof(atlas.Models.risks),
                15 => typeof(atlas.Models.controlImplementation),
                16 => typeof(atlas.Models.security_plans),
                17 => typeof(atlas.Models.profiles),
                18 => typeof(atlas.Models.tasks),
                19 => typeof(atlas.Models.threats),
                20 => typeof(atlas.Models.workflowInstance),
                21 => typeof(atlas.Models.workflowInstanceSteps),
                22 => typeof(atlas.Models.workflowTemplate),
                23 => typeof(atlas.Models.workflowTemplateSteps),
                24 => typeof(atlas.Models.CausalAnalysis),
                25 => typeof(atlas.Models.SupplyChain),
                26 => typeof(atlas.Models.Questionnaires),
                27 => typeof(atlas.Models.Components),
                28 => typeof(atlas.Models.Cases),
                29 => typeof(atlas.Models.Categorization),
                30 => typeof(atlas.Models.MasterAssessments),
                31 => typeof(atlas.Models.Changes),
                32 => typeof(atlas.Models.Evidence),
                33 => typeof(atlas.Models.AssessmentPlan),
                35 => typeof(atlas.Models.ThreatModel),
                36 => typeof(Atlas.Models.Programs),
                37 => typeof(Atlas.Models.Capabilities),
                _ => null
            };
        }
    }
}
