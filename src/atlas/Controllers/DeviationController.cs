/*
 * Exposes HTTP endpoints for reading, creating, updating and deleting deviation records, listing a
 * deviation's attachments by issue, and exporting a security plan's deviations as a FedRAMP
 * deviation request file. Each endpoint hands its work to an injected service and maps entities to
 * DeviationResponseModel through AutoMapper. Exceptions are logged and returned as 400 with the
 * exception message, except in the attachments endpoint, which puts the message inside its list.
 * Create and Update run ModelState and then Validate before calling the service. Read endpoints
 * can fill DrNumber from "dr_number" properties stored against each deviation's parent issue.
 */
using atlas.Controllers;
using Asp.Versioning;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using HotChocolate;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Hosting.Internal;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Text.Json;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [ApiController]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Route("api/deviations")]
    public class DeviationController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IDeviationService _deviationService;
        private readonly ILogger<DeviationController> _logger;
        /// <summary>
        /// Used only by the export endpoint, to load the security plan before building the file.
        /// </summary>
        private readonly ISecurityPlanService _securityPlanService;
        /// <summary>
        /// Used only by the export endpoint, to upload the generated file and record it against the
        /// security plan.
        /// </summary>
        private readonly IFileStorageService _fileStorageService;
        /// <summary>
        /// Read only by the AssignDrNumber helpers, which look up "dr_number" properties.
        /// </summary>
        private readonly IPropertyService _propertyService;
        public DeviationController(IMapper mapper, IDeviationService deviationService, ILogger<DeviationController> logger, IFileStorageService fileStorageService, ISecurityPlanService securityPlanService, IPropertyService propertyService)
        {
            _deviationService = deviationService;
            _securityPlanService = securityPlanService;
            _fileStorageService = fileStorageService;
            _mapper = mapper;
            _logger = logger;
            _propertyService = propertyService;
        }

        /// <summary>
        /// Hidden from routing and API docs; returns every rule failure joined with newlines, so
        /// the caller gets all problems at once rather than only the first.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(DeviationCreateModel p)
        {
            string errors = string.Empty;
            
            // The null-conditional Trim makes null, empty and whitespace-only values all count as
            // missing.
            if (string.IsNullOrEmpty(p.DeviationType?.Trim())) { errors += "Deviation Type is required.\n"; }
            if (string.IsNullOrEmpty(p.Rationale?.Trim())) { errors += "Rationale is required.\n"; }
            
            // DeviationType is compared exactly and case-sensitively, so a type differing only in
            // spacing or case skips these type-specific checks.
            if (p.DeviationType == "False Positive (FP)" && string.IsNullOrEmpty(p.EvidenceDescription?.Trim())) { errors += "You must enter an evidence description for a False Positive.\n"; }
            
            // "RA & OR" matches both this block and the next one, so it needs operational impacts,
            // a risk justification and a requested rating; with all three blank it collects three
            // errors.
            if (p.DeviationType == "Operational Requirements (OR)" || p.DeviationType == "RA & OR")
            {
                if (string.IsNullOrEmpty(p.OperationalImpacts?.Trim())) { errors += "You must enter operational impacts for an Operational Requirements deviation.\n"; }
            }

            if (p.DeviationType == "Risk Adjustment (RA)" || p.DeviationType == "RA & OR")
            {
                if (string.IsNullOrEmpty(p.RiskJustification?.Trim())) { errors += "You must enter a risk justification for a Risk Adjustment deviation.\n"; }
                if (string.IsNullOrEmpty(p.RequestedImpactRating?.Trim())) { errors += "Requested Risk Rating is required.\n"; }
            }
            
            // An empty string means the model passed; Create and Update treat anything else as a
            // 400 body.
            return errors;
        }
        [HttpGet("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        public async Task<ActionResult<DeviationResponseModel>> Find(int id)
        {
            
            try
            {
                // Any exception from the service or the mapper falls through to the catch and
                // becomes a 400 carrying its message.
                var record = await _deviationService.Find(id);
                var mappedResult = _mapper.Map<DeviationResponseModel>(record);
                return Ok(mappedResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.Find");
                return BadRequest(e.Message);
            }
        }


        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        [Route("getbyIssue/{issueId}/{includeDrNumber:bool?}")]
        public async Task<ActionResult<DeviationResponseModel>> GetByIssue(int issueId, bool includeDrNumber = true)
        {
            
            try
            {
                var record = await _deviationService.GetByIssue(issueId);
                var mappedResult = _mapper.Map<DeviationResponseModel>(record);
                // The issue id is passed because the dr_number property is stored against the
                // issue, not the deviation.
                if (includeDrNumber) { AssignDrNumber(issueId, mappedResult); }
                return Ok(mappedResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.GetByIssue");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Unlike the other reads, this returns the list directly, so it has no 400 path.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        [Route("getAttachmentsbyIssue/{issueId}")]
        public async Task<List<string>> GetAttachmentsByIssue(int issueId)
        {
            try
            {
                var record = await _deviationService.GetAttachmentsByIssue(issueId);
                return record;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.GetAttachmentsByIssue");
                // On failure the caller still gets a 200 with a one-item list such as "Error:
                // <message>", so only the text tells it apart from a real attachment name.
                return new List<string>() { "Error: " + e.Message };
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        [Route("getAllBySecurityPlan/{sspId}/{includeDrNumber:bool?}")]
        public async Task<ActionResult<List<DeviationResponseModel>>> GetAllBySecurityPlan(int sspId, bool includeDrNumber = true)
        {
            
            try
            {
                var records = await _deviationService.GetBySecurityPlan(sspId);
                var mappedResults = _mapper.Map<List<DeviationResponseModel>>(records);
                // The entity list is passed as well because the parent issue ids used for the
                // property lookup are read from the entities.
                if(includeDrNumber){AssignDrNumber(sspId, records, mappedResults);}
                return Ok(mappedResults);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.GetAllBySecurityPlan");
                return BadRequest(e.Message);
            }
        }

        /// <summary>
        /// Write endpoints leave out the ReadOnly role that the read endpoints allow.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser")]
        public async Task<ActionResult<DeviationResponseModel>> Create([FromBody] DeviationCreateModel record)
        {

            // Attribute validation runs first; Validate then enforces the rules that depend on
            // DeviationType.
            if (!ModelState.IsValid) { return BadRequest(ModelState); }
            string modelErrors = Validate(record);
            if (modelErrors != string.Empty) { return BadRequest(modelErrors); }

            try
            {
                var savedRecord = await _deviationService.Create(record);
                var mappedResult = _mapper.Map<DeviationResponseModel>(savedRecord);
                return Ok(mappedResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.Create");
                return BadRequest(e.Message);
            }
        }

        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser")]
        public async Task<ActionResult<DeviationResponseModel>> Update(int id, [FromBody] DeviationCreateModel newRecord)
        {

            if (!ModelState.IsValid) { return BadRequest(ModelState); }
            // The body's Id must be positive, but the service is called with the route id, so the
            // two are not checked against each other.
            if (newRecord.Id <= 0) { return BadRequest("Invalid ID provided for updating the record."); }
            string modelErrors = Validate(newRecord);
            if (modelErrors != string.Empty) { return BadRequest(modelErrors); }
            
            try
            {
                var savedRecord = await _deviationService.Update(id, newRecord);
                // A null from the service is reported as 404 rather than mapped.
                if (savedRecord == null) return NotFound();
                var mappedResult = _mapper.Map<DeviationResponseModel>(savedRecord);
                return Ok(mappedResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.Update");
                return BadRequest(e.Message);
            }
        }


        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser")]
        public async Task<ActionResult<DeviationResponseModel>> Delete(int id)
        {
            try
            {
                var deletedRecord = await _deviationService.Delete(id);
                // The response carries the record as the service returned it from the delete.
                var mappedResult = _mapper.Map<DeviationResponseModel>(deletedRecord);
                return Ok(mappedResult);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in DeviationController.Delete");
                return BadRequest(e.Message);
            }


        }
        
        /// <summary>
        /// Builds the export file, stores it in file storage under the security plan and returns
        /// the upload result rather than the file itself.
        /// </summary>
        [HttpGet("export/fedramp/rev5/byssp/{sspId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, ReadOnly")]
        public async Task<ActionResult<UploadCompletionResult?>> ExportFedrampDeviationRequestExport([FromServices] IFedrampExportService fedrampExportService, [FromServices] IIssueService issueService, int sspId, CancellationToken cancellationToken = default)
        {

            try
            {
                var securityPlan = await _securityPlanService.Get(sspId, cancellationToken);
                if (securityPlan == null) { return NotFound($"Security Plan #{sspId} was not found."); }
                // The export service takes a list of plans, so the single plan is wrapped in a
                // one-item list.
                var securityPlanList = new List<security_plans>();
                securityPlanList.Add(securityPlan);
                // Item1 holds the deviations and Item2 their related issues, both passed to the
                // export service.
                var deviationsResults = await _deviationService.GetBySecurityPlanForExport(issueService, sspId);
                var fedrampDeviations = deviationsResults.Item1;
                var fedrampDeviationIssues = deviationsResults.Item2;
                
                // The variant is fixed to "Fennevia", so only the fennevia mapping file is ever
                // chosen here; the standard path is reached only if this value changes.
                var fedrampExportVariant = "Fennevia";
                var deviationRequestFileName = string.Empty;
                
                // Default to Fennevia variant
                if (fedrampExportVariant == "Fennevia")
                {
                    deviationRequestFileName = "Exports/Resources/FedRAMP/byotmap/exportconfig_deviationrequest_fennevia.json";
                }
                else
                {
                    deviationRequestFileName = "Exports/Resources/FedRAMP/byotmap/exportconfig_deviationrequest_standard.json";
                }
                
                // Passes default file metadata, so any naming or metadata comes from the export
                // service.
                var fedrampDeviationRequestMapResult = await fedrampExportService.ExportFedrampDeviationRequestExport(securityPlanList, fedrampDeviations, fedrampDeviationIssues, deviationRequestFileName, default(IFedrampExportService.FileMetaData), cancellationToken);
                using var memoryStream = new MemoryStream();
                // The generated stream is copied into memory so it can be wrapped as an IFormFile
                // for the storage service.
                await fedrampDeviationRequestMapResult.FileStream.CopyToAsync(memoryStream, cancellationToken);
                IFormFile formFile = new FormFile(memoryStream, 0, memoryStream.Length, fedrampDeviationRequestMapResult.FileDownloadName, fedrampDeviationRequestMapResult.FileDownloadName) { Headers = new HeaderDictionary(), ContentType = fedrampDeviationRequestMapResult.ContentType };
                // UploadFile runs first because SaveFileToStorage takes its result; the memory
                // stream stays open until the method returns.
                var uploadResult = await _fileStorageService.UploadFile(sspId, "securityplans", formFile, true);
                await _fileStorageService.SaveFileToStorage(uploadResult, sspId, "securityplans", formFile.Length, formFile.ContentType);
                return Ok(uploadResult);
            }
            catch(Exception e)
            {
                // This catch also covers cancellation, so a cancelled export is reported as a 400.
                _logger.LogError(e, "Error in DeviationController.ExportFedrampDeviationRequestExport");
                return BadRequest(e.Message);
            }
        }
        

        /// <summary>
        /// Sets DrNumber from the first "dr_number" property on the issue, or null when none
        /// exists; a null mapped result is skipped.
        /// </summary>
        private void AssignDrNumber(int issueId, DeviationResponseModel mappedResult) {
            if (mappedResult == null) { return; }
            var drProps = _propertyService.GetByParent(issueId, "issues");
            var mappedResultProp = drProps.FirstOrDefault(x => x.Key == "dr_number");
            mappedResult.DrNumber = mappedResultProp?.Value;
        }

        /// <summary>
        /// Fills DrNumber for a whole security plan with one property fetch instead of one lookup
        /// per deviation.
        /// </summary>
        private void AssignDrNumber(int sspId, List<Deviations> deviations, List<DeviationResponseModel> mappedResults) {
            if(mappedResults == null) { return; }
            var drProps = _propertyService.GetBySecurityPlan(sspId);
            // These parent issue ids limit the plan's properties to ones belonging to the listed
            // deviations' issues.
            var issueIds = deviations.Select(x => x.ParentIssueId).ToList();
            var foundDrNumberProps = drProps.Where(x => issueIds.Contains(x.ParentId) && x.Key == "dr_number").ToList();
            // When no matching property exists, each DrNumber keeps whatever the mapper set.
            if(foundDrNumberProps.Count > 0) {
                foreach(var mappedResult in mappedResults) {
                    // Example: deviations on issues 7 and 9 with a dr_number only for issue 7 give
                    // issue 7's value to the first and null to the second; duplicates for one
                    // issue resolve to the first found.
                    mappedResult.DrNumber = foundDrNumberProps.FirstOrDefault(x => x.ParentId == mappedResult.ParentIssueId && x.ParentModule == "issues")?.Value;
                }
            }
        }

    }
}
