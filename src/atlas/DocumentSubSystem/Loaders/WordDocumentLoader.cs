using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;

namespace Atlas.DocumentSubSystem.Loaders;

public class WordDocumentLoader : IDocumentLoader<WordDocument>
{
    /// <summary>
    ///     Loads a word document from disk.
    /// </summary>
    /// <param name="filePath">The path to the word document.</param>
    /// <returns>
    ///     A word document.
    /// </returns>
    /// <exception cref="OfficeDocumentLoadingException">
    ///     Thrown if an exception occurs during document loading.
    /// </exception>
    public async Task<WordDocument> Load(string filePath, CancellationToken cancellationToken = default)
    {
        try
        {
            await using var fileStreamPath = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return await Task.Run(() => new WordDocument(fileStreamPath, FormatType.Automatic), cancellationToken);
        }
        catch (Exception e)
        {
            throw new OfficeDocumentLoadingException
            {
                AttemptedLoadLocation = filePath,
                OfficeFileType = OfficeFileType.Word,
                Reason = e.Message
            };
        }
    }
}
