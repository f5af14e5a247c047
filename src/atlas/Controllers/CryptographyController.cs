/*
 * Exposes REST endpoints under /api/cryptography that list, create, update, delete and fetch
 * cryptography records, stored through the Entity Framework context and scoped to a tenant. Each
 * action first looks up the caller's tenant from the signed-in user name through the user service,
 * and every query filters on that tenant, so a record owned by another tenant behaves as if it did
 * not exist. Create and Update run the model-state check first and then Validate, and they write
 * only when Validate returns an empty string. Reads are mapped to view models with AutoMapper, and
 * the class-level attribute turns off response caching.
 */
using System.Xml.Linq;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using System.Threading.Tasks;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Handles CRUD operations related to cryptography. It includes actions to retrieve, create, update and delete cryptography.
    /// </summary>
    /// <param name="context">The database context</param>
    /// <param name="mapper">An AutoMapper instance</param>
    /// <param name="userSvc">The ATLAS user service</param>
    /// <param name="validatorService">An instance of the Validator Service</param>
    [Authorize]
    [Route("/api/cryptography")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = 0)]
    public class CryptographyController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
        IValidatorService validatorService) : Controller
    {
        /// <summary>
        /// Fields copied from the primary-constructor parameters and shared by every action below.
        /// </summary>
        private readonly ATLASDbContext context = context;
        private readonly IMapper mapper = mapper;
        private readonly IUserService userSvc = userSvc;
        private readonly IValidatorService _validatorService = validatorService;

        /// <summary>
        /// Retrieves a list of Cryptography by it's parent id and module type.
        /// </summary>
        /// <param name="intParentID">The Parent ID.</param>
        /// <param name="strModule">The Parent Module.</param>
        /// <returns>A list of Cryptography records.</returns>
        [HttpGet]
        [Route("getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<CryptographyViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            // Holds the query result for this tenant and parent; the query itself never returns
            // null.
            List<Cryptography>? cryptographys;
            //Grab the current username's tenant
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Filters first on the caller's tenant, then on the exact parent id and module string.
            // Results are ordered by Id so the list keeps the order in which records were
            // inserted.
            cryptographys = await context.Cryptography.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.ParentId == intParentID && t.ParentModule == strModule)
                .OrderBy(s => s.Id)
                .ToListAsync();
            // Both branches answer 200 with a list; an empty match returns an empty list rather
            // than NotFound.
            if (cryptographys.Count > 0)
            {
                // Maps the entity list one-to-one into view models; the implicit conversion to
                // ActionResult sends them as the response body.
                var dtos = this.mapper.Map<List<CryptographyViewModel>>(cryptographys);
                return dtos;
            }
            else return Ok(new List<CryptographyViewModel>());
        }

        /// <summary>
        /// Creates or updates a Cryptography record.
        /// </summary>
        /// <param name="d">A Cryptography Create Model DTO</param>
        /// <returns>A status object.</returns>
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] CryptographyCreateModel d)
        {
            // Attribute-level model validation is checked before the field rules in Validate, so
            // binding errors come back as a ModelState dictionary instead of a text message.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            //Validate
            string sValidate = Validate(d);
            // An empty string means every rule passed; any other value is the joined error text,
            // returned below as BadRequest.
            if (sValidate == string.Empty)
            {
                //Grab the current username's tenant
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
                // The same user id fills both the creator and last-updater fields of the new
                // record.
                var strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);
                // Copies every client field across, but the dates, user ids and TenantsId are set
                // on the server, so the request body cannot choose them. DateCreated and
                // DateLastUpdated start out equal.
                Cryptography c = new()
                {
                    IsPublic = d.IsPublic,
                    CryptographyType = d.CryptographyType,
                    SourceArea = d.SourceArea,
                    SourceVendorName = d.SourceVendorName,
                    SourceModule = d.SourceModule,
                    FipsNumber = d.FipsNumber,
                    bSourceEmbedded = d.bSourceEmbedded,
                    bSourceThirdParty = d.bSourceThirdParty,
                    bSourceOS = d.bSourceOS,
                    bSourceFIPS = d.bSourceFIPS,
                    bSourceOther = d.bSourceOther,
                    SourceExplanationOther = d.SourceExplanationOther,
                    DestinationArea = d.DestinationArea,
                    DestinationVendorName = d.DestinationVendorName,
                    DestinationModule = d.DestinationModule,
                    bDestinationEmbedded = d.bDestinationEmbedded,
                    bDestinationThirdParty = d.bDestinationThirdParty,
                    bDestinationOS = d.bDestinationOS,
                    bDestinationFIPS = d.bDestinationFIPS,
                    bDestinationOther = d.bDestinationOther,
                    DestinationExplanationOther = d.DestinationExplanationOther,
                    bUsageTLS11 = d.bUsageTLS11,
                    bUsageTLS12 = d.bUsageTLS12,
                    bUsageTLS13 = d.bUsageTLS13,
                    bUsageOther = d.bUsageOther,
                    UsageExplanationOther = d.UsageExplanationOther,
                    Usage = d.Usage,
                    bRestFullDisk = d.bRestFullDisk,
                    bRestFile = d.bRestFile,
                    bRestRecord = d.bRestRecord,
                    bRestNone = d.bRestNone,
                    EncryptionExplanationOther = d.EncryptionExplanationOther,
                    EncryptionType = d.EncryptionType,
                    Notes = d.Notes,
                    ReferenceUrl = d.ReferenceUrl,
                    ParentId = d.ParentId,
                    ParentModule = d.ParentModule,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId

                };
                // Queues the insert; nothing reaches the database until SaveChangesAsync below.
                context.Cryptography.Add(c);
                await context.SaveChangesAsync();
                // Returns the saved entity itself rather than a view model.
                return Ok(c);
            }
            return BadRequest(sValidate);
        }

        /// <summary>
        /// Updates an existing Cryptography record.
        /// </summary>
        /// <param name="ID">The primary key of the existing Cryptography record.</param>
        /// <param name="d">A Cryptography Create Model DTO</param>
        /// <returns>A status object.</returns>
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] CryptographyCreateModel d)
        {
            // Same order of checks as Create: binding errors first, then the text rules from
            // Validate.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            //Validate
            string sValidate = Validate(d);
            // This check reads the Id carried in the body, while the lookup further down uses the
            // route ID. An update therefore needs a positive body Id, and the record it changes is
            // the one named in the URL.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (sValidate == string.Empty)
            {
                //Grab the current username's tenant
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);
                // Loaded with tracking, unlike the read-only queries, because the entity is
                // changed and saved below. The tenant filter means an ID that belongs to another
                // tenant gives NotFound.
                Cryptography? c = await context.Cryptography
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();
                if (c == null)
                {
                    return NotFound();
                }
                // Overwrites each client-editable field from the body. DateCreated, CreatedById
                // and TenantsId are left as they are, so the original creator and tenant stay the
                // same.
                c.IsPublic = d.IsPublic;
                c.IsPublic = d.IsPublic;
                c.CryptographyType = d.CryptographyType;
                c.SourceArea = d.SourceArea;
                c.SourceVendorName = d.SourceVendorName;
                c.SourceModule = d.SourceModule;
                c.FipsNumber = d.FipsNumber;
                c.bSourceEmbedded = d.bSourceEmbedded;
                c.bSourceThirdParty = d.bSourceThirdParty;
                c.bSourceOS = d.bSourceOS;
                c.bSourceFIPS = d.bSourceFIPS;
                c.bSourceOther = d.bSourceOther;
                c.SourceExplanationOther = d.SourceExplanationOther;
                c.DestinationArea = d.DestinationArea;
                c.DestinationVendorName = d.DestinationVendorName;
                c.DestinationModule = d.DestinationModule;
                c.bDestinationEmbedded = d.bDestinationEmbedded;
                c.bDestinationThirdParty = d.bDestinationThirdParty;
                c.bDestinationOS = d.bDestinationOS;
                c.bDestinationFIPS = d.bDestinationFIPS;
                c.bDestinationOther = d.bDestinationOther;
                c.DestinationExplanationOther = d.DestinationExplanationOther;
                c.bUsageTLS11 = d.bUsageTLS11;
                c.bUsageTLS12 = d.bUsageTLS12;
                c.bUsageTLS13 = d.bUsageTLS13;
                c.bUsageOther = d.bUsageOther;
                c.UsageExplanationOther = d.UsageExplanationOther;
                c.Usage = d.Usage;
                c.bRestFullDisk = d.bRestFullDisk;
                c.bRestFile = d.bRestFile;
                c.bRestRecord = d.bRestRecord;
                c.bRestNone = d.bRestNone;
                c.EncryptionExplanationOther = d.EncryptionExplanationOther;
                c.EncryptionType = d.EncryptionType;
                c.Notes = d.Notes;
                c.ReferenceUrl = d.ReferenceUrl;
                c.ParentId = d.ParentId;
                c.ParentModule = d.ParentModule;
                // Only the last-updated stamp and user change among the audit fields.
                c.DateLastUpdated = DateTime.UtcNow;
                c.LastUpdatedById = strUser;
                // Marks the tracked entity as modified so that SaveChangesAsync writes all of its
                // columns.
                context.Cryptography.Update(c);
                await context.SaveChangesAsync();
                // Responds with the request body, not with the reloaded entity.
                return Ok(d);
            }
            return BadRequest(sValidate);
        }

        /// <summary>
        /// Validates an Cryptography record for required fields.
        /// </summary>
        /// <param name="r">A Cryptography Create Model DTO</param>
        /// <returns>A string with any validation errors.</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(CryptographyCreateModel r)
        {
            // Errors are added to one string, each ending in a newline, so a caller sees every
            // failing rule at once. For example, an "Other" record with a blank area and a blank
            // encryption type, and nothing else wrong, gives "Area of use is required.\nEncryption
            // Type is required.\n".
            string sOutput = string.Empty;
            // Whatever text the validator service returns for the parent id and module comes first
            // in the output; an empty return adds nothing.
            sOutput += _validatorService.ValidateParent(r.ParentId, r.ParentModule);
            // These common rules apply to every type: a type, a source vendor, a source module, at
            // least one source flag, and an explanation when the "other" source flag is set.
            if (string.IsNullOrEmpty(r.CryptographyType.Trim())) { sOutput += "Crytography Type is required.\n"; }
            if (string.IsNullOrEmpty(r.SourceVendorName.Trim())) { sOutput += "Vendor is required.\n"; }
            if (string.IsNullOrEmpty(r.SourceModule.Trim())) { sOutput += "Module is required.\n"; }
            if (!r.bSourceEmbedded && !r.bSourceThirdParty && !r.bSourceOS && !r.bSourceFIPS && !r.bSourceOther) { sOutput += "Source Type is required.\n"; }
            if (r.bSourceOther && string.IsNullOrEmpty(r.SourceExplanationOther.Trim())) { sOutput += "Source Explanation is required.\n"; }

            //if DATA IN TRANSIT
            if (r.CryptographyType == "Data in Transit")
            {
                // Data in Transit also needs both areas, the destination vendor and module, at
                // least one destination flag, and at least one usage flag. Explanations are
                // required when the matching "other" flags are set.
                if (string.IsNullOrEmpty(r.SourceArea.Trim())) { sOutput += "Data in Transit Source Area is required.\n"; }
                if (string.IsNullOrEmpty(r.DestinationArea.Trim())) { sOutput += "Data in Transit Destination Area is required.\n"; }
                if (string.IsNullOrEmpty(r.DestinationVendorName.Trim())) { sOutput += "Destination Vendor Name is required.\n"; }
                if (string.IsNullOrEmpty(r.DestinationModule.Trim())) { sOutput += "Destination Module is required.\n"; }
                if (!r.bDestinationEmbedded && !r.bDestinationThirdParty && !r.bDestinationOS && !r.bDestinationFIPS && !r.bDestinationOther) { sOutput += "Destination Type is required.\n"; }
                if (r.bDestinationOther && string.IsNullOrEmpty(r.DestinationExplanationOther.Trim())) { sOutput += "Destination Explanation is required.\n"; }
                if (!r.bUsageTLS11 && !r.bUsageTLS12 && !r.bUsageTLS13 && !r.bUsageOther) { sOutput += "Usage Type is required.\n"; }
                if (r.bUsageOther && string.IsNullOrEmpty(r.UsageExplanationOther.Trim())) { sOutput += "Usage Explanation is required.\n"; }
            }
            //if DATA AT REST
            else if (r.CryptographyType == "Data at Rest")
            {
                // Data at Rest needs a source area, a usage, and at least one rest flag. An
                // explanation is required when the "none" flag is set.
                if (string.IsNullOrEmpty(r.SourceArea.Trim())) { sOutput += "Data at Rest Source Area is required.\n"; }
                if (string.IsNullOrEmpty(r.Usage.Trim())) { sOutput += "Usage is required.\n"; }
                if (!r.bRestFullDisk && !r.bRestFile && !r.bRestRecord && !r.bRestNone) { sOutput += "Rest Type is required.\n"; }
                if (r.bRestNone && string.IsNullOrEmpty(r.EncryptionExplanationOther.Trim())) { sOutput += "Encryption Explanation is required.\n"; }
            }
            //if OTHER
            else if (r.CryptographyType == "Other")
            {
                // For the Other type, SourceArea stands for the area of use, and an encryption
                // type is also required.
                if (string.IsNullOrEmpty(r.SourceArea.Trim())) { sOutput += "Area of use is required.\n"; }
                if (string.IsNullOrEmpty(r.EncryptionType.Trim())) { sOutput += "Encryption Type is required.\n"; }
            }
            // The type comparisons above are exact and case-sensitive on the untrimmed value, so
            // any other spelling, such as one with trailing spaces, gets only the common rules.
            return sOutput;
        }

        /// <summary>
        /// Deletes an existing Cryptography record by it's ID(primary key).
        /// </summary>
        /// <param name="ID">The primary key of the Cryptography record to remove.</param>
        /// <returns>A status object.</returns>
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            //Grab the current username's tenant
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Looks the record up with the caller's tenant in the filter, so a delete can only
            // reach the caller's own records; a missing record and another tenant's record both
            // give NotFound.
            Cryptography? c = await context.Cryptography
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (c == null)
            {
                return NotFound();
            }

            // The entity was loaded with tracking, so Remove marks it deleted and SaveChangesAsync
            // issues the delete.
            context.Remove(c);
            await context.SaveChangesAsync();
            // Echoes the deleted ID back to the caller.
            return Ok(ID);
        }

        /// <summary>
        /// Retrieves an Cryptography record by it's ID(primary key).
        /// </summary>
        /// <param name="intID">The primary key of the Cryptography record to retrieve.</param>
        /// <returns>A corresponding Cryptography model.</returns>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            //Grab the current username's tenant
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Read-only query that also loads the related creator and last-updater entities, so
            // they are present when the record is mapped. The id and tenant are both matched in a
            // single filter.
            var c = await context.Cryptography.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();
            if (c == null)
            {
                // Returned both when the id does not exist and when it belongs to another tenant.
                return NotFound();
            }

            // A single entity is mapped to one view model and returned with 200.
            var dtos = mapper.Map<CryptographyViewModel>(c);
            return Ok(dtos);
        }
    }
}
