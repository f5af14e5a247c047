/*
 * Builds an OSCAL 1.0.4 system security plan for an SSP id, given OSCAL and NIST versions.
 */
using OSCAL_1_0_4_system_security_plan_v2;

namespace Atlas.Exports.Contracts;

public interface IMapperSsp
{
    Task<Oscal_Ssp_System_Security_Plan_ASSEMBLY> BuildSspAssembly(int sspId, string oscalVersion, string nistVersion);
}
