using System.Collections.Generic;

namespace atlas.Helpers;

/// <summary>
/// One boolean flag of a control implementation (Property, e.g. bStatusImplemented) and the
/// status or origin values that set it, as listed in Application/Modules/ControlFields/*.json.
/// </summary>
public class ControlField
{
    public string Property { get; set; }
    public List<string> Values { get; set; } = new();
}
