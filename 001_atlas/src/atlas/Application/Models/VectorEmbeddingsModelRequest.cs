namespace Atlas.Application.Models
{
    public class VectorEmbeddingsModelRequest
    {
        public string input { get; set; }
    }
}
