/*
 * Async mapping contract that takes only record ids and version strings, so whatever data each
 * mapping needs must be obtained by the implementation. Catalog and profile results use the 1.0.0
 * schema types, the security plan uses 1.0.4, and assessment plan, assessment results and POA&M
 * use 1.1.1.
 */
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Oscal_Ssp_System_Security_Plan__s = OSCAL_1_0_4_system_security_plan_v2.Oscal_Ssp_System_Security_Plan_ASSEMBLY;
using Oscal_Catalog_Catalog_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Catalog_ASSEMBLY;
using OSCAL_1_0_4_system_security_plan_v2;
using OSCAL_1_1_1_assessment_plan;
using OSCAL_1_1_1_assessment_results;
using OSCAL_1_1_1_poam;
using Oscal_Profile_Profile_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Profile_Profile_ASSEMBLY;


namespace Atlas.Exports.Services;


/// <summary>
/// Shares its simple name with the interface in Atlas.Exports.Contracts, so code importing both
/// namespaces must qualify which one it means.
/// </summary>
public interface IMappingService
{
    Task<Oscal_Ssp_System_Security_Plan_ASSEMBLY> MapSspData(int sspID, string oscalVersion, string nistVersion);
    Task<OscalApAssessmentPlanAssembly> MapSapData(int sspID, string oscalVersion);
    Task<OscalArAssessmentResultsAssembly> MapSarData(int sspID, string oscalVersion);
    Task<OscalPoamPlanOfActionAndMilestonesAssembly> MapPoamData(int sspID, string oscalVersion);
    Task<Oscal_Catalog_Catalog_ASSEMBLY> MapCatalogData(int catID, string oscalVersion);
    Task<Oscal_Profile_Profile_ASSEMBLY> MapProfileData(int profileID, string oscalVersion);
}
