// Stand-in for StrawberryShake.OperationResultBuilder (StrawberryShake isn't served here): the base
// of the generated result builders. It reads the GraphQL response ({ "data": ..., "errors": [...] }),
// has the generated BuildData write the data's entities into the entity store, then has the
// generated result factory build the typed model from the store; errors are kept on the result.
#nullable enable
using System.Text.Json;

namespace StrawberryShake
{
    public abstract class OperationResultBuilder<TResultData> : IOperationResultBuilder<JsonDocument, TResultData>
        where TResultData : class
    {
        protected abstract IOperationResultDataFactory<TResultData> ResultDataFactory { get; }

        protected abstract IOperationResultDataInfo BuildData(JsonElement obj);

        public IOperationResult<TResultData> Build(Response<JsonDocument> response)
        {
            var errors = new List<string>();
            TResultData? data = null;
            IOperationResultDataInfo? dataInfo = null;

            if (response.Exception is not null)
            {
                errors.Add(response.Exception.Message);
            }

            if (response.Body is { RootElement: { ValueKind: JsonValueKind.Object } root })
            {
                if (root.TryGetProperty("data", out var dataElement) && dataElement.ValueKind == JsonValueKind.Object)
                {
                    try
                    {
                        dataInfo = BuildData(dataElement);
                        data = ResultDataFactory.Create(dataInfo);
                    }
                    catch (Exception ex)
                    {
                        dataInfo = null;
                        errors.Add($"The response's data could not be read: {ex.GetType().Name} {ex.Message}");
                    }
                }

                if (root.TryGetProperty("errors", out var errorsElement) && errorsElement.ValueKind == JsonValueKind.Array)
                {
                    foreach (var error in errorsElement.EnumerateArray())
                    {
                        errors.Add(error.ValueKind == JsonValueKind.Object
                            && error.TryGetProperty("message", out var message)
                            && message.ValueKind == JsonValueKind.String
                                ? message.GetString()!
                                : error.GetRawText());
                    }
                }
            }

            return new OperationResult<TResultData>(data, dataInfo, ResultDataFactory, errors);
        }
    }
}
