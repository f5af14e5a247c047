/*
 * Stores, lists, renames, downloads, deletes and converts file attachments that belong to records
 * identified by a parent id and a module name, and every database query here filters by the
 * current request's tenant. Uploads pass through Validate, unique renaming and illegal-character
 * stripping, and the bytes are then written to the injected IFileStore under a random name plus
 * ".aes". A PhysicalFileStore receives AES-encrypted bytes and an AzureBlobStore receives the raw
 * upload. UploadFile only writes to storage and returns names and hashes, so SaveFileToStorage or
 * Create must follow to record the Files row. DownloadFile reverses this path, and ConvertToPdf
 * builds on it to render docx, xlsx and xml content as PDF.
 */
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using AutoMapper;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using static atlas.Models.files;
using Files = atlas.Models.files;
using Atlas.Infrastructure;
using Microsoft.Extensions.Logging;
using System.IO;
using atlas.Models;
using atlas.Helpers;
using Atlas.ResponseModels;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;
using Syncfusion.OfficeChart;
using Syncfusion.Pdf;
using Syncfusion.XlsIO;
using Syncfusion.XlsIORenderer;
using Syncfusion.HtmlConverter;
using Syncfusion.DocIO;
using atlas.ViewModels;
using Atlas.Launcher;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Implements IFileStorageService on top of an EF Core context and an IFileStore; the store's
    /// runtime type picks the folder naming and encryption branches in UploadFile, DownloadFile and
    /// Delete.
    /// </summary>
    public sealed class FileStorageService : IFileStorageService
    {
        #region Internal Fields
        /// <summary>
        /// Backend for the bytes; its concrete type is tested with 'is' to choose between the
        /// shared StoredFilesPath folder and a per-record container named tenant-module-parentId.
        /// </summary>
        private readonly IFileStore _fileStore;
        private readonly ILogger<FileStorageService> _logger;
        private readonly IConfiguration _configuration;
        private readonly IMapper _mapper;
        private readonly ITenantService _tenantService;
        /// <summary>
        /// Captured once at construction, so every query filters by the TenantId, and every audit
        /// field is stamped with the UserId, of the request that created this service.
        /// </summary>
        private readonly RequestContext _requestContext;
        /// <summary>
        /// Supplies StoredFilesPath for physical storage and FileSizeLimit for Validate.
        /// </summary>
        private readonly CoreSettings _coreSettings;
        /// <summary>
        /// Used only by Create, to open an approval workflow for evidence uploads.
        /// </summary>
        private readonly IWorkflowService _workflowService;
        #endregion Internal Fields

        #region Constructors
        public FileStorageService(ATLASDbContext context, IFileStore fileStore,
            ILogger<FileStorageService> logger, IConfiguration configuration, IMapper mapper
            , ITenantService tenantService, RequestContextAccessor requestContextAccessor
            , IWorkflowService workflowService
        )
        {
            this._context = context;
            this._fileStore = fileStore;
            this._logger = logger;
            this._configuration = configuration;
            this._mapper = mapper;
            this._tenantService = tenantService;
            // The request context is read from the accessor once here, so the instance is tied to
            // one request.
            this._requestContext = requestContextAccessor.RequestContext;
            this._coreSettings = _configuration.TakeFrom<CoreSettings>();
            this._workflowService = workflowService;
        }
        #endregion Constructors

        /// <summary>
        /// Public, settable context shared by all methods; a SaveChangesAsync call in any method
        /// also flushes anything else already tracked on it.
        /// </summary>
        public ATLASDbContext _context { get; set; }

        public async Task<FileResponseModel> Create(FileCreateModel file)
        {
            ArgumentNullException.ThrowIfNull(file, nameof(file));
            // Every lookup in this service keys files by ParentId and ParentModule, so a ParentId
            // of 0 or less, or a null or empty module, throws before anything is saved.
            if (file.ParentId <= 0 || (string.IsNullOrEmpty(file.ParentModule)))
            {
                throw new ArgumentException("Invalid file properties: ParentId, ParentModule");
            }
            // Id is a new Guid string, and the tenant and audit fields come from the request
            // context, so the caller's model cannot set them.
            var fileObject = new Files
            {
                Id = Guid.NewGuid().ToString(),
                IsPublic = file.IsPublic,
                TrustedDisplayName = file.TrustedDisplayName,
                TrustedStorageName = file.TrustedStorageName,
                Size = file.Size,
                MimeType = file.MimeType,
                FullPath = file.FullPath,
                ParentId = file.ParentId,
                ParentModule = file.ParentModule,
                PartType = file.PartType,
                PartId = file.PartId,
                UploadedById = file.UploadedById,
                UploadDate = file.UploadDate,
                FileHash = file.FileHash,
                ShaHash = file.ShaHash,
                Folder = file.Folder,
                Tags = file.Tags,
                TenantsId = _requestContext.TenantId,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };
            _context.Files.Add(fileObject);
            await _context.SaveChangesAsync();

            // Re-reads the new row with the tenant filter and maps that row to the response; it is
            // fetched before the evidence updates below.
            var retval = await _context.Files.Where(x => x.TenantsId == _requestContext.TenantId).Where(x => x.Id == fileObject.Id).OrderBy(x => x.Id).FirstOrDefaultAsync();

            // Uploading to an evidence record also moves its schedule: DueDate becomes now plus
            // UpdateFrequency days, so a frequency of 30 gives a due date 30 days after this
            // upload.
            if (file.ParentModule == "evidence")
            {
                bool bEvidenceFlag = await _context.Tenants.AsNoTracking().Where(x => x.Id == _requestContext.TenantId).Select(x => x.fEvidenceLockerApproval).FirstOrDefaultAsync();
                var ev = await _context.Evidence.Where(x => x.Id == fileObject.ParentId).FirstOrDefaultAsync();

                if (bEvidenceFlag)
                {
                    // The old status is kept before being overwritten, so the check below can tell
                    // whether this upload moved the record into Pending Approval.
                    string strStatus = ev?.Status;
                    if (ev != null)
                    {
                        ev.LastEvidenceUpdate = DateTime.UtcNow;
                        ev.DueDate = DateTime.UtcNow.AddDays(ev.UpdateFrequency);
                        ev.Status = "Pending Approval";
                        _context.Evidence.Update(ev);
                        await _context.SaveChangesAsync();
                    }

                    // A workflow starts only on the transition into Pending Approval and only when
                    // an approver is set, so further uploads while approval is pending do not
                    // start more workflows.
                    if (ev != null && (strStatus != "Pending Approval") && !string.IsNullOrEmpty(ev.EvidenceApproverId))
                    {
                        string strOrigin = _requestContext.RequestHeaderOrigin;
                        string strTitle = "Evidence Approval Request - " + ev.Title + "(ID: " + ev.Id.ToString() + ")";
                        string strDesc = "Please review the evidence and approve or reject it.";
                        var workflowInstance = await _workflowService.CreateEvidenceWorkflow(strTitle, strDesc, "evidence", ev.Id, ev.EvidenceApproverId, strOrigin);
                    }
                }
                else if (ev != null)
                {
                    ev.LastEvidenceUpdate = DateTime.UtcNow;
                    ev.DueDate = DateTime.UtcNow.AddDays(ev.UpdateFrequency);
                    _context.Evidence.Update(ev);
                    await _context.SaveChangesAsync();
                }
            }

            return _mapper.Map<FileResponseModel>(retval);
        }

        public async Task<Files> Update(FileUpdateModel file)
        {
            ArgumentNullException.ThrowIfNull(file, nameof(file));
            if (file.ParentId <= 0 || (string.IsNullOrEmpty(file.ParentModule)))
            {
                throw new ArgumentException("Invalid file properties: ParentId, ParentModule");
            }
            // Returns null when the id has no row for the current tenant, so an id belonging to
            // another tenant behaves as not found.
            var requiredFile = await _context.Files.Where(x => x.Id == file.Id).Where(x => x.TenantsId == _requestContext.TenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (requiredFile == null)
            {
                return null;
            }
            // Every editable field is overwritten from the model, nulls included; CreatedById,
            // DateCreated and TenantsId keep their saved values.
            requiredFile.IsPublic = file.IsPublic;
            requiredFile.TrustedDisplayName = file.TrustedDisplayName;
            requiredFile.TrustedStorageName = file.TrustedStorageName;
            requiredFile.Size = file.Size;
            requiredFile.MimeType = file.MimeType;
            requiredFile.FullPath = file.FullPath;
            requiredFile.ParentId = file.ParentId;
            requiredFile.ParentModule = file.ParentModule;
            requiredFile.PartType = file.PartType;
            requiredFile.PartId = file.PartId;
            requiredFile.UploadedById = file.UploadedById;
            requiredFile.UploadDate = file.UploadDate;
            requiredFile.FileHash = file.FileHash;
            requiredFile.ShaHash = file.ShaHash;
            requiredFile.Folder = file.Folder;
            requiredFile.Tags = file.Tags;
            requiredFile.LastUpdatedById = _requestContext.UserId;
            requiredFile.DateLastUpdated = DateTime.UtcNow;
            _context.Files.Update(requiredFile);
            await _context.SaveChangesAsync();
            return requiredFile;
        }

        public async Task<Files> GetFile(string id)
        {
            // Read without tracking, so changes made to the returned entity are not saved unless
            // it is attached again.
            Files requiredFile = await _context.Files.AsNoTracking().Where(x => x.Id == id).Where(x => x.TenantsId == _requestContext.TenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            Files retval = requiredFile;
            if (requiredFile == null)
            {
                retval = null;
            }
            return retval;
        }

        public async Task<IEnumerable<Files>> GetFiles(int id, string module)
        {
            // Newest uploads come first; UploadFile passes this list to GenerateUniqueFileName,
            // which walks it in reverse, oldest first.
            List<Files> retval = await _context.Files.AsNoTracking()
                .Include(x => x.UploadedBy)
                .Where(t => t.TenantsId == _requestContext.TenantId)
                .Where(t => t.ParentId == id && t.ParentModule == module)
                .OrderByDescending(s => s.UploadDate)
                .ToListAsync();

            return retval;
        }

        /// <summary>
        /// Returns one entry per control implementation when strType is "controls", otherwise one
        /// per requirement; each entry holds the item, the files attached to it directly and the
        /// files of evidence mapped to it.
        /// </summary>
        public async Task<List<object>> GetFileCollectionByParent(int intID, string strModule, string strType)
        {
            dynamic iList;
            #region Query building and execution
            // For controls the Id carried forward is the ControlImplementation id, while ParentId
            // and Title come from the joined SecurityControls row.
            if (strType == "controls")
            {
                // Do controls
                iList = await _context.ControlImplementation
                       .Join(_context.SecurityControls,
                              c => c.ControlID,
                              sc => sc.Id,
                              (c, sc) => new { c, sc })
                       .Where(t => t.c.TenantsId == _requestContext.TenantId && t.c.ParentId == intID && t.c.ParentModule == strModule)
                       .Select(t => new
                       {
                           t.c.Id,
                           t.sc.ControlId,
                           ParentId = t.sc.Id,
                           t.sc.Title,
                           t.c.AssessmentFrequency,
                           t.c.DateLastAssessed,
                           t.c.NextAssessmentDueDate
                       })
                       .ToListAsync();

                IEnumerable<object> ci = (IEnumerable<object>)iList;
                // Sorted in memory by Title through AlphanumericSorter; the requirements branch
                // keeps the order the database returns.
                iList = AlphanumericSorter.OrderByAlphanumeric<object>(ci, x => ((dynamic)x).Title).ToList();
            }
            else
            {
                // Do requirements
                iList = await _context.Requirements
                       .Where(r => r.TenantsId == _requestContext.TenantId && r.ParentId == intID && r.ParentModule == strModule)
                       .Select(r => new { r.Id, r.Title }).ToListAsync();
            }

            // These ids are matched against Files.ParentId together with ParentModule equal to
            // strType, so directly attached files count only if they were saved under that module
            // name.
            var ciIdList = new List<int>();
            foreach (var y in iList)
            {
                ciIdList.Add(y.Id);
            }

            var fcList = await _context.Files
                .Where(x => ciIdList.Contains(x.ParentId) && x.ParentModule == strType && x.TenantsId == _requestContext.TenantId)
                .OrderBy(x => x.ParentId)
                .ThenBy(x => x.TrustedDisplayName).Select(x => new { x.Id, x.TrustedDisplayName, x.UploadDate, x.ParentId })
                .ToListAsync();

            #region Find evidence
            // Evidence links are EvidenceMapping rows whose MappingType equals strType and whose
            // MappedID is one of the collected ids; evidence mapped to several items appears once
            // per mapping.
            var evidenceMappingList = await _context.EvidenceMapping
                   .Join(_context.Evidence,
                          r => r.EvidenceID,
                          ev => ev.Id,
                          (r, ev) => new { r, ev })
                   .Where(t => t.r.TenantsId == _requestContext.TenantId && ciIdList.Contains(t.r.MappedID) && t.r.MappingType == strType)
                   .Select(t => new { EvidenceId = t.ev.Id, ControlId = t.r.MappedID })
                   .ToListAsync();

            IEnumerable<int> evidenceList = evidenceMappingList.Select(x => x.EvidenceId);

            var flList = await _context.Files
                .Where(x => evidenceList.Contains(x.ParentId) && x.ParentModule == "evidence" && x.TenantsId == _requestContext.TenantId)
                .OrderBy(x => x.ParentId)
                .ThenBy(x => x.TrustedDisplayName).Select(x => new { x.Id, x.TrustedDisplayName, x.UploadDate, x.ParentId })
                .ToListAsync();

            // In-memory join that tags each evidence file with the item id it was mapped through,
            // so one file can be listed under several items.
            var efdlist = evidenceMappingList.Join(
                flList,
                ev => ev.EvidenceId,
                ef => ef.ParentId,
                (ev, ef) => new { ef.Id, ef.TrustedDisplayName, ef.UploadDate, ev.ControlId }
            ).ToList();

            var retval = new List<object>();
            // Each item is grouped by linear scans of the two lists, and items with no files still
            // appear, with empty ci and ev lists.
            foreach (var x in iList)
            {
                var ci = fcList.Where(y => y.ParentId == x.Id).ToList();
                var ev = efdlist.Where(y => y.ControlId == x.Id).ToList();
                retval.Add(new
                {
                    x,
                    ci,
                    ev
                });
            }
            #endregion
            #endregion
            return retval;
        }

        public async Task<int> GetFilesCount(int id, string module)
        {
            // Uses the same filters as GetFiles; the Include and the ordering do not change the
            // count.
            int retval = await _context.Files.AsNoTracking()
                .Include(x => x.UploadedBy)
                .Where(t => t.TenantsId == _requestContext.TenantId)
                .Where(t => t.ParentId == id && t.ParentModule == module)
                .OrderByDescending(s => s.UploadDate)
                .CountAsync();

            return retval;
        }

        public async Task<FilteredFilesResult> Filter(int intParentId, string strModule, string strSearch, string strSortBy, string strDirection, int intPage, int intPageSize)
        {
            // Arguments arrive URL-encoded; the search text is lower-cased here and the display
            // name is lower-cased in the query, which makes the match case-insensitive.
            strSearch = WebUtility.UrlDecode(strSearch).ToLower();
            strModule = WebUtility.UrlDecode(strModule);
            strSortBy = WebUtility.UrlDecode(strSortBy);
            strDirection = WebUtility.UrlDecode(strDirection);

            var allQuery = _context.Files.AsNoTracking()
                            .Include(x => x.UploadedBy)
                            .Where(t => t.TenantsId == _requestContext.TenantId);

            // A ParentId of 0, and the literal text "undefined" for module or search, mean that
            // field is not filtered.
            if (intParentId != 0)
            {
                allQuery = allQuery.Where(t => t.ParentId == intParentId);
            }
            if (strModule != "undefined")
            {
                allQuery = allQuery.Where(t => t.ParentModule == strModule);
            }
            if (strSearch != "undefined")
            {
                allQuery = allQuery.Where(t => t.TrustedDisplayName.ToLower().Contains(strSearch));
            }

            IOrderedQueryable<Files> sortedQuery;
            // Any direction other than exactly "Ascending" sorts descending, and an unknown sort
            // key falls back to Id.
            if (strDirection == "Ascending")
            {
                switch (strSortBy)
                {
                    case "id":
                        sortedQuery = allQuery.OrderBy(t => t.Id);
                        break;
                    case "trustedDisplayName":
                        sortedQuery = allQuery.OrderBy(t => t.TrustedDisplayName);
                        break;
                    case "size":
                        sortedQuery = allQuery.OrderBy(t => t.Size);
                        break;
                    case "uploadedBy":
                        sortedQuery = allQuery.OrderBy(t => t.UploadedBy.LastName);
                        break;
                    case "uploadDate":
                        sortedQuery = allQuery.OrderBy(t => t.UploadDate);
                        break;
                    default:
                        sortedQuery = allQuery.OrderBy(t => t.Id);
                        break;
                }
            }
            else
            {
                switch (strSortBy)
                {
                    case "id":
                        sortedQuery = allQuery.OrderByDescending(t => t.Id);
                        break;
                    case "trustedDisplayName":
                        sortedQuery = allQuery.OrderByDescending(t => t.TrustedDisplayName);
                        break;
                    case "size":
                        sortedQuery = allQuery.OrderByDescending(t => t.Size);
                        break;
                    case "uploadedBy":
                        sortedQuery = allQuery.OrderByDescending(t => t.UploadedBy.LastName);
                        break;
                    case "uploadDate":
                        sortedQuery = allQuery.OrderByDescending(t => t.UploadDate);
                        break;
                    default:
                        sortedQuery = allQuery.OrderByDescending(t => t.Id);
                        break;
                }
            }

            // A non-positive page size becomes 25 and a non-positive page becomes 1; page 3 with
            // size 25 skips 50 rows and takes the next 25.
            if (intPageSize <= 0)
            {
                intPageSize = 25;
            }
            if (intPage <= 0)
            {
                intPage = 1;
            }

            // TotalCount counts the whole filtered query rather than the returned page, which lets
            // callers work out the number of pages.
            return new FilteredFilesResult
            {
                Files = await sortedQuery.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync(),
                TotalCount = await sortedQuery.CountAsync()
            };
        }

        public async Task<IEnumerable<FileResponseModel>> GetAllByPart(int intParentID, string strModule, string strType, string strPart)
        {
            // Parent, module, part type and part id must all match exactly; results are ordered
            // oldest first by DateCreated.
            var allQuery = await _context.Files.AsNoTracking()
                             .Include(x => x.UploadedBy)
                             .Where(x => x.TenantsId == _requestContext.TenantId)
                             .Where(x => x.ParentId == intParentID && x.ParentModule == strModule && x.PartType == strType && x.PartId == strPart)
                             .OrderBy(s => s.DateCreated)
                             .ToListAsync();

            return _mapper.Map<List<FileResponseModel>>(allQuery);
        }

        public string RemoveIllegalCharacters(string fileName,
              CancellationToken cancellationToken = default)
        {
            // Removes every character in IllegalCharsPattern, so "a:b?.txt" becomes "ab.txt"; the
            // 100 ms timeout makes a pathological input throw RegexMatchTimeoutException instead
            // of running on.
            var addSafeFileName = Regex.Replace(
                fileName, IllegalCharsPattern, string.Empty,
                RegexOptions.None, TimeSpan.FromMilliseconds(100));

            return addSafeFileName;
        }

        /// <summary>
        /// Character class holding &lt; &gt; : / \ | ? * a double quote and a semicolon; in the
        /// verbatim string the doubled quote stands for one quote character.
        /// </summary>
        public const string IllegalCharsPattern = @"[<>:/\\|?*"";]";

        /// <summary>
        /// Makes display names unique within one parent record by adding (n) before the first dot,
        /// and returns how many rows were renamed.
        /// </summary>
        public async Task<int> RenameDuplicateFileNames(int parentId, string parentModule
            , CancellationToken cancellationToken = default)
        {
            // Files are processed in UploadDate order, so the oldest upload of a name keeps it
            // unchanged.
            var filesQuery = await _context.Files.AsNoTracking()
                            .Where(x => x.TenantsId == _requestContext.TenantId)
                            .Where(x => x.ParentId == parentId && x.ParentModule == parentModule)
                            .OrderBy(x => x.UploadDate)
                            .ToListAsync(cancellationToken);

            // Return early if no files are found
            if (filesQuery.Count == 0)
            {
                return 0;
            }

            var renameCounter = new Dictionary<string, int>(); // To track how many renames per filename
            var fileMap = new Dictionary<string, files>();    // To track updated filenames and their associated File objects

            // Process all files in memory
            foreach (var file in filesQuery)
            {
                // Handle null or empty filenames
                if (string.IsNullOrWhiteSpace(file.TrustedDisplayName))
                {
                    Console.WriteLine($"File with ID {file.Id} has a null or empty TrustedDisplayName. Generating default name.");
                    // A blank name is replaced by one built from the module, the parent id and the
                    // file id before the duplicate check runs.
                    file.TrustedDisplayName = $"{parentModule}_{parentId}_{file.Id}";
                }

                string newName = file.TrustedDisplayName;

                // Rename duplicates in memory
                while (fileMap.ContainsKey(newName))
                {
                    if (renameCounter.TryGetValue(file.TrustedDisplayName, out int count))
                    {
                        renameCounter[file.TrustedDisplayName]++;
                    }
                    else
                    {
                        renameCounter[file.TrustedDisplayName] = 1;
                    }

                    // Include file extension in the rename logic
                    string[] nameParts = file.TrustedDisplayName.Split('.', 2);
                    newName = nameParts.Length > 1
                        ? $"{nameParts[0]}({renameCounter[file.TrustedDisplayName]}).{nameParts[1]}"
                        : $"{nameParts[0]}({renameCounter[file.TrustedDisplayName]})";
                }

                // Add the file with the new name to the map
                fileMap.Add(newName, file);
            }

            // Perform database updates for renamed files (but not filehash or shahash)
            int updateCounter = 0;
            // Only entries whose final name differs from the entity's current name are written;
            // the entities were loaded untracked, so Update attaches each one and marks it
            // modified.
            foreach (var entry in fileMap)
            {
                var file = entry.Value;
                var updatedName = entry.Key;

                if (updatedName != file.TrustedDisplayName)
                {
                    Console.WriteLine($"Updating {file.TrustedDisplayName} to {updatedName}.");
                    file.TrustedDisplayName = updatedName;
                    _context.Files.Update(file);
                    Console.WriteLine($"Successfully updated {file.TrustedDisplayName} to {updatedName}.");
                    updateCounter++;
                }
            }
            // A single SaveChangesAsync covers all renames and is called even when none were made.
            await _context.SaveChangesAsync(cancellationToken);
            return updateCounter;
        }

        public async Task<Stream> DownloadFile(int id, string module, string fileName, string fileHash)
        {
            // Rejects names containing path separators, rooted paths, and anything
            // Path.GetFileName would shorten, so only a bare storage name reaches the store.
            if (string.IsNullOrEmpty(fileName)
                || fileName.IndexOfAny(new[] { '/', '\\' }) >= 0
                || Path.GetFileName(fileName) != fileName
                || Path.IsPathRooted(fileName))
            {
                throw new ArgumentException("Invalid file name.", nameof(fileName));
            }

            // Folder naming must match UploadFile and Delete: StoredFilesPath for physical
            // storage, tenant-module-id for blob storage, and null for any other store.
            string fileFolderName = _fileStore is PhysicalFileStore
                ? _coreSettings.StoredFilesPath
                : _fileStore is AzureBlobStore
                    ? _requestContext.TenantId + "-" + module + "-" + id.ToString()
                    : null;

            // The stored object name is the storage name plus ".aes", as UploadFile wrote it.
            var retrievedFile = await _fileStore.RetrieveFromStorage(fileFolderName, fileName + ".aes");

            if (_fileStore is PhysicalFileStore)
            {
                // The MD5 of the stored bytes must equal the hash recorded at upload, which
                // UploadFile computed over the encrypted content; a mismatch throws
                // ValidationException before any decryption.
                string md5Hash = FileHelpers.GetMD5HashFile(retrievedFile);
                if (md5Hash != fileHash)
                {
                    throw new ValidationException("The file retrieved from storage has been altered outside RenlaRen since it was uploaded.");
                }

                // The retrieved stream is disposed once its content has been copied, and the new
                // in-memory stream is rewound before it is returned.
                MemoryStream decryptedFile = await DecryptFileStream(retrievedFile);

                await retrievedFile.DisposeAsync();
                decryptedFile.Position = 0;
                return decryptedFile;
            }
            else
            {
                // Blob content is returned as stored, because UploadFile wrote the raw upload for
                // this store.
                return retrievedFile;
            }
        }

        /// <summary>
        /// Copies the stream into a new MemoryStream and rewinds it; the bytes are not transformed,
        /// and the input stays open for the caller to dispose.
        /// </summary>
        private async Task<Stream?> DecryptFileStream(Stream encryptedStream)
        {
            var decryptedStream = new MemoryStream();
            await encryptedStream.CopyToAsync(decryptedStream);
            decryptedStream.Position = 0;

            return decryptedStream;
        }

        /// <summary>
        /// Writes the bytes to storage and returns names and hashes but creates no database row.
        /// </summary>
        public async Task<UploadCompletionResult> UploadFile(int parentId, string module, IFormFile file, bool validateFile = true)
        {
            if (validateFile)
            {
                // When validateFile is false, the null, empty, extension and size checks are all
                // skipped.
                var validationResult = await Validate(file);
                if (!validationResult.Item1) return validationResult.Item2;
            }

            var fileList = await GetFiles(parentId, module);

            // When the parent already has files, the upload is wrapped in CustomFormFile under the
            // name GenerateUniqueFileName produces.
            if (fileList.ToArray().Length != 0)
            {
                var uniqueFileName = GenerateUniqueFileName(file.FileName, fileList.ToArray());
                file = new CustomFormFile(file, uniqueFileName);
            }

            var untrustedFileName = RemoveIllegalCharacters(file.FileName);
            // The HTML-encoded name feeds only the returned Id; TrustedDisplayName in the result
            // is the unencoded name with illegal characters removed.
            var trustedFileDisplayName = WebUtility.HtmlEncode(untrustedFileName);
            // Storage uses a random name, so the name the user supplied never becomes a stored
            // object name.
            var storageFileName = Path.GetRandomFileName();
            var idName = FileHelpers.CreateFileId($"{module}{parentId}{trustedFileDisplayName}");

            // Initialize variables
            string storageFolderName = string.Empty;
            string md5Hash = string.Empty;
            string sha256Hash = string.Empty;
            MemoryStream anonymizedStream = null;

            // Physical storage holds AES-encrypted bytes, and both hashes are taken over that
            // encrypted content, which is what DownloadFile checks against.
            async Task PrepareFileForPhysicalStorage()
            {
                anonymizedStream = await EncryptFile(file);
                md5Hash = FileHelpers.GetMD5HashFile(anonymizedStream);
                sha256Hash = FileHelpers.GetSHA256HashFile(anonymizedStream);
                storageFolderName = _coreSettings.StoredFilesPath;
            }

            // Blob storage receives the raw upload, hashed as is, under a folder named
            // tenant-module-parentId.
            async Task PrepareFileForAzureStorage()
            {
                anonymizedStream = new MemoryStream();
                await file.CopyToAsync(anonymizedStream);
                md5Hash = FileHelpers.GetMD5HashFile(anonymizedStream);
                sha256Hash = FileHelpers.GetSHA256HashFile(anonymizedStream);
                storageFolderName = _requestContext.TenantId + "-" + module + "-" + parentId.ToString();
            }

            if (_fileStore is PhysicalFileStore)
            {
                await PrepareFileForPhysicalStorage();
            }
            else if (_fileStore is AzureBlobStore)
            {
                await PrepareFileForAzureStorage();
            }
            else
            {
                // Any other IFileStore is rejected here, before anything is written.
                throw new InvalidCastException($"Expected an IFileStore implementation of type PhysicalFileStore or AzureFileStore.");
            }

            // Rewinds so the save starts at the first byte, wherever hashing left the position.
            anonymizedStream.Position = 0;
            await _fileStore.SaveToStorage(anonymizedStream, storageFileName + ".aes", storageFolderName);

            return new UploadCompletionResult
            {
                Status = "complete",
                Message = "upload complete",
                Id = idName,
                FullPath = Path.Combine(storageFolderName, storageFileName),
                TrustedDisplayName = untrustedFileName,
                TrustedStorageName = storageFileName,
                UploadDate = DateTime.UtcNow,
                FileHash = md5Hash,
                ShaHash = sha256Hash,
            };
        }

        /// <summary>
        /// Records a finished upload as a Files row; Id is a new Guid rather than the Id in
        /// uploadResult, and the uploader and audit fields are set to the current user.
        /// </summary>
        public async Task SaveFileToStorage(UploadCompletionResult uploadResult, int parentId, string module, long fileSize, string mimeType)
        {
            var uploadedById = _requestContext.UserId;

            var fileCreateModel = new files
            {
                TrustedDisplayName = uploadResult.TrustedDisplayName,
                TrustedStorageName = uploadResult.TrustedStorageName,
                Id = Guid.NewGuid().ToString(),
                UploadedById = uploadedById,
                Size = fileSize,
                MimeType = mimeType,
                FullPath = uploadResult.FullPath,
                UploadDate = DateTime.UtcNow,
                ParentId = parentId,
                ParentModule = module,
                FileHash = uploadResult.FileHash,
                ShaHash = uploadResult.ShaHash,
                TenantsId = _requestContext.TenantId,
                CreatedById = uploadedById,
                LastUpdatedById = uploadedById,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };

            _context.Files.Add(fileCreateModel);
            await _context.SaveChangesAsync();
        }

        public async Task<files> Delete(string id)
        {
            // Looks the file up within the current tenant only; an unknown id returns null and
            // touches no storage.
            var fileToDelete = await _context.Files
                .Where(x => x.Id == id)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (fileToDelete == null)
            {
                return null;
            }
            // Folder rules mirror UploadFile, so the ".aes" object removed is the one that was
            // written; any other store type leaves the folder empty.
            string folderPath = string.Empty;
            if (_fileStore is PhysicalFileStore)
            {
                folderPath = _coreSettings.StoredFilesPath;
            }
            else if (_fileStore is AzureBlobStore)
            {
                folderPath = _requestContext.TenantId + "-" + fileToDelete.ParentModule + "-" + fileToDelete.ParentId.ToString();
            }
            // Removal from storage is requested before the row is removed and the change is saved.
            _fileStore.DeleteFromStorage(folderPath, fileToDelete.TrustedStorageName + ".aes");
            _context.Files.Remove(fileToDelete);
            await _context.SaveChangesAsync();
            return fileToDelete;
        }

        public async Task DeleteUnencryptedFile(string fileName)
        {
            // Passes only the name plus ".aes", with no folder.
            await _fileStore.DeleteFromStorageUnencrypted(fileName + ".aes");
        }

        /// <summary>
        /// Generate a Unique File Name based on an existing FileName and that list of files for the current module and id. 
        /// First time through, file.(1).ext will be generated. 
        /// Second time through, file.(2).ext will be generated etc.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="currentFiles"></param>
        /// <returns></returns>
        private static string GenerateUniqueFileName(string fileName, IEnumerable<Files> currentFiles)
        {
            // Matches a base name that ends in digits in parentheses, such as "report(1)".
            Regex nameMatch = new Regex(@"\((\d+)\)$", RegexOptions.None, TimeSpan.FromSeconds(3)); // Must end in (int)
            string trimmedFileName = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            int count = 1;
            // Walks existing files oldest first. If "report.pdf" and then "report(1).pdf" are
            // stored, uploading "report.pdf" first gives "report(1)", which matches the second
            // file and becomes "report(2)", so the result is "report(2).pdf".
            foreach (Files file in currentFiles.Reverse())
            {
                if (trimmedFileName == Path.GetFileNameWithoutExtension(file.TrustedDisplayName)
                    && extension == Path.GetExtension(file.TrustedDisplayName))
                {
                    if (nameMatch.IsMatch(trimmedFileName))
                    {
                        // The replacement looks for count-1, so it only rewrites the suffix the
                        // previous match added.
                        trimmedFileName = trimmedFileName.Replace($"({count - 1})", $"({count})");

                    }
                    else { trimmedFileName = $"{trimmedFileName}({count})"; }
                    count++;
                }
            }
            return trimmedFileName + extension;
        }

        private async Task<(bool, UploadCompletionResult)> Validate(IFormFile file)
        {
            var result = new UploadCompletionResult();
            if (file == null)
            {
                // A null file returns a result carrying a message but no Status, unlike the other
                // failures.
                return (false, new UploadCompletionResult { Message = "No file provided" });
            }
            if (file.Length == 0)
            {
                return (false, new UploadCompletionResult { Status = "error", Message = "File is empty" });
            }

            string permittedExtensions = await _tenantService.GetPermittedFileExtensions();
            // Tenant extensions are split on commas and compared verbatim, without trimming,
            // against the lower-cased extension with its dot, such as ".pdf"; a file without an
            // extension passes only if an empty entry is listed.
            if (permittedExtensions.Split(",").All(s => s != Path.GetExtension(file.FileName)?.ToLower()))
            {
                result = new UploadCompletionResult { Status = "error", Message = "File is not an accepted file type" };
                return (false, result);
            }
            // The limit is converted with Convert.ToInt64 and compared directly with the upload's
            // byte length.
            if (file.Length > Convert.ToInt64(_coreSettings.FileSizeLimit))
            {
                result = new UploadCompletionResult { Status = "error", Message = "File size exceeds the limit of " + _coreSettings.FileSizeLimit.ToString() + " MB" };
                return (false, result);
            }
            return (true, result);
        }

        /// <summary>
        /// Uses AES with the configured key and the IV from ConfigurationExtensions.GetIv; default
        /// CBC mode with PKCS7 padding rounds output up to the next 16-byte block, so 100 bytes
        /// encrypt to 112 and 16 bytes to 32.
        /// </summary>
        private async Task<MemoryStream> EncryptFile(IFormFile file,
            CancellationToken cancellationToken = default)
        {
            await using var inputStream = file.OpenReadStream();
            using (var encryptor = Aes.Create().CreateEncryptor(_configuration.GenerateBytesFromKey(), Atlas.Launcher.ConfigurationExtensions.GetIv()))
            {
                var encryptedStream = new MemoryStream();
                // leaveOpen keeps the MemoryStream usable after the CryptoStream is disposed at
                // the end of the method.
                await using var encryptorStream = new CryptoStream(encryptedStream, encryptor, CryptoStreamMode.Write, leaveOpen: true);

                byte[] buffer = new byte[1024 * 1024]; // 1 MB buffer

                int bytesRead;
                while ((bytesRead = await inputStream.ReadAsync(buffer, cancellationToken)) > 0)
                {
                    await encryptorStream.WriteAsync(buffer.AsMemory(0, bytesRead), cancellationToken);
                }

                // Writes the final padded block; without this call the last partial block would be
                // missing from the output.
                await encryptorStream.FlushFinalBlockAsync(cancellationToken);
                encryptedStream.Position = 0; // Reset position for later reading

                return encryptedStream;
            }
        }

        /// <summary>
        /// Mirrors EncryptFile with the same key and IV and takes ownership of the input stream,
        /// disposing it. A wrong key or IV, or corrupted data, makes the final flush throw
        /// CryptographicException.
        /// </summary>
        private async Task<MemoryStream> DecryptFileStream(MemoryStream fileStream,
            CancellationToken cancellationToken = default)
        {
            await using var inputStream = fileStream;
            using (var decryptor = Aes.Create().CreateDecryptor(_configuration.GenerateBytesFromKey(), Atlas.Launcher.ConfigurationExtensions.GetIv()))
            {
                var decryptedStream = new MemoryStream();
                await using var decryptorStream = new CryptoStream(decryptedStream, decryptor, CryptoStreamMode.Write, leaveOpen: true);

                byte[] buffer = new byte[1024 * 1024]; // 1 MB buffer

                int bytesRead;
                while ((bytesRead = await inputStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                {
                    await decryptorStream.WriteAsync(buffer, 0, bytesRead, cancellationToken);
                }

                // The final flush strips the padding added during encryption.
                await decryptorStream.FlushFinalBlockAsync(cancellationToken);
                decryptedStream.Position = 0; // Reset position for later reading

                return decryptedStream;
            }
        }

        /// <summary>
        /// Fetches the file through DownloadFile, so the same name and hash checks apply, then
        /// renders it into an in-memory PDF.
        /// </summary>
        public async Task<Stream?> ConvertToPdf(int id, string module, string fileName, string fileHash, string fileType)
        {
            try
            {
                Stream stream = await DownloadFile(id, module, fileName, fileHash);

                // Create a memory stream to store the converted PDF
                var pdfStream = new MemoryStream();
                // fileType is an extension without a dot, compared case-insensitively.
                switch (fileType.ToLower())
                {
                    case "docx":
                        using (var document = new WordDocument(stream, FormatType.Docx))
                        using (var renderer = new DocIORenderer())
                        {
                            renderer.Settings.ChartRenderingOptions.ImageFormat = ExportImageFormat.Jpeg;
                            renderer.Settings.OptimizeIdenticalImages = true;

                            using (var pdfDocument = renderer.ConvertToPDF(document))
                            {
                                pdfDocument.Save(pdfStream);
                            }
                        }
                        break;

                    case "xlsx":
                        using (var excelEngine = new ExcelEngine())
                        {
                            var application = excelEngine.Excel;
                            application.DefaultVersion = ExcelVersion.Xlsx;
                            // Only the first worksheet of the workbook is rendered.
                            var workbook = application.Workbooks.Open(stream);
                            var worksheet = workbook.Worksheets[0];
                            XlsIORenderer renderer = new XlsIORenderer();

                            using (var pdfDocument = renderer.ConvertToPDF(worksheet))
                            {
                                pdfDocument.Save(pdfStream);
                            }
                        }
                        break;

                    case "xml":
                        using (var stringReader = new StreamReader(stream))
                        {
                            // xml content is read as text and passed to the Blink HTML converter
                            // with an empty base URL.
                            var htmlConverter = new HtmlToPdfConverter(HtmlRenderingEngine.Blink);
                            using (var pdfDocument = htmlConverter.Convert(await stringReader.ReadToEndAsync(), ""))
                            {
                                pdfDocument.Save(pdfStream);
                            }
                        }
                        break;

                    default:
                        throw new NotSupportedException($"File type '{fileType}' is not supported.");
                }

                pdfStream.Position = 0; // Reset the position for reading
                return pdfStream;
            }
            catch (Exception e)
            {
                // Every failure, including an unsupported type and the hash check in DownloadFile,
                // is rethrown as ArgumentException with the original as inner exception.
                Console.WriteLine($"Error converting file '{fileName}': {e.Message}");
                throw new ArgumentException($"{fileName} could not be converted to PDF.", e);
            }
        }
    }
}
