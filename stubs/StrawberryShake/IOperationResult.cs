// Stand-in for StrawberryShake.IOperationResult (StrawberryShake isn't served here): what the callers
// of the AtlasQL client read by reflection (GraphQlQueryService, DocumentProcessor).
#nullable enable
namespace StrawberryShake
{
    public interface IOperationResult
    {
        /// <summary>The typed result, or null when the server sent no data.</summary>
        object? Data { get; }
    }
}
