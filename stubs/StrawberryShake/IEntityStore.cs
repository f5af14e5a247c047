// Stand-in for StrawberryShake.IEntityStore (StrawberryShake isn't served here): the client's
// normalized entity cache, written by the generated result builders inside Update.
#nullable enable
namespace StrawberryShake
{
    public interface IEntityStore
    {
        IEntityStoreSnapshot CurrentSnapshot { get; }

        /// <summary>Runs the action as one update: its writes become the next snapshot together.</summary>
        void Update(Action<IEntityStoreUpdateSession> action);
    }
}
