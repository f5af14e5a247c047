/*
 * Carries one FedRAMP test-case mapping: its assessment result, prior result, observations and
 * linked Evidence.
 */
using atlas.Models;
namespace atlas.ViewModels
{
    public class FedrampTestCaseMappingsViewModel
    {
        public string AssessmentResult { get; set; }
        public Evidence Evidence { get; set; }
        public string Observations { get; set; }
        public string PriorAssessmentResult { get; set; }
    }
}
