/*
 * Serves policy records and their Word template documents for the signed-in user, limited to that
 * user's tenant. Policy reads start from the role-filtered query from _rbacService and add a
 * tenant filter. Find and Get load one policy with its related users, facility and organization
 * and map it to a PolicyViewModel; UpdatePolicyTemplateDoc reuses Get for its history snapshot.
 * The template endpoints pass documents between file storage and the document engine to upload,
 * convert to HTML, export with parameters filled in, and replace a template from edited HTML.
 * CheckPolicyTemplateFile repairs the link between a policy and its template file record.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using OneOf.Types;
using Newtonsoft.Json;
using Atlas.Application.Entities;
using System.Data;
using atlas.Helpers;
using Atlas.ResponseModels;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Microsoft.AspNetCore.Identity;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using OneOf;
using System.IO;

namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {

        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            // The role-filtered query is narrowed further by tenant below, so a policy must pass
            // both filters to be found.
            var db = _rbacService.FindByUser<Models.policies>(User.Identity.Name);

            Models.policies obj = null;
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Because both Id and tenant are filtered, a policy in another tenant returns 404 just
            // like an id that does not exist. Ordering by Id before FirstOrDefaultAsync makes the
            // pick deterministic.
            obj = await db
                .AsNoTracking()
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .Include(x => x.PolicyParameters)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (obj == null)
                return NotFound();

            var result = _mapper.Map<PolicyViewModel>(obj);

            // The audit entry is written only after a successful load, so a 404 leaves no "View"
            // record.
            await _historyService.CreateAuditLog("policies", obj.Id, "View");
            return Ok(result);
        }

        /// <summary>
        /// NonAction keeps this helper out of routing. Unlike Find, it does not include
        /// PolicyParameters, writes no audit log and returns null instead of NotFound.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<PolicyViewModel> Get(int intId)
        {
            var db = _rbacService.FindByUser<Models.policies>(User.Identity.Name);

            Models.policies obj = null;
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            obj = await db
                .AsNoTracking()
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (obj == null)
                return null;

            var result = _mapper.Map<PolicyViewModel>(obj);

            return result;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("/api/policies/wordDocumentToHTMLString")]
        public async Task<string> GetHTMLFromDocument([FromServices] IDocumentEngineService documentEngineService, IFormFile file, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The uploaded file goes straight to the document engine and is not stored.
            var result = await documentEngineService.GetHTMLFromDocument(file, cancellationToken);
            return result;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("/api/policies/getPolicyTemplateFromFile")]
        public async Task<object> GetPolicyTemplateFromFile(
            [FromServices] IFileStorageService fileStorageService,
            [FromServices] IDocumentEngineService documentEngineService,
            [FromForm] string fileId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The later assignments use the same property names in the same order, so C# treats
            // them as this same anonymous type. If nothing is assigned, the defaults are empty
            // strings.
            var result = new { fileName = "", html = "" };

            var file = await fileStorageService.GetFile(fileId);
            // The return type is Task<object>, so NotFound is returned as an object the same way
            // Ok(result) is.
            if (file == null)
            {
                return NotFound();
            }

            try
            {
                // First attempt: download the stored file and convert it to HTML.
                using (var fileStream = await fileStorageService.DownloadFile(file.ParentId, file.ParentModule, file.TrustedStorageName, file.FileHash))
                {
                    var fileName = file.TrustedDisplayName;
                    var html = await documentEngineService.GetHTMLFromDocumentStream(fileStream, cancellationToken);
                    
                    result = new
                    {
                        fileName = fileName,
                        html = html
                    };
                }
            }
            catch (IOException)
            {
                // On an IOException, the file at FullPath is opened with FileShare.None and closed
                // at once, then the download is tried one more time. If the exclusive open fails,
                // its IOException leaves the action. Errors from the second attempt are not
                // caught.
                using (FileStream fileStream = new FileStream(file.FullPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    fileStream.Close();
                }

                using (var fileStream = await fileStorageService.DownloadFile(file.ParentId, file.ParentModule, file.TrustedStorageName, file.FileHash))
                {
                    var fileName = file.TrustedDisplayName;
                    var html = await documentEngineService.GetHTMLFromDocumentStream(fileStream, cancellationToken);

                    result = new
                    {
                        fileName = fileName,
                        html = html
                    };
                }
            }

            return Ok(result);
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("/api/policies/uploadPolicyTemplateDoc")]
        public async Task<object> UploadPolicyTemplateDoc(
            [FromServices] IUserService userService,
            [FromServices] IFileStorageService fileStorageService,
            [FromServices] IDocumentEngineService documentEngineService,
            [FromForm] int id,
            [FromForm] string module,
            IFormFile file,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user record supplies UploadedById for the new file record.
            var user = await userService.GetUserByUserName(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var uploadResult = await fileStorageService.UploadFile(id, module, file, true);

            var model = new FileCreateModel
            {

                ParentId = id,
                ParentModule = module,
                Size = file.Length,
                MimeType = file.ContentType,
                FileHash = uploadResult.FileHash,
                TrustedDisplayName = uploadResult.TrustedDisplayName,
                TrustedStorageName = uploadResult.TrustedStorageName,
                FullPath = uploadResult.FullPath,
                UploadedById = user.Id,
                UploadDate = DateTime.UtcNow
            };

            // fileName receives whatever Create returns, not TrustedDisplayName.
            // UpdatePolicyTemplateDoc reads .Id from the same call, so the response's fileName is
            // that returned record as serialized.
            var newFileRecord = await fileStorageService.Create(model);
            var fileName = newFileRecord;
            // HTML is produced from the uploaded IFormFile, not from the stored copy.
            var html = await documentEngineService.GetHTMLFromDocument(file, cancellationToken);

            var result = new { fileName = fileName, html = html };

            // The anonymous object is serialized directly with a 200 status.
            return result;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("/api/policies/exportPolicyTemplateDoc/{intId}")]
        public async Task<Stream> ExportPolicyTemplateDoc(
            [FromServices] IFileStorageService fileStorageService,
            [FromServices] IDocumentEngineService documentEngineService,
            int intId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var db = _rbacService.FindByUser<Models.policies>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var policy = await db.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .Include(x => x.PolicyParameters)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            // The return type is Stream, so a 404 is signalled by setting the status code and
            // returning null.
            if (policy == null)
            {
                Response.StatusCode = StatusCodes.Status404NotFound;
                return null;
            }

            Stream result;
            // A non-empty PolicyTemplateId selects the stored Word file. Otherwise a document is
            // generated from the PolicyTemplate HTML string. Example: CheckPolicyTemplateFile sets
            // PolicyTemplateId to "" when the file record is gone, so a later export takes the
            // HTML branch.
            if (!string.IsNullOrEmpty(policy.PolicyTemplateId))
            {
                var policyTemplateFile = await fileStorageService.GetFile(policy.PolicyTemplateId);

                if (policyTemplateFile == null)
                {
                    Response.StatusCode = StatusCodes.Status404NotFound;
                    return null;
                }

                // Returning inside the using disposes the downloaded stream after
                // SetPolicyTemplateParameters has produced outputStream.
                using (var policyTemplateStreamResult = await fileStorageService.DownloadFile(policyTemplateFile.ParentId, policyTemplateFile.ParentModule, policyTemplateFile.TrustedStorageName, policyTemplateFile.FileHash))
                {
                    var outputStream = await documentEngineService.SetPolicyTemplateParameters(policyTemplateStreamResult, policy, cancellationToken);
                    return outputStream;
                }
            }
            else
            {
                var streamToProcess = await documentEngineService.GenerateWordDocStreamFromHTMLString(policy.PolicyTemplate, cancellationToken);

                result = await documentEngineService.SetPolicyTemplateParameters(streamToProcess, policy, cancellationToken);
            }

            return result;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("/api/policies/updatePolicyTemplateDoc/{intId}")]
        public async Task<object> UpdatePolicyTemplateDoc(
            [FromServices] IFileStorageService fileStorageService,
            [FromServices] IDocumentEngineService documentEngineService,
            int intId,
            [FromForm] string module,
            [FromForm] string currentPolicyTemplateId,
            [FromForm] string htmlString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Any exception in the steps below becomes a 400 response carrying the exception
            // message.
            try
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                var db = _rbacService.FindByUser<Models.policies>(User.Identity.Name);

                // Access is checked against the role-filtered query first. The policy is then
                // loaded through the repository so it can be saved. Both queries repeat the tenant
                // filter.
                var canAccessPolicy = await db.AsNoTracking()
                    .AnyAsync(x => x.Id == intId && x.TenantsId == tenantId, cancellationToken);

                if (!canAccessPolicy)
                {
                    return NotFound();
                }

                var policy = await _atlasDataRepository.Read<Models.policies>(cancellationToken: cancellationToken)
                    .Where(x => x.Id == intId && x.TenantsId == tenantId)
                    .Include(x => x.PolicyParameters)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync(cancellationToken);

                if (policy == null)
                {
                    return NotFound();
                }

                // The file id from the form must belong to the same tenant, checked before
                // GetFile. An id from another tenant gives 404 just like an unknown id.
                var fileInTenant = await _context.Files
                    .AnyAsync(x => x.Id == currentPolicyTemplateId && x.TenantsId == tenantId, cancellationToken);

                if (!fileInTenant)
                {
                    return NotFound();
                }

                var policyTemplateFile = await fileStorageService.GetFile(currentPolicyTemplateId);

                if (policyTemplateFile == null)
                {
                    return NotFound();
                }

                await using var policyTemplateStreamResult = await fileStorageService.DownloadFile(policyTemplateFile.ParentId, policyTemplateFile.ParentModule, policyTemplateFile.TrustedStorageName, policyTemplateFile.FileHash);

                // A new document is built from the existing file record and the edited HTML. Its
                // Length, the upload and the HTML conversion below all use it.
                var newPolicyTemplateFile = documentEngineService.CreatePolicyTemplateFileFromHTMLString(policyTemplateFile, htmlString);

                UploadCompletionResult uploadResult = await fileStorageService.UploadFile(intId, module, newPolicyTemplateFile, true);

                // MimeType is fixed to .docx. UploadedById comes from the request context rather
                // than from a user-name lookup.
                var newFile = new FileCreateModel()
                {
                    ParentId = intId,
                    ParentModule = module,
                    Size = newPolicyTemplateFile.Length,
                    MimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
                    FileHash = uploadResult.FileHash,
                    TrustedDisplayName = uploadResult.TrustedDisplayName,
                    TrustedStorageName = uploadResult.TrustedStorageName,
                    FullPath = uploadResult.FullPath,
                    UploadedById = _requestContext.UserId,
                    UploadDate = DateTime.UtcNow
                };

                // The old file is deleted before the new record is created. If Create or a later
                // step throws, the catch returns 400 while the policy still holds the deleted
                // file's id.
                await fileStorageService.Delete(policyTemplateFile.Id);

                var newFileRecord = await fileStorageService.Create(newFile);
                // The policy now points at the new record, and AddOrUpdate persists that change.
                policy.PolicyTemplateId = newFileRecord.Id;

                await _atlasDataRepository.AddOrUpdate<Models.policies>(policy, cancellationToken);
                // The snapshot is re-read through Get after saving, so it reflects the new
                // template id but is loaded without PolicyParameters.
                var updatedLog = await Get(policy.Id);

                TimeTravelService timeService = new TimeTravelService(_context, null);
                // The snapshot is stored as JSON under the request context's user and tenant ids,
                // whereas the queries above used the tenant looked up by user name.
                await timeService.CreateLinkAsync(_requestContext.UserId, policy.Id, "policies", JsonConvert.SerializeObject(updatedLog), _requestContext.TenantId, cancellationToken);

                var policyTemplateFileResult = newFileRecord.Id;
                var html = await documentEngineService.GetHTMLFromDocument(newPolicyTemplateFile, cancellationToken);

                var result = new { policyTemplateFileResult = policyTemplateFileResult, policyTemplateFileHTMLResult = html };

                return result;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("/api/policies/checkPolicyTemplateFile/{intId}")]
        public async Task<object> CheckPolicyTemplateFile(
            [FromServices] IFileStorageService fileStorageService,
            int intId,
            [FromForm] int id,
            [FromForm] string fileId,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            object result = new object();

            var user = await _userSvc.GetUserByUserName(User.Identity.Name);
            var currentUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var db = _rbacService.FindByUser<Models.policies>(User.Identity.Name);
            var dbFiles = _rbacService.FindByUser<Models.files>(User.Identity.Name);

            var policy = await db.AsNoTracking()
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .Include(x => x.PolicyParameters)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (policy == null)
            {
                return NotFound();
            }

            // The lookup is limited to the tenant. A PolicyTemplateId that matches no file in the
            // tenant, including an empty one, ends in the branch below.
            var policyTemplateFile = await _context.Files.Where(x => x.Id == policy.PolicyTemplateId && x.TenantsId == tenantId).FirstOrDefaultAsync();

            if (policyTemplateFile == null)
            {
                // The policy was loaded with AsNoTracking. Update attaches it and marks every
                // property modified, so SaveChangesAsync writes the whole row with the cleared
                // template id.
                policy.PolicyTemplateId = "";

                _context.Policies.Update(policy);
                await _context.SaveChangesAsync();

                result = new { obj = policy, fileList = new object() };

                return result;
            }
            else if (policyTemplateFile.ParentId != policy.Id)
            {
                // The file record belongs to another parent and is moved to this policy. Example:
                // a file with ParentId 12 linked from policy 40 is saved with ParentId 40. intId
                // equals policy.Id because the query filtered on it.
                policyTemplateFile.ParentId = intId;

                _context.Files.Update(policyTemplateFile);
                policy.PolicyTemplateId = policyTemplateFile.Id;
                _context.Policies.Update(policy);
                await _context.SaveChangesAsync();
            }

            // The policy and its template file record are returned together, whether or not the
            // file was just reparented.
            result = new { obj = policy, fileList = policyTemplateFile };

            return result;
        }
    }
}
