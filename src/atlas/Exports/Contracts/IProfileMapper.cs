/*
 * Builds an OSCAL 1.0.0 profile object for a profile id and requested OSCAL version.
 */
using OSCAL_1_0_0_complete_schema;

namespace Atlas.Exports.Contracts;

public interface IProfileMapper
{
    Task<Oscal_Profile_Profile_ASSEMBLY> BuildProfileAssembly(int profileId, string oscalVersion);
}
