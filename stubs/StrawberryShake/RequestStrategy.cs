// Stand-in for StrawberryShake.RequestStrategy (StrawberryShake isn't served here): how a request
// sends its document; Default sends the whole query text.
namespace StrawberryShake
{
    public enum RequestStrategy
    {
        Default
    }
}
