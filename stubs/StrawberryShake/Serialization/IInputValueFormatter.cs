// Stand-in for StrawberryShake.Serialization.IInputValueFormatter (StrawberryShake isn't served here):
// writes a variable's .NET value in its JSON form (the generated query classes).
#nullable enable
namespace StrawberryShake.Serialization
{
    public interface IInputValueFormatter : ISerializer
    {
        object? Format(object? runtimeValue);
    }
}
