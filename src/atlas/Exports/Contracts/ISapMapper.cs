/*
 * Builds an OSCAL 1.1.1 assessment plan for a security plan id and OSCAL version.
 */
using OSCAL_1_1_1_assessment_plan;

namespace Atlas.Exports.Contracts;

public interface ISapMapper
{
    Task<OscalApAssessmentPlanAssembly> BuildSapAssembly(int sspId, string oscalVersion);
}
