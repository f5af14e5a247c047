/*
 * Storage for files addressed by a local path plus a file name: saving writes a memory stream,
 * retrieval returns one, and deletion is offered synchronously by path and name or asynchronously
 * by name alone.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Infrastructure;

public interface IFileStore
{
    Task<MemoryStream> RetrieveFromStorage(string localPath, string fileName, 
        CancellationToken cancellationToken = default);
    /// <summary>
    /// Parameter order differs here: fileName comes before localPath, whereas retrieval and
    /// deletion take localPath first.
    /// </summary>
    Task SaveToStorage(MemoryStream fileStream, string fileName, string localPath, CancellationToken cancellationToken = default);
    void DeleteFromStorage(string localPath, string fileName);
    Task DeleteFromStorageUnencrypted(string fileName);
}
