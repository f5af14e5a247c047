/*
 * Excel implementation of IDocumentReader in which Iterate, PauseOn and Seek each throw
 * NotImplementedException, so no call on it returns normally.
 */
namespace Atlas.DocumentSubSystem;

public class ExcelDocumentReader : IDocumentReader
{
    public FormComposite Iterate(Action<object> onScan = null)
    {
        throw new NotImplementedException();
    }

    public void PauseOn(Predicate<string> stopOn = null)
    {
        throw new NotImplementedException();
    }

    public void Seek(string marker = null)
    {
        throw new NotImplementedException();
    }
}
