
/*
 * Holds a link target and its display name, both set by the constructor.
 */
namespace Atlas.Exports.Models.OSCAL;

public class LeveragedAuthorizationLink
{
    public LeveragedAuthorizationLink(string href, string name)
    {
        LinkHref = href;
        LinkName = name;
    }

    public string LinkHref { get; set; }
    public string LinkName { get; set; }
}
