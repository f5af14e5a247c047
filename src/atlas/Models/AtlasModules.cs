using System.Reflection;

namespace atlas.Models
{
    /// <summary>
    /// Module names as records name their parent module (ParentModule) and as the module definitions
    /// list them (ModuleValue).
    /// </summary>
    public class AtlasModules
    {
        public const string AssessmentPlans = "AssessmentPlans";
        public const string Assessments = "Assessments";
        public const string Assets = "Assets";
        public const string Capabilities = "Capabilities";
        public const string Cases = "Cases";
        public const string Catalogues = "Catalogues";
        public const string Categorization = "Categorization";
        public const string CausalAnalysis = "CausalAnalysis";
        public const string Changes = "Changes";
        public const string Components = "Components";
        public const string Controls = "Controls";
        public const string DataCalls = "DataCalls";
        public const string Evidence = "Evidence";
        public const string Exceptions = "Exceptions";
        public const string Incidents = "Incidents";
        public const string Interconnections = "Interconnections";
        public const string Issues = "Issues";
        public const string MasterAssessments = "MasterAssessments";
        public const string None = "None";
        public const string Policies = "Policies";
        public const string Programs = "Programs";
        public const string Projects = "Projects";
        public const string QuestionnaireInstances = "QuestionnaireInstances";
        public const string Questionnaires = "Questionnaires";
        public const string Requirements = "Requirements";
        public const string Risks = "Risks";
        public const string SecurityControlImplementations = "SecurityControlImplementations";
        public const string SecurityPlans = "SecurityPlans";
        public const string SecurityProfiles = "SecurityProfiles";
        public const string SupplyChain = "SupplyChain";
        public const string Tasks = "Tasks";
        public const string ThreatModels = "ThreatModels";
        public const string Threats = "Threats";
        public const string WorkflowInstance = "WorkflowInstance";
        public const string WorkflowInstanceStep = "WorkflowInstanceStep";
        public const string WorkflowTemplate = "WorkflowTemplate";
        public const string WorkflowTemplateStep = "WorkflowTemplateStep";

        /// <summary>
        /// True when the name is one of the module names above, in any letter case.
        /// </summary>
        public bool IsValidModuleName(string moduleName)
        {
            return typeof(AtlasModules).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral && f.FieldType == typeof(string))
                .Any(f => string.Equals((string)f.GetRawConstantValue(), moduleName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
