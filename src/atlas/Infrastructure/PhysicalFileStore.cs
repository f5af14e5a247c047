/*
 * Implements the same file-store operations on the local disk. Paths are resolved under the
 * process's current directory. Retrieval buffers the file into a rewound MemoryStream so the file
 * handle can be closed before the stream is returned. Saving creates the target directory when
 * needed and truncates any existing file. DeleteFromStorageUnencrypted looks for fileName under
 * the StoredFilesPath setting from CoreSettings.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Launcher;
using Microsoft.Extensions.Configuration;

namespace Atlas.Infrastructure;

public sealed class PhysicalFileStore(
    IConfiguration configuration)
    : IFileStore
{
    private readonly IConfiguration _configuration = configuration;
    /// <summary>
    /// Supplies StoredFilesPath for DeleteFromStorageUnencrypted.
    /// </summary>
    private readonly CoreSettings _coreSettings = configuration.TakeFrom<CoreSettings>();

    public async Task<MemoryStream> RetrieveFromStorage(string localPath, string fileName, CancellationToken cancellationToken = default)
    {
        string filePath = Path.Combine(Directory.GetCurrentDirectory(), localPath, fileName);

        // A missing file is reported as FileNotFoundException, the same exception the blob store
        // throws.
        if (!File.Exists(filePath)) throw new FileNotFoundException();

        var returnStream = new MemoryStream();
        await using FileStream thisFileStream = new (filePath, FileMode.Open, FileAccess.Read);

        try
        {
            // have to do this so that the fileStream can be disposed of.
            await thisFileStream.CopyToAsync(returnStream, cancellationToken);
        }
        catch (Exception e)
        {
            // The caller never receives the buffer on failure, so it is disposed here before the
            // exception is rethrown unchanged.
            await returnStream.DisposeAsync();
            Console.WriteLine(e);
            throw;
        }

        // Rewinds so the caller reads from the start.
        returnStream.Position = 0;

        return returnStream;
    }

    public async Task SaveToStorage(MemoryStream fileStream, string fileName, string localPath, CancellationToken cancellationToken = default)
    {
        string serverPath = Path.Combine(Directory.GetCurrentDirectory(), localPath);

        if (!Directory.Exists(serverPath))
            Directory.CreateDirectory(serverPath);

        var fullPath = Path.Combine(serverPath, fileName);

        // FileMode.Create truncates an existing file of the same name, so a save always replaces
        // it.
        await using FileStream storageFileStream = new (fullPath, FileMode.Create);
        // Rewinds first, like the blob store, so the whole stream is copied.
        fileStream.Position = 0;
        await fileStream.CopyToAsync(storageFileStream, cancellationToken);
    }

    public void DeleteFromStorage(string localPath, string fileName)
    {

        // FileInfo resolves a relative localPath against the current directory, which is the same
        // base the other methods combine explicitly.
        string fileFullName = Path.Combine(localPath, fileName);

        var fInfo = new FileInfo(fileFullName);

        // A missing file is treated as already deleted.
        if (fInfo.Exists)
            fInfo.Delete();
    }

    public async Task DeleteFromStorageUnencrypted(string fileName)
    {
        string path = Path.Combine(Directory.GetCurrentDirectory(), _coreSettings.StoredFilesPath);

        string fileFullName = Path.Combine(path, fileName);

        var fInfo = new FileInfo(fileFullName);

        if (fInfo.Exists)
            await Task.Run(() => fInfo.Delete());
    }
}
