// Stand-in for StrawberryShake.IEntityIdSerializer (StrawberryShake isn't served here): reads the
// EntityId of a result object; implemented by the generated AtlasQLEntityIdFactory.
#nullable enable
using System.Text.Json;

namespace StrawberryShake
{
    public interface IEntityIdSerializer
    {
        EntityId Parse(JsonElement obj);
    }
}
