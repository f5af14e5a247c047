/*
 * Excel loader whose Load returns an already completed task holding null. It does not read
 * filePath or observe the token.
 */
using Syncfusion.XlsIO;

namespace Atlas.DocumentSubSystem;

public class ExcelDocumentLoader : IDocumentLoader<IApplication>
{
    public Task<IApplication> Load(string filePath, CancellationToken cancellationToken = default)
    {
        return Task.FromResult((IApplication)null);
    }
}
