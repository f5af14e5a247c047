/*
 * Builds an OSCAL 1.1.1 POA&M document for a security plan id and OSCAL version.
 */
using OSCAL_1_1_1_poam;

namespace Atlas.Exports.Contracts;

public interface IPoamMapper
{
    Task<OscalPoamPlanOfActionAndMilestonesAssembly>  BuildPoamAssembly(int sspId, string oscalVersion); 
}
