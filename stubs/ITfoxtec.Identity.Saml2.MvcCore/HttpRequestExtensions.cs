// Stand-in for ITfoxtec.Identity.Saml2.MvcCore (not served; ITfoxtec.Identity.Saml2 itself is): turns the
// ASP.NET Core request into the served library's generic HTTP request, which its bindings read.
using System.Collections.Specialized;
using Microsoft.AspNetCore.Http;

namespace ITfoxtec.Identity.Saml2.MvcCore;

public static class HttpRequestExtensions
{
    public static Http.HttpRequest ToGenericHttpRequest(this HttpRequest request, bool readBodyAsString = false)
    {
        var generic = new Http.HttpRequest
        {
            Method = request.Method,
            QueryString = request.QueryString.Value,
            Query = ToNameValueCollection(request.Query.Select(q => (q.Key, q.Value)))
        };
        if (request.HasFormContentType)
            generic.Form = ToNameValueCollection(request.Form.Select(f => (f.Key, f.Value)));
        else if (readBodyAsString)
        {
            using var reader = new StreamReader(request.Body);
            generic.Body = reader.ReadToEndAsync().GetAwaiter().GetResult();
        }
        return generic;
    }

    private static NameValueCollection ToNameValueCollection(IEnumerable<(string Key, Microsoft.Extensions.Primitives.StringValues Values)> items)
    {
        var collection = new NameValueCollection();
        foreach (var (key, values) in items)
            foreach (var value in values)
                collection.Add(key, value);
        return collection;
    }
}
