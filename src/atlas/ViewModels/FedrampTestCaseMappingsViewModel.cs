using atlas.Models;
namespace atlas.ViewModels
{
    public class FedrampTestCaseMappingsViewModel
    {
        public string AssessmentResult { get; set; }
        public string Evidence { get; set; }
        public string Observations { get; set; }
        public string PriorAssessmentResult { get; set; }
    }
}
