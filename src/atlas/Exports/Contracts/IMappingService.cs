/*
 * Maps query results, already fetched into a string-keyed dictionary of JSON objects, onto OSCAL
 * models: security plan, assessment plan, assessment results, POA&M, profile and catalog. Every
 * method is synchronous and shares that dictionary input.
 */
using Oscal_Ssp_System_Security_Plan__s = OSCAL_1_0_4_system_security_plan_v2.Oscal_Ssp_System_Security_Plan_ASSEMBLY;
using Oscal_Catalog_Catalog_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Catalog_ASSEMBLY;
using OSCAL_1_0_4_system_security_plan_v2;
using Atlas.ValueTypes;
using Newtonsoft.Json.Linq;
using Oscal_Profile_Profile_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Profile_Profile_ASSEMBLY;
using OSCAL_1_0_4_assessment_plan;
using OSCAL_1_0_4_assessment_results;
using OSCAL_1_0_4_poam;

namespace Atlas.Exports.Contracts;

public interface IMappingService
{
    /// <summary>
    /// Only the security plan mapping also takes an aggregate security plan result and a NIST
    /// version; only it and the assessment plan and assessment results mappings take an OSCAL
    /// version.
    /// </summary>
    Oscal_Ssp_System_Security_Plan_ASSEMBLY MapSspData(Dictionary<string, JObject> results, SecurityPlanAggregateResult sspData, string oscalVersion, string nistVersion);
    oscalapassessmentplanASSEMBLY MapSapData(Dictionary<string, JObject> results, string oscalVersion);
    oscalarassessmentresultsASSEMBLY MapSarData(Dictionary<string, JObject> results, string oscalVersion);
    Oscal_Poam_Plan_Of_Action_And_Milestones_ASSEMBLY MapPoamData(Dictionary<string, JObject> results);
    Oscal_Profile_Profile_ASSEMBLY MapProfileData(Dictionary<string, JObject> results);
    Oscal_Catalog_Catalog_ASSEMBLY MapCatalogData(Dictionary<string, JObject> results);

}
