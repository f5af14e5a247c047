/*
 * Routes each export request to a version-specific mapper: for every document kind it asks the
 * factory for a mapper of the matching interface, keyed by the OSCAL version and a fixed kind
 * string, then awaits that mapper's build method with the record id. The service keeps only the
 * factory and holds no state between calls, so each call gets its mapper afresh. Nothing is caught
 * here, so exceptions from the factory or the mapper reach the caller unchanged.
 */
using Atlas.Exports.Contracts;
using Atlas.Exports.Factories;
using OSCAL_1_0_4_system_security_plan_v2;
using OSCAL_1_1_1_assessment_plan;
using OSCAL_1_1_1_assessment_results;
using OSCAL_1_1_1_poam;
using Oscal_Catalog_Catalog_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Catalog_Catalog_ASSEMBLY;
using Oscal_Profile_Profile_ASSEMBLY = OSCAL_1_0_0_complete_schema.Oscal_Profile_Profile_ASSEMBLY;

namespace Atlas.Exports.Services
{
    /// <summary>
    /// Picks the mapper for a document kind and OSCAL version from the factory and returns the
    /// built OSCAL assembly.
    /// </summary>
    public class MappingService : IMappingService
    {
        private readonly OscalMapperFactory _oscalMapperFactory;

        public MappingService(OscalMapperFactory oscalMapperFactory)
        {
            _oscalMapperFactory = oscalMapperFactory;
        }

        /// <summary>
        /// Only the SSP path takes a NIST version, which is forwarded unchanged to the mapper after
        /// the OSCAL version.
        /// </summary>
        public async Task<Oscal_Ssp_System_Security_Plan_ASSEMBLY> MapSspData(
            int sspID,
            string oscalVersion,
            string nistVersion)
        {
            // The kind string selects the mapper family; it must match what the factory registers
            // for this interface and version.
            var sspMapper = _oscalMapperFactory.Create<IMapperSsp>(oscalVersion, "SSP");
            return await sspMapper.BuildSspAssembly(sspID, oscalVersion, nistVersion);
        }

        /// <summary>
        /// The SAP, SAR and POAM builders all receive the value passed in as sspID, along with the
        /// same oscalVersion string that picked the mapper.
        /// </summary>
        public async Task<OscalApAssessmentPlanAssembly> MapSapData(
            int sspID,
            string oscalVersion)
        {
            var sapMapper = _oscalMapperFactory.Create<ISapMapper>(oscalVersion, "SAP");
            var result = await sapMapper.BuildSapAssembly(sspID, oscalVersion);

            return result;
        }

        public async Task<OscalArAssessmentResultsAssembly> MapSarData(
            int sspID,
            string oscalVersion)
        {
            var sarMapper = _oscalMapperFactory.Create<ISarMapper>(oscalVersion, "SAR");
            var result = await sarMapper.BuildSarAssembly(sspID, oscalVersion);

            return result;
        }

        public async Task<OscalPoamPlanOfActionAndMilestonesAssembly> MapPoamData(
            int sspID,
            string oscalVersion)
        {
            var poamMapper = _oscalMapperFactory.Create<IPoamMapper>(oscalVersion, "POAM");
            var result = await poamMapper.BuildPoamAssembly(sspID, oscalVersion);

            return result;
        }

        /// <summary>
        /// Catalog and profile exports return the complete-schema assembly types aliased in the
        /// usings, whatever oscalVersion is passed.
        /// </summary>
        public async Task<Oscal_Catalog_Catalog_ASSEMBLY> MapCatalogData(
            int catID,
            string oscalVersion)
        {
            var catalogMapper = _oscalMapperFactory.Create<ICatalogMapper>(oscalVersion, "CATALOG");
            var result = await catalogMapper.BuildCatalogAssembly(catID, oscalVersion);

            return result;
        }

        public async Task<Oscal_Profile_Profile_ASSEMBLY> MapProfileData(
            int profileID,
            string oscalVersion)
        {
            // The kind string "PROFILE" must match the factory's registration for IProfileMapper
            // at this version.
            var profileMapper = _oscalMapperFactory.Create<IProfileMapper>(oscalVersion, "PROFILE");
            var result = await profileMapper.BuildProfileAssembly(profileID, oscalVersion);

            return result;
        }
    }
}
