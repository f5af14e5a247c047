namespace atlas.Controllers;

/// <summary>
/// Body of POST /api/volpe/submitSSP: an OSCAL document (sent on as JSON) with the document id and
/// the authorization code the Volpe service expects.
/// </summary>
public class OscalJson
{
    public object OSCAL { get; set; }
    public string DocId { get; set; }
    public string Token { get; set; }
}
