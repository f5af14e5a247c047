/*
 * Writer for section 1, tagged with form "SAP". Write passes four word/value pairs to
 * WriteToSelectedWord, each with a predicate choosing which components qualify, and finishes
 * synchronously.
 */
using Atlas.DocumentSubSystem.CompositeStructure;
using Syncfusion.DocIO.DLS;
using Atlas.Utilities.Extensions;

namespace Atlas.DocumentSubSystem;

[Form("SAP")]
public class SectionOneWriter : SectionWriter
{
    public SectionOneWriter()
    {
        TargetSectionNumber = 1;
    }
    public override Task Write()
    {
        WriteToSelectedWord("System Name Acronym", x => x.IsComposite(), "");
        WriteToSelectedWord("Something", x => x.IsComposite(), "CSP Provider");
        WriteToSelectedWord("Something", x => x.IsComposite(), "adsfaf");
        // This predicate also accepts components whose FormComponent is exactly a TableNode. A
        // null FormComponent gives null from ?., which is not equal, so it is rejected.
        WriteToSelectedWord("asdfaf", x => x.IsComposite() || x.FormComponent?.GetType() == typeof(TableNode), "adfafa");
        
        return Task.CompletedTask;
    }

    /// <summary>
    /// Completes at once and performs no work.
    /// </summary>
    public override Task Complete()
    {
        return Task.CompletedTask;
    }
}
