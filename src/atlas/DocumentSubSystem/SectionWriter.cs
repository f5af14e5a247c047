/*
 * Abstract base for writers that each handle one numbered section of a form through the shared
 * FormComposite. The caller must set FormComposite before Write or Erase runs.
 */
using Atlas.DocumentSubSystem.CompositeStructure;
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem;

public abstract class SectionWriter
{
    public abstract Task Write();
    public abstract Task Complete();
    public FormComposite FormComposite { get; set; }

    protected void WriteToSelectedWord(string word, Predicate<Component> predicate, object value)
    {
    }
    
    protected void Erase<T>(string word="", Predicate<Component> predicate = null)
    {
        // Throws if FormComposite is null. The as cast gives null when the parent's FormComponent
        // is not an IEntityCollectionBase.
        var foundField = FormComposite.Parent.FormComponent as IEntityCollectionBase;
    }
    protected double TargetSectionNumber { get; set; }
}
