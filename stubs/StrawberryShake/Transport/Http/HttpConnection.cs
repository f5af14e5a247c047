// Stand-in for StrawberryShake.Transport.Http.HttpConnection (StrawberryShake isn't served here):
// POSTs the operation ({ id, query, operationName, variables }) as JSON to the client's base address
// (the named HttpClient "AtlasQL") and parses the JSON answer. A failure to reach the server or a
// body that isn't JSON comes back as the response's exception.
#nullable enable
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace StrawberryShake.Transport.Http
{
    public class HttpConnection : IHttpConnection
    {
        private readonly Func<HttpClient> _createClient;

        public HttpConnection(Func<HttpClient> createClient)
        {
            _createClient = createClient ?? throw new ArgumentNullException(nameof(createClient));
        }

        public async Task<Response<JsonDocument>> ExecuteAsync(OperationRequest request, CancellationToken cancellationToken = default)
        {
            var body = new Dictionary<string, object?>
            {
                ["id"] = request.Id,
                ["query"] = Encoding.UTF8.GetString(request.Document.Body),
                ["operationName"] = request.Name,
                ["variables"] = request.Variables
            };

            try
            {
                using var client = _createClient();
                using var message = new HttpRequestMessage(HttpMethod.Post, client.BaseAddress)
                {
                    Content = new ByteArrayContent(JsonSerializer.SerializeToUtf8Bytes(body))
                    {
                        Headers = { ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "utf-8" } }
                    }
                };
                message.Headers.Accept.ParseAdd("application/graphql-response+json");
                message.Headers.Accept.ParseAdd("application/json");
                using var answer = await client.SendAsync(message, cancellationToken).ConfigureAwait(false);
                var text = await answer.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                try
                {
                    return new Response<JsonDocument>(JsonDocument.Parse(text), null);
                }
                catch (JsonException)
                {
                    return new Response<JsonDocument>(null, new HttpRequestException(
                        $"The GraphQL server answered {(int)answer.StatusCode} {answer.ReasonPhrase} without a JSON body.",
                        null, answer.StatusCode));
                }
            }
            catch (Exception ex) when (ex is not OperationCanceledException || !cancellationToken.IsCancellationRequested)
            {
                return new Response<JsonDocument>(null, ex);
            }
        }
    }
}
