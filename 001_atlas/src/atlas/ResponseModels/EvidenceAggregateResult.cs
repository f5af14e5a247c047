using atlas.Models;
namespace Atlas.ResponseModels
{
    public class EvidenceAggregateResult
    {
        public List<controlImplementation> ControlImplementations { get; set; }
        public string Evidence { get; set; }
        public string EvidenceMappings { get; set; }
        public string Files { get; set; }
    }
}
