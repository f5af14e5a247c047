namespace Atlas.Application.Models
{
    /// <summary>
    /// The embeddings endpoint's answer: one vector per input string, in input order.
    /// </summary>
    public class VectorEmbeddingsModelResponse
    {
        public string model { get; set; }
        public List<Embedding> data { get; set; } = new();

        public class Embedding
        {
            public int index { get; set; }
            public List<float> embedding { get; set; } = new();
        }
    }
}
