/*
 * Exposes HTTP endpoints for attached files and hands every operation to IFileStorageService,
 * keyed mostly by a parent id and parent module name. The controller maps service results to
 * FileResponseModel with AutoMapper where needed, and Filter wraps a page of results in ListView.
 * Create, DownloadFile and ConvertToPdf write an audit entry through IHistoryService, and only
 * after the storage call returns. Each action catches exceptions, logs them and answers 400 with
 * the exception message; Delete gives InvalidOperationException its own JSON body.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/files")]
public sealed class FileUploadController : Controller
{
    private readonly IMapper _mapper;
    /// <summary>
    /// All persistence, storage and lookup go through this service; the controller itself only maps
    /// results, writes audit entries and turns errors into responses.
    /// </summary>
    private readonly IFileStorageService _fileStorageService;
    private readonly IHistoryService _historyService;
    private readonly ILogger<FileUploadController> _logger;

    public FileUploadController(IMapper mapper, IFileStorageService fileStorageService, IHistoryService historyService, ILogger<FileUploadController> logger)
    {
        _mapper = mapper;
        _fileStorageService = fileStorageService;
        _historyService = historyService;
        _logger = logger;
    }

    [HttpPost]
    public async Task<ActionResult<FileResponseModel>> Create([FromBody] FileCreateModel f)
    {
        // This check sits outside the try, so binding errors return the ModelState dictionary
        // rather than a message string.
        if (!ModelState.IsValid) return BadRequest(ModelState);

        try
        {
            var result = await _fileStorageService.Create(f);
            var mappedResult = _mapper.Map<FileResponseModel>(result);
            // The "Upload" entry is written only after Create succeeds, so a failed create leaves
            // no audit entry; if the audit write itself throws, the file already exists but the
            // caller still gets 400.
            await _historyService.CreateAuditLog(f.ParentModule, f.ParentId, "Upload");
            return Ok(mappedResult);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.Create");
            return BadRequest(ex.Message);
        }
    }


    [HttpPut]
    public async Task<ActionResult<FileResponseModel>> Update([FromBody] FileUpdateModel f)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);

        try
        {
            // Unlike Create, an update writes no audit entry.
            var result = await _fileStorageService.Update(f);

            var entity = _mapper.Map<FileResponseModel>(result);
            return Ok(entity);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FilesController.Update");
            return BadRequest(ex.Message);
        }
    }

    [HttpGet("{parentId}/{parentModule}")]
    public async Task<ActionResult<FileResponseModel>> GetFiles(int parentId, string parentModule)
    {
        try
        {
            var result = await _fileStorageService.GetFiles(parentId, parentModule);
            var entity = _mapper.Map<List<FileResponseModel>>(result);

            return Ok(entity);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.GetFiles");
            return BadRequest(ex.Message);
        }
    }


    [HttpGet("getFileCollectionByParent/{parentId}/{parentModule}/{queryType}")]
    public async Task<IActionResult> GetFileCollectionByParent(int parentId, string parentModule, string queryType)
    {
        try
        {
            // The service result goes back unmapped, and queryType is passed through without any
            // checks here.
            var result = await _fileStorageService.GetFileCollectionByParent(parentId, parentModule, queryType);
            return Ok(result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.GetFileCollectionByParent");
            return BadRequest(ex.Message);
        }
    }


    [HttpGet("getFilesCount/{parentId}/{parentModule}")]
    public async Task<IActionResult> GetFilesCount(int parentId, string parentModule)
    {
        try
        {
            // The count comes back exactly as the service returns it.
            var result = await _fileStorageService.GetFilesCount(parentId, parentModule);
            return Ok(result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.GetFilesCount");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Filtering files by search text, sort by field, sort direction, page and page size.
    /// </summary>
    [HttpGet]
    [Route("filterFiles/{parentId}/{parentModule}/{searchText}/{sortByField}/{sortDirection}/{page}/{pageSize}")]
    public async Task<ActionResult<FilteredFilesResult>> Filter(int parentId, string parentModule, string searchText, string sortByField, string sortDirection, int page, int pageSize)
    {
        try
        {
            var result = await _fileStorageService.Filter(parentId, parentModule, searchText, sortByField, sortDirection, page, pageSize);
            // TotalItems carries the service's total count, not Items.Count, so a page of 10 out
            // of 57 matches reports 57 for the pager.
            var entities = new ListView<FileResponseModel>()
            {
                TotalItems = result.TotalCount,
                Items = _mapper.Map<List<FileResponseModel>>(result.Files)
            };

            return Ok(entities);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.Filter");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// GetAllByPart on file.
    /// </summary>
    [HttpGet]
    [Route("/api/files/getAllByPart/{parentId}/{parentModule}/{partType}/{partId}")]
    public async Task<ActionResult<List<FileResponseModel>>> GetAllByPart(int parentId, string parentModule, string partType, string partId)
    {
        try
        {
            var result = await _fileStorageService.GetAllByPart(parentId, parentModule, partType, partId);
            var entity = _mapper.Map<List<FileResponseModel>>(result);
            return Ok(entity);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.GetAllByPart");
            return BadRequest(ex.Message);
        }
    }

    //saving file into storage service
    [HttpPost("/api/files/file")]
    [DisableRequestSizeLimit]
    public async Task<ActionResult<UploadCompletionResult>> UploadFile([FromForm] int id, [FromForm] string module, IFormFile file)
    {
        try
        {
            // The form fields id and module go to the service together with the uploaded file, and
            // the last argument is always true. DisableRequestSizeLimit lifts the server's request
            // body size cap for this action only.
            var uploadResponse = await _fileStorageService.UploadFile(id, module, file, true);
            return Ok(uploadResponse);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.UploadFile");
            return BadRequest(ex.Message);
        }
    }

    [HttpDelete("{id}")]
    public async Task<ActionResult<FileResponseModel>> Delete(string id)
    {
        try
        {
            // Both catch branches answer HTTP 400. An InvalidOperationException gets a JSON object
            // with StatusCode and Message, and any other exception gets the plain message text;
            // the body on success is the service result.
            var result = await _fileStorageService.Delete(id);
            var entity = _mapper.Map<FileResponseModel>(result);

            return Ok(result);
        }
        catch (InvalidOperationException ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.Delete");
            return StatusCode(400, new { StatusCode = 400, Message = ex.Message });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.Delete");
            return BadRequest(ex.Message);
        }
    }

    [HttpDelete("/api/files/deleteUnencryptedFile/{fileName}")]
    public async Task<IActionResult> DeleteUnencryptedFile(string fileName)
    {
        try
        {
            // On success the response is 200 with no body; fileName is passed to the service
            // unchanged.
            await _fileStorageService.DeleteUnencryptedFile(fileName);
            return Ok();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.DeleteUnencryptedFile");
            return BadRequest(ex.Message);
        }
    }

    [HttpGet("/api/files/getfile/{id}")]
    public async Task<ActionResult<FileResponseModel>> GetFile(string id)
    {
        try
        {
            var result = await _fileStorageService.GetFile(id);
            var entity = _mapper.Map<FileResponseModel>(result);

            return Ok(entity);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.GetFile");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Downloading.
    /// </summary>
    [HttpGet("/api/files/downloadFile/{parentId}/{parentModule}/{fileName}/{fileHash}")]
    public async Task<IActionResult> DownloadFile(int parentId, string parentModule, string fileName, string fileHash)
    {
        try
        {
            // The "Download" audit entry is written only after the service has returned the
            // stream, and the stream is handed to Ok rather than File.
            var stream = await _fileStorageService.DownloadFile(parentId, parentModule, fileName, fileHash);
            await _historyService.CreateAuditLog(parentModule, parentId, "Download");
            return Ok(stream);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.DownloadFile");
            return BadRequest(ex.Message);
        }
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [HttpGet("/api/files/convertToPdf/{parentId}/{parentModule}/{fileName}/{fileHash}/{fileType}")]
    public async Task<IActionResult> ConvertToPdf(int parentId, string parentModule, string fileName, string fileHash, string fileType)
    {
        try
        {
            // This route is hidden from API explorer. It records the same "Download" audit action
            // as DownloadFile, while its error log names DownloadPdf.
            var stream = await _fileStorageService.ConvertToPdf(parentId, parentModule, fileName, fileHash, fileType);
            await _historyService.CreateAuditLog(parentModule, parentId, "Download");
            return Ok(stream);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.DownloadPdf");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Renames duplicate file names by adding a numeric suffix.
    /// </summary>
    [HttpPut("/api/files/renameDuplicateFileNames/{parentId}/{parentModule}")]
    public async Task<ActionResult<int>> RenameDuplicateFileNames(int parentId, string parentModule, CancellationToken cancellationToken = default)
    {
        try
        {
            // ASP.NET Core binds the CancellationToken to the request's abort signal, so a client
            // disconnect reaches the service; if the service throws on cancellation, the catch
            // turns that into a 400 like any other error.
            var result = await _fileStorageService.RenameDuplicateFileNames(parentId, parentModule, cancellationToken);
            return Ok(result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in FileUploadController.RenameDuplicateFileNames");
            return BadRequest(ex.Message);
        }
    }
}
