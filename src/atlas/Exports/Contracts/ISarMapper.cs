/*
 * Builds an OSCAL 1.1.1 assessment results document for a security plan id and OSCAL version.
 */
using OSCAL_1_1_1_assessment_results;

namespace Atlas.Exports.Contracts;

public interface ISarMapper
{
    Task<OscalArAssessmentResultsAssembly> BuildSarAssembly(int sspId, string oscalVersion);
}
