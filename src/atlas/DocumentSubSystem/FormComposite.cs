/*
 * Root component of the form tree. Its report is a header line with a new GUID, followed by each
 * child's report concatenated in _components order.
 */
namespace Atlas.DocumentSubSystem;

public class FormComposite : Component
{
    public string GetReports()
        => ReportTargetInformation();

    public override string ReportTargetInformation()
    {
        string results = string.Empty;
        // A new GUID is made on every call, so two reports of the same tree never match exactly.
        // An empty composite yields only this header line.
        results += (Guid.NewGuid().ToString() + " I am the composite") + Environment.NewLine;
        foreach (var component in _components)
        {
            // Child reports are appended as returned. Example: two Leaf children give three lines
            // in total, and a nested composite contributes its own header and children.
            results += component.ReportTargetInformation();
        }
        return results;
    }
}
