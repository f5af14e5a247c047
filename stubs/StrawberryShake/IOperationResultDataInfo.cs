// Stand-in for StrawberryShake.IOperationResultDataInfo (StrawberryShake isn't served here):
// implemented by the generated ...ResultInfo classes, the normalized form of one response.
#nullable enable
namespace StrawberryShake
{
    public interface IOperationResultDataInfo
    {
        IReadOnlyCollection<EntityId> EntityIds { get; }

        ulong Version { get; }

        IOperationResultDataInfo WithVersion(ulong version);
    }
}
