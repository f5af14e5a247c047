/*
 * Holds one Field string together with its list of metadata entries.
 */
using atlas.Models;

namespace Atlas.Launcher.Seed;

public class GroupedMetadataFields
{
    public string Field { get; init; }
    public List<metadata> Metadata { get; init; }
}
