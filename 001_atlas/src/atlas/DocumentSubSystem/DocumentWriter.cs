/*
 * Runs section writing against one shared form composite that is passed in at construction.
 */
namespace Atlas.DocumentSubSystem;
[Form("SAR")]
public class DocumentWriter : IDocumentWriter
{
    private readonly FormComposite _formComposite;
    public DocumentWriter(FormComposite formComposite)
    {
        _formComposite = formComposite;
    }
    public void Write(params SectionWriter[] sectionWriters)
    {
        
        // The loop variable is not used; each iteration builds and runs a fresh SectionOneWriter,
        // so three arguments mean three runs.
        foreach (SectionWriter sectionWriter in sectionWriters)
        {
            SectionOneWriter whoops = new SectionOneWriter
            {
                FormComposite = this._formComposite
            };
            whoops.Write();

        }
    }
}
