namespace Atlas.Application.Models
{
    public class VectorEmbeddingsModelRequest
    {
        public List<string> input { get; set; } = new();
    }
}
