// Stand-in for StrawberryShake.Transport.Http.IHttpConnection (StrawberryShake isn't served here): the
// GraphQL-over-HTTP connection the generated executors share.
using System.Text.Json;

namespace StrawberryShake.Transport.Http
{
    public interface IHttpConnection : IConnection<JsonDocument>
    {
    }
}
