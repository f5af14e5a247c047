// Stand-in for StrawberryShake.ExecutionStrategy (StrawberryShake isn't served here): whether Watch
// first hands back the stored result of the same request before asking the server.
namespace StrawberryShake
{
    public enum ExecutionStrategy
    {
        NetworkOnly,
        CacheAndNetwork
    }
}
