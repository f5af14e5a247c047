/*
 * Turns export output into stored attachments: the XML path serializes an XDocument, the text path
 * stores a validation report string. Each path wraps the bytes in a form file with a name built
 * from the metadata type, id and UTC date, uploads it through file storage, then inserts and saves
 * one files row that copies the upload's names, path and hashes. The user and tenant stamped on
 * every row come from the request context captured in the constructor. Both methods catch every
 * exception, print its stack trace and return null, so callers must treat null as failure.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Exports.Contracts;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Text;
using System.Xml.Linq;

namespace Atlas.Exports.Services;

/// <summary>
/// Uploads generated export and validation files to file storage and records each as a files row
/// for the current tenant and user.
/// </summary>
public sealed class SaverService : ISaverService
{
    private readonly IFileStorageService _fileStorageService;
    private readonly ATLASDbContext _context;
    private readonly RequestContext _requestContext;

    public SaverService(IFileStorageService fileStorageService, ATLASDbContext context,
        RequestContextAccessor requestContextAccessor)
    {
        _fileStorageService = fileStorageService;
        _context = context;
        // The context is read once here, so all rows this instance saves carry the user and tenant
        // of the request that created it.
        _requestContext = requestContextAccessor.RequestContext;
    }

    public async Task<files?> SaveXmlFileAsync(XDocument xmlData, ExportService.FileMetaData fileMetaData,
        CancellationToken cancellationToken = default)
    {
        try
        {
            await using var stream = new MemoryStream();
            await using var streamWriter = new StreamWriter(stream);
            // The writer must be flushed and the stream rewound before upload, or the form file
            // would read an empty or partial stream.
            xmlData.Save(streamWriter);

            await streamWriter.FlushAsync(cancellationToken);
            stream.Position = 0;
            // Each XML save prints the full metadata as JSON to the console before uploading.
            Console.WriteLine(JsonConvert.SerializeObject(fileMetaData));
            var now = DateTime.UtcNow;
            // Names look like "SSP-Export-42_20240131.xml": upper-cased type, parent id and the
            // UTC date.
            var newFile = new FormFile(stream, 0, stream.Length, "SSPExport",
                fileMetaData.Type.ToUpper() + "-Export-" + fileMetaData.Id + "_" + now.ToString("yyyyMMdd") +
                ".xml");
            // The database row is only added after the upload succeeds; any exception returns null
            // and nothing is saved.
            var uploadCompletionResult = await _fileStorageService.UploadFile(fileMetaData.Id, fileMetaData.Module,
                newFile, true);
            // Size comes from the form file, which equals the stream length after the rewind; the
            // date fields each read the clock again, so they can differ slightly from the date in
            // the file name.
            var fileEntity = new files
            {
                TrustedDisplayName = uploadCompletionResult.TrustedDisplayName,
                TrustedStorageName = uploadCompletionResult.TrustedStorageName,
                Id = Guid.NewGuid().ToString(),
                UploadedById = _requestContext.UserId,
                Size = newFile.Length,
                MimeType = "application/xml",
                FullPath = uploadCompletionResult.FullPath,
                UploadDate = DateTime.UtcNow,
                ParentId = fileMetaData.Id,
                ParentModule = fileMetaData.Module,
                FileHash = uploadCompletionResult.FileHash,
                ShaHash = uploadCompletionResult.ShaHash,
                TenantsId = _requestContext.TenantId,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };
            // If SaveChangesAsync throws, the file is already in storage but has no row, and the
            // method returns null.
            _context.Files.Add(fileEntity);
            await _context.SaveChangesAsync(cancellationToken);
            return fileEntity;
        }
        catch (Exception ex)
        {
            // Only the stack trace is printed, not the exception message.
            Console.WriteLine("ERROR Creating Attachment: " + ex.StackTrace);
        }

        return null;
    }

    /// <summary>
    /// The validator service returns false when this yields null, even though its validation call
    /// succeeded.
    /// </summary>
    public async Task<files?> SaveTextFileAsync(string fileData, ExportService.FileMetaData fileMetaData,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // An empty validator reply is stored as a fixed message, so the saved report file is
            // never zero bytes.
            fileData = fileData.Length == 0 ? "---OSCAL file is valid." : fileData;
            // The text is encoded as UTF-8 bytes, and the memory stream is built over those bytes,
            // so it already holds the whole report before the rewind.
            var byteArray = Encoding.UTF8.GetBytes(fileData);
            await using var stream = new MemoryStream(byteArray);
            await using var streamWriter = new StreamWriter(stream, new UTF8Encoding(false));
            await streamWriter.FlushAsync(cancellationToken);
            stream.Position = 0;
            var now = DateTime.UtcNow;
            // Names follow "TYPE-validation-id_yyyyMMdd.txt", so two reports on the same day get
            // the same display name.
            var newFormFile = new FormFile(stream, 0,
                stream.Length, "SSPExport",
                fileMetaData.Type.ToUpper() + "-validation-" + fileMetaData.Id + "_" + now.ToString("yyyyMMdd") +
                ".txt");

            var uploadCompletionResult = await _fileStorageService.UploadFile(fileMetaData.Id, fileMetaData.Module,
                newFormFile, true);
            // The row mirrors the XML path except for the text/plain MIME type and the size of the
            // report file.
            var fileEntity = new files
            {
                TrustedDisplayName = uploadCompletionResult.TrustedDisplayName,
                TrustedStorageName = uploadCompletionResult.TrustedStorageName,
                Id = Guid.NewGuid().ToString(),
                UploadedById = _requestContext.UserId,
                Size = newFormFile.Length,
                MimeType = "text/plain",
                FullPath = uploadCompletionResult.FullPath,
                UploadDate = DateTime.UtcNow,
                ParentId = fileMetaData.Id,
                ParentModule = fileMetaData.Module,
                FileHash = uploadCompletionResult.FileHash,
                ShaHash = uploadCompletionResult.ShaHash,
                TenantsId = _requestContext.TenantId,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };
            _context.Files.Add(fileEntity);
            await _context.SaveChangesAsync(cancellationToken);
            return fileEntity;
        }
        catch (Exception ex)
        {
            // The failure is only printed; the caller sees just the null result.
            Console.WriteLine("ERROR Creating text Attachment: " + ex.StackTrace);
        }

        return null;
    }
}
