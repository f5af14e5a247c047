using atlas.Models;
namespace Atlas.ResponseModels
{
    public class EvidenceAggregateResult
    {
        public List<controlImplementation> ControlImplementations { get; set; }
        public Evidence Evidence { get; set; }
        public List<EvidenceMapping> EvidenceMappings { get; set; }
        public List<files> Files { get; set; }
    }
}
