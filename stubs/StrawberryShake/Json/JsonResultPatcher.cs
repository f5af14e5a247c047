// Stand-in for StrawberryShake.Json.JsonResultPatcher (StrawberryShake isn't served here): the result
// patcher the generated client registers; see IResultPatcher: the AtlasQL documents ask for no
// incremental payloads, so there is nothing to patch.
using System.Text.Json;

namespace StrawberryShake.Json
{
    public class JsonResultPatcher : IResultPatcher<JsonDocument>
    {
    }
}
