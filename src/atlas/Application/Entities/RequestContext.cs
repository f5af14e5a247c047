/*
 * Holds the caller's identity, tenant and request host details, each set once when the object is
 * created.
 */
using System.Collections.Generic;

namespace Atlas.Application.Entities;

public class  RequestContext
{    
    public string UserName {get;init;}
    public int TenantId {get;init;}
    public string UserId {get;init;}
    public bool IsAdmin {get;init;}
    public List<string> Roles {get;init;}
    public string BaseUrl { get { return $"{RequestScheme}://{RequestHost}{(RequestHostPort.HasValue ? ":" + RequestHostPort.Value : "")}"; } }
    public string RequestScheme {get;init;}
    public string RequestHost {get;init;}
    public string RequestHeaderOrigin { get; init; }
    public int? RequestHostPort { get; init; }

}
