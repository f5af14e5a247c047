namespace Atlas.DocumentSubSystem;
/// <summary>
/// Tags this writer with a form title through FormAttribute.
/// </summary>
[Form("SAR")]
public class DocumentWriter : IDocumentWriter
{
    private readonly FormComposite _formComposite;
    public DocumentWriter(FormComposite formComposite)
    {
        _formComposite = formComposite;
    }
    /// <summary>
    /// Each writer passed in is run on the shared composite.
    /// </summary>
    public void Write(params SectionWriter[] sectionWriters)
    {
        
        foreach (SectionWriter sectionWriter in sectionWriters)
        {
            SectionWriter whoops = sectionWriter;
            whoops.FormComposite = this._formComposite;
            // The returned task is not awaited, so writing finishes before any asynchronous work
            // would complete.
            whoops.Write();

        }
    }
}
