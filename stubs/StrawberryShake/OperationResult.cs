// Stand-in for StrawberryShake.OperationResult<T> (StrawberryShake isn't served here): what
// OperationResultBuilder builds from one server response: the typed data, what it was built from
// (so OperationStore can build it again from a later store version) and the errors the server or
// the transport reported.
#nullable enable
namespace StrawberryShake
{
    public sealed class OperationResult<TResultData> : IOperationResult<TResultData> where TResultData : class
    {
        public OperationResult(
            TResultData? data,
            IOperationResultDataInfo? dataInfo,
            IOperationResultDataFactory<TResultData> dataFactory,
            IReadOnlyList<string> errors)
        {
            Data = data;
            DataInfo = dataInfo;
            DataFactory = dataFactory;
            Errors = errors;
        }

        public TResultData? Data { get; }

        object? IOperationResult.Data => Data;

        public IOperationResultDataInfo? DataInfo { get; }

        public IOperationResultDataFactory<TResultData> DataFactory { get; }

        /// <summary>The messages of the GraphQL errors, or of the transport failure.</summary>
        public IReadOnlyList<string> Errors { get; }

        public override string ToString()
            => Errors.Count == 0
                ? $"{typeof(TResultData).Name}: {(Data is null ? "no data" : "data")}"
                : $"{typeof(TResultData).Name}: {(Data is null ? "no data" : "data")}, errors: {string.Join("; ", Errors)}";
    }
}
