// Stand-in for StrawberryShake.IResultPatcher (StrawberryShake isn't served here): the generated
// executors take one; it would merge incremental (@defer/@stream) payloads, which none of the
// AtlasQL documents asks for, so the executor has nothing to hand it.
namespace StrawberryShake
{
    public interface IResultPatcher<TResponseBody>
    {
    }
}
