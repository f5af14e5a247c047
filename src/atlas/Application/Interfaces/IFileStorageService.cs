/*
 * Declares file storage operations keyed by a parent id and module name. These cover creating,
 * updating, listing, filtering, counting and deleting file records, uploading and persisting
 * uploads, and streaming downloads or PDF conversions. UploadFile returns an
 * UploadCompletionResult, which is the first argument SaveFileToStorage takes, together with the
 * parent, module, size and MIME type.
 */
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.AspNetCore.Http;
using System.IO;

namespace Atlas.Application.Interfaces
{
    public interface IFileStorageService
    {
        /// <summary>
        /// Exposes the database context as a settable property on the interface, so callers can
        /// read or replace the context an implementation works against.
        /// </summary>
        ATLASDbContext _context { get; set; }

        Task<FileResponseModel> Create(FileCreateModel file);
        Task<files> Update(FileUpdateModel file);
        Task<files> GetFile(string id);
        Task<IEnumerable<files>> GetFiles(int id, string module);
        Task<int> GetFilesCount(int id, string module);
        Task<List<object>> GetFileCollectionByParent(int intID, string strModule, string strType);
        Task<FilteredFilesResult> Filter(int intParentId, string strModule, string strSearch, string strSortBy, string strDirection, int intPage, int intPageSize);
        Task<IEnumerable<FileResponseModel?>> GetAllByPart(int intParentID, string strModule, string strType, string strPart);
        string? RemoveIllegalCharacters(string fileName, CancellationToken cancellationToken = default);
        Task<int> RenameDuplicateFileNames(int parentId, string parentModule, CancellationToken cancellationToken = default);
        /// <summary>
        /// validateFile is true unless a caller passes false.
        /// </summary>
        Task<UploadCompletionResult> UploadFile(int parentId, string module, IFormFile file, bool validateFile = true);
        Task SaveFileToStorage(UploadCompletionResult uploadResult, int parentId, string module,
            long fileSize, string mimeType);
        Task<files?> Delete(string id);
        Task DeleteUnencryptedFile(string fileName);
        Task<Stream> DownloadFile(int id, string module, string fileName, string fileHash);
        Task<Stream?> ConvertToPdf(int id, string module, string fileName, string fileHash, string fileType);
    }
}
