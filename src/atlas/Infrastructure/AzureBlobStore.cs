/*
 * Stores, reads and deletes files as blobs in Azure Blob Storage. Every operation first calls
 * BlobClientFor, which builds the container name from the CONTAINER_APP_NAME environment variable,
 * creates that container if it is absent and maps localPath and fileName to a blob path. Retrieval
 * copies the whole blob into a rewound MemoryStream. Saving rewinds the caller's stream and
 * replaces any blob with the same name. Deletion cannot be awaited and does nothing when the blob
 * is absent.
 */
using Azure.Storage.Blobs;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Configuration;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Infrastructure;

public sealed class AzureBlobStore(
    BlobServiceClient blobServiceClient,
    ILogger<AzureBlobStore> logger,
    IConfiguration configuration)
    : IFileStore
{
    private readonly BlobServiceClient _blobServiceClient = blobServiceClient;
    private readonly ILogger<AzureBlobStore> _logger = logger;
    private readonly IConfiguration _configuration = configuration;

    public async Task<MemoryStream> RetrieveFromStorage(string localPath, string fileName, CancellationToken cancellationToken = default)
    {
        BlobClient blobClient = await BlobClientFor(localPath, fileName);

        var blobExists = await blobClient.ExistsAsync(cancellationToken);
        if (!blobExists)
        {
        _logger.LogError("{FileName} was not found in the {ContainerName} container", fileName, localPath);

         // A missing blob reaches the caller as FileNotFoundException, the same exception the
         // physical store throws.
         throw new FileNotFoundException();
        }

        var downloadResponse = await blobClient.DownloadAsync(cancellationToken);

        // The whole blob is buffered in memory, and the returned stream belongs to the caller.
        var outStream = new MemoryStream();

        await downloadResponse.Value.Content.CopyToAsync(outStream, cancellationToken);
        // Rewinds after the copy so the caller reads from the first byte instead of from the end.
        outStream.Position = 0;

        return outStream;
    }

    public async Task SaveToStorage(MemoryStream fileStream, string fileName, string localPath, CancellationToken cancellationToken = default)
    {
         var blobClient = await BlobClientFor(localPath, fileName);
        
        // Rewinds first, so the whole stream is uploaded even if the caller left the position at
        // the end after writing to it.
        fileStream.Position = 0;
        // overwrite: true replaces an existing blob of the same name instead of failing.
        await blobClient.UploadAsync(fileStream, overwrite: true, cancellationToken);
    }

    /// <summary>
    /// Declared async void, so callers cannot await it; failures are logged here, not returned to
    /// them.
    /// </summary>
    public async void DeleteFromStorage(string localPath, string fileName)
    {
        try
        {
            var blobClient = await BlobClientFor(localPath, fileName);
            var exists = await blobClient.ExistsAsync();

            // A blob that is already gone is treated as deleted.
            if (!exists) return;

            await blobClient.DeleteAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{FileName} could not be deleted from {LocalPath}", fileName, localPath);
        }
    }

    public Task DeleteFromStorageUnencrypted(string fileName)
    {
        return Task.CompletedTask;
    }

    private async Task<BlobClient> BlobClientFor(string localPath, string fileName)
    {
        // Trims and lowercases the variable, then appends a suffix, so " Atlas " gives
        // "atlas-files"; when the variable is unset, a NullReferenceException is thrown.
        var containerName = (Environment.GetEnvironmentVariable("CONTAINER_APP_NAME")?.Trim().ToLower() ??
                           throw new NullReferenceException("Missing CONTAINER_APP_NAME variable in environment.")) +
                           "-files";
        // Path.Combine uses the platform separator, so "docs" and "a.pdf" give the blob name
        // "docs/a.pdf" on Linux.
        var blobPath = Path.Combine(localPath, fileName);

        var containerClient = _blobServiceClient.GetBlobContainerClient(containerName);

        try
        {
            // Runs on every store operation, before the blob client is handed out.
            await containerClient.CreateIfNotExistsAsync();
        }
        catch (Exception)
        {
            // There is no Container.  This should only be the case in a development scenario
            // where the ContainerName is defined by the container-app-name variable in the launchsettings.json
            _logger.LogError("{ContainerName} container was not found and could not be created in Azure Blob Storage", containerName);
            // Any failure to reach or create the container, whatever its cause, reaches the caller
            // as FileNotFoundException.
            throw new FileNotFoundException();
        }

        return containerClient.GetBlobClient(blobPath);
    }
}
