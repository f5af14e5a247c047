namespace Atlas.Application.Models
{
    public class VectorEmbeddingsModelResponse
    {

    }
}
