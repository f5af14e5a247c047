/*
 * Component that reports a single line with a fresh GUID and says it is not a composite.
 */
namespace Atlas.DocumentSubSystem;

public class Leaf : Component
{
    public override string ReportTargetInformation()
    {
        return "- I am the leaf -" + Guid.NewGuid().ToString() + Environment.NewLine;
    }

    public override bool IsComposite()
    {
        return false;
    }
}
