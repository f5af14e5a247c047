/*
 * Admin-only HTTP endpoints for managing export configurations, export groups and export records,
 * and the report template file attached to each export. Most actions pass their route or body
 * values to IExportOrchestrationService, turn a null result into 404, and turn a thrown exception
 * into a 400 whose body is the exception message. Template uploads also use IFileStorageService in
 * a fixed order: upload the file, save it to storage, list the export's files, then link the first
 * listed file's Id to the export. Replacing a template follows the same order and deletes the
 * previous file only at the end.
 */
using Asp.Versioning;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Modules.TemplatedExports.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace Atlas.Controllers
{
    /// <summary>
    /// Routes resolve under api/ExportOrchestration, and every action is offered for both API
    /// versions 1.0 and 2.0.
    /// </summary>
    [ApiController]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Route("api/[controller]")]
    public class ExportOrchestrationController : ControllerBase
    {
        private readonly ILogger<ExportOrchestrationController> _logger;
        private readonly IExportOrchestrationService _exportOrchestrationService;
        private readonly IFileStorageService _fileStorageService;
        private readonly IMapper _mapper;

        /// <summary>
        /// Allowed template extensions, held without the leading dot. IsValidTemplateType compares
        /// against them exactly, so "XLSX" or "Docx" is rejected.
        /// </summary>
        private readonly IList<string> _templateTypes = new List<string>() { "xlsx", "xlsm", "docx", "docm" };

        public ExportOrchestrationController(ILogger<ExportOrchestrationController> logger,
            IExportOrchestrationService exportOrchestrationService, IFileStorageService fileStorageService, IMapper mapper)
        {
            _logger = logger;
            _exportOrchestrationService = exportOrchestrationService;
            _fileStorageService = fileStorageService;
            _mapper = mapper;
        }

        #region Export Report Setup reqlated methods

        /// <summary>
        /// GET api/ExportOrchestration/{Id}. A null from the service becomes 404 with the Id in the
        /// message. Any exception is logged and its message is returned as 400.
        /// </summary>
        [HttpGet("{Id}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportConfig>> Find(int Id, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var export = await _exportOrchestrationService.Find(Id, cancellationToken);

                if (export is null)
                {
                    return NotFound($"Export configuration with ID '{Id}' not found.");
                }

                return Ok(export);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.Find");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// GET ExportGroup/{Id}. Works like Find but looks up a group, so a missing group gives
        /// 404.
        /// </summary>
        [HttpGet("ExportGroup/{Id}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportGroups>> FindGroup(int Id, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var export = await _exportOrchestrationService.FindGroup(Id, cancellationToken);

                if (export is null)
                {
                    return NotFound($"Export Group with ID '{Id}' not found.");
                }

                return Ok(export);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.FindGroup");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// An unknown GroupId does not give 404. The result goes back with 200 whatever the service
        /// returns.
        /// </summary>
        [HttpGet("GetExportListByGroup/{GroupId}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<List<ExportsResponseModel>>> GetExportListByGroup(int GroupId, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var exports = await _exportOrchestrationService.GetExportListByGroup(GroupId, cancellationToken);

                // Return the list even if empty (empty list is valid result)
                return Ok(exports);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.GetExportListByGroup");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns every export the service lists, with no paging or filtering here.
        /// </summary>
        [HttpGet("GetList")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<List<ExportsResponseModel>>> GetList(CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var exports = await _exportOrchestrationService.GetList(cancellationToken);

                return Ok(exports);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.GetList");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Unlike most actions here, this one skips the ModelState check. Failures get an "Unable
        /// to get document tokens: " prefix on the exception message.
        /// </summary>
        [HttpGet, Authorize(Roles = "Administrator"), Route("ReportTemplateWordTableTagList/{UUID}")]
        public async Task<ActionResult<List<ExportTableTokens>>> GetTableTagList(string UUID, CancellationToken cancellationToken = default)
        {
            try
            {
                List<ExportTableTokens> response = await _exportOrchestrationService.GetWordTableTagList(UUID, cancellationToken);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.GetTableTagList");
                return BadRequest("Unable to get document tokens: " + ex.Message);
            }
        }

        /// <summary>
        /// Group list. The catch block logs it under the GetList name, so both list endpoints write
        /// the same log text.
        /// </summary>
        [HttpGet("ExportGroup/GetList")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<List<ExportsResponseModel>>> GetGroupList(CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var exports = await _exportOrchestrationService.GetGroupList(cancellationToken);

                return Ok(exports);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.GetList");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Same lookup as Find, but keyed by the string UUID instead of the numeric Id.
        /// </summary>
        [HttpGet("ByUuid/{UUID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportConfig>> FindByUuid(string UUID, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var export = await _exportOrchestrationService.FindByUuid(UUID, cancellationToken);

                if (export is null)
                {
                    return NotFound($"Export configuration with UUID '{UUID}' not found.");
                }

                return Ok(export);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.FindByUuid");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// This action alone maps exceptions to two status codes. ApplicationException must be
        /// caught before Exception because the more general catch would otherwise take it.
        /// </summary>
        [HttpPut("UpdateExportConfig/{UUID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportConfig>> UpdateExportConfiguration(string UUID, [FromBody] ExportConfig exportConfig, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                // Validate that export configuration data is provided
                if (exportConfig is null)
                    return BadRequest("Export configuration data is required.");

                var updatedExport = await _exportOrchestrationService.UpdateExportConfig(UUID, exportConfig, cancellationToken);

                return Ok(updatedExport);
            }
            catch (ApplicationException appEx)
            {
                _logger.LogInformation(appEx, "Error when updating the ExportConfig");
                // The message test is case-sensitive, so only the exact text "not found" gives
                // 404. For example, "Export not found" returns 404, while "Export Not Found"
                // returns 400.
                if (appEx.Message.Contains("not found"))
                    return NotFound(appEx.Message);
                return BadRequest(appEx.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.Update");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// The service's result passes through AutoMapper to ExportGroups before it is returned. A
        /// null result means the Id was not found and gives 404.
        /// </summary>
        [HttpPut("ExportGroup/{Id}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportGroups>> UpdateExportGroup(int Id, [FromBody] ExportGroups exportRecord, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var result = await _exportOrchestrationService.UpdateExportGroup(Id, exportRecord, cancellationToken);
                if (result is null)
                {
                    return NotFound($"Export Group record with ID {Id} not found.");
                }
                var response = _mapper.Map<ExportGroups>(result);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.UpdateExportGroup");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// PUT api/ExportOrchestration/{UUID}. The response body is the service result mapped to
        /// atlas.Models.Exports, not the ExportsUpdateModel that was sent.
        /// </summary>
        [HttpPut("{UUID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportsUpdateModel>> UpdateExportRecord(string UUID, [FromBody] ExportsUpdateModel exportRecord, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var result = await _exportOrchestrationService.UpdateExportRecord(UUID, exportRecord, cancellationToken);
                if (result is null)
                {
                    return NotFound($"Export record with UUID {UUID} not found.");
                }
                var response = _mapper.Map<atlas.Models.Exports>(result);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.UpdateByUuid");
                return BadRequest(ex.Message);
            }
        }

        #endregion


        #region export metadata methods
        /// <summary>
        /// POST api/ExportOrchestration. The created configuration comes back with 200, not 201.
        /// </summary>
        [HttpPost, Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ExportsCreateModel>> Create([FromBody] ExportsCreateModel exportRecord, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var response = await _exportOrchestrationService.CreateExportConfig(exportRecord, cancellationToken);

                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.Create");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Rejects a duplicate group name with 400 before creating anything.
        /// </summary>
        [HttpPost, Authorize(Roles = "Administrator"), Route("ExportGroup")]
        public async Task<ActionResult<ExportGroupsCreateModel>> CreateGroup([FromBody] ExportGroupsCreateModel exportRecord, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The name lookup runs outside the try block, so an exception here is not logged or
            // converted by this action.
            var exportGroupByName = await _exportOrchestrationService.FindByName(exportRecord.Name, cancellationToken);
            if (exportGroupByName != null)
            {
                return BadRequest("Group Name " + exportRecord.Name + " already exists.");
            }

            try
            {
                var response = await _exportOrchestrationService.CreateExportGroup(exportRecord, cancellationToken);

                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.CreateExportGroup");
                return BadRequest(ex.Message);
            }
        }
        #endregion

        #region report template related methods
        /// <summary>
        /// Lists the tokens the service finds in the template of the export with this UUID. The
        /// error text has the same prefix as GetTableTagList.
        /// </summary>
        [HttpGet, Authorize(Roles = "Administrator"), Route("ReportTemplateTokens/{UUID}")]
        public async Task<ActionResult<List<ExportDocToken>>> GetDocumentTokens(string UUID, CancellationToken cancellationToken = default)
        {
            try
            {
                List<ExportDocToken> response = await _exportOrchestrationService.GetDocTokensAsync(UUID, cancellationToken);
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.GetDocumentTokens");
                return BadRequest("Unable to get document tokens: " + ex.Message);
            }
        }

        /// <summary>
        /// First template upload for an export. Rejects a bad extension, an unknown UUID, or an
        /// export that already has a FilesId, all with 400, before any storage work begins.
        /// </summary>
        [HttpPost, Authorize(Roles = "Administrator"), Route("ReportTemplate/{UUID}")]
        public async Task<ActionResult<UploadCompletionResult>> UploadReportTemplate(string UUID, IFormFile file, CancellationToken cancellationToken)
        {
            // For "report.docx", GetExtension returns ".docx" and the dot is stripped to give
            // "docx". A name with no extension gives "", which fails the check.
            var fileExtension = Path.GetExtension(file.FileName).Replace(".", "");
            if (!IsValidTemplateType(fileExtension))
            {
                return BadRequest("Invalid Report Template Type (" + fileExtension + ")");
            }

            // The record lookup is outside the try block, so its exceptions reach the caller
            // unhandled by this action.
            var exportRecordFromDb = await _exportOrchestrationService.FindByUuid(UUID, cancellationToken);
            if (exportRecordFromDb is null)
            {
                return BadRequest("UUID, " + UUID + " was not found in Exports table.");
            }

            // A non-empty FilesId means a template is already linked. Replacing it is the job of
            // UpdateReportTemplate.
            if (!string.IsNullOrEmpty(exportRecordFromDb.FilesId))
            {
                return BadRequest("Export already has a Report Template assigned. Use Delete and then re-upload to replace current template.");
            }


            try
            {
                // The file is stored under the export's numeric Id and the "exports" category. The
                // same pair is used to list it back just below.
                UploadCompletionResult fileResult = await _fileStorageService.UploadFile(exportRecordFromDb.Id, "exports", file);
                await _fileStorageService.SaveFileToStorage(fileResult, exportRecordFromDb.Id, "exports", file.Length, file.ContentType);

                // The first entry of the export's file list becomes its template. If the list is
                // empty, results[0] throws, and the catch returns that as 400.
                var filesResult = await _fileStorageService.GetFiles(exportRecordFromDb.Id, "exports");
                var results = _mapper.Map<List<FileResponseModel>>(filesResult);

                await _exportOrchestrationService.UpdateExportFile(UUID, results[0].Id, cancellationToken);

                return Ok(fileResult);
            }
            catch (Exception ex)
            {
                // Unlike the other catch blocks, this one returns the message without logging the
                // exception.
                return BadRequest("Unable to save file to storage " + ex.Message);
            }

        }

        /// <summary>
        /// Replaces an existing template. A missing export gives 404 here, while the first-upload
        /// action returns 400 for the same case.
        /// </summary>
        [HttpPost, Authorize(Roles = "Administrator"), Route("ReportTemplateUpdate/{UUID}")]
        public async Task<ActionResult<UploadCompletionResult>> UpdateReportTemplate(string UUID, IFormFile file, CancellationToken cancellationToken)
        {
            var fileExtension = Path.GetExtension(file.FileName).Replace(".", "");
            if (!IsValidTemplateType(fileExtension))
            {
                return BadRequest("Invalid report template type (" + fileExtension + ")");
            }

            var exportRecordFromDb = await _exportOrchestrationService.FindByUuid(UUID, cancellationToken);
            if (exportRecordFromDb is null)
            {
                return NotFound("Export record for UUID " + UUID + " was not found.");
            }

            // Keeps the old file's Id before anything changes, so that exactly that file can be
            // deleted once the new one is linked.
            var originalFilesId = exportRecordFromDb.FilesId;
            if (string.IsNullOrEmpty(originalFilesId))
            {
                // An export with no template is refused, and the message points the caller to the
                // first-upload route.
                return BadRequest("No existing report template to update. Please use POST /api/ReportTemplate/" + UUID + " to upload a template.");
            }

            try
            {
                UploadCompletionResult fileResult = await _fileStorageService.UploadFile(exportRecordFromDb.Id, "exports", file);
                await _fileStorageService.SaveFileToStorage(fileResult, exportRecordFromDb.Id, "exports", file.Length, file.ContentType);
                
                var filesResult = await _fileStorageService.GetFiles(exportRecordFromDb.Id, "exports");
                // An empty list is checked here explicitly, so the [0] access below cannot fail
                // for that reason.
                if (!filesResult.Any())
                {
                    return BadRequest("Unable to retrieve file list after upload.");
                }

                var mappedResult = _mapper.Map<List<FileResponseModel>>(filesResult);

                // As in the first upload, the first entry of the file list becomes the export's
                // template. If linking it fails, the export keeps its original template and the
                // old file is left in place.
                if (await _exportOrchestrationService.UpdateExportFile(UUID, mappedResult[0].Id, cancellationToken) is null)
                {
                    return BadRequest("Unable to link the new report template file.");
                }

                // The old file is deleted only after the new one has been uploaded, saved, found
                // in the file list and linked. If any earlier step throws, the original template
                // is left in place.
                await _fileStorageService.DeleteUnencryptedFile(originalFilesId);

                // The body is the storage upload result for the new file, not the refreshed file
                // list or the export record.
                return Ok(fileResult);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ExportOrchestrationController.UpdateReportTemplate");
                return BadRequest("Unable to update report template file " + ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// Scans _templateTypes in order with exact, case-sensitive string equality. It returns
        /// true on the first match and false once the list is exhausted, so an empty or null input
        /// returns false.
        /// </summary>
        [NonAction]
        private bool IsValidTemplateType(string templateType)
        {
            for (int i = 0; i < _templateTypes.Count; i++)
            {
                if (_templateTypes[i] == templateType)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
