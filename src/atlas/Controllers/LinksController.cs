/*
 * Serves the tenant-scoped link records of an authenticated user over REST. Reads query the
 * DbContext directly with no tracking, while create and update go through the data repository and
 * delete goes back through the DbContext. Every write first passes the shared Validate check. The
 * two mapping helpers then copy request fields onto an entity and stamp it with the caller's
 * tenant, user and UTC time. Single and batch creates write an audit entry for each link's parent
 * after saving.
 */
using Atlas.Application.Entities;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using Newtonsoft.Json.Linq;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user. Routes that begin with "/" replace the
    /// "/api/links" prefix, and relative ones such as "getAllFromList" are appended to it.
    /// </summary>
    [Authorize]
    [Route("/api/links")]
    public class LinksController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IHistoryService _historyService;
        private readonly IAtlasDataRepository _atlasDataRepository;
        /// <summary>
        /// Per-request source of TenantId and UserId, which every query filters on and every write
        /// stamps.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;

        public LinksController(ATLASDbContext context, IHistoryService historyService, IAtlasDataRepository atlasDataRepository, RequestContext requestContext, IMapper mapper)
        {
            this.context = context;
            _historyService = historyService;
            _atlasDataRepository = atlasDataRepository;
            _requestContext = requestContext;
            _mapper = mapper;
        }

        // ------------------------------------- GET ------------------------------------

        // GET: api/links/getAllByParent/{intParentID}/{strModule}
        [HttpGet]
        [Route("/api/links/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<LinkViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            // The tenant filter comes first, so a parent belonging to another tenant yields an
            // empty list rather than an error.
            var links = await context.Links.AsNoTracking().Where(x => x.TenantsId == _requestContext.TenantId).Where(x => x.ParentId == intParentID && x.ParentModule == strModule).OrderBy(s => s.Title).ToListAsync();
            // Both branches answer 200, so a caller cannot tell "no parent" from "parent without
            // links".
            if (links.Count > 0)
            {
                var output = _mapper.Map<IEnumerable<LinkViewModel>>(links);
                return Ok(output);
            }

            return Ok(new List<LinkViewModel>());
        }

        // GET: api/links/getAllByPart/{intParentID}/{strModule}/{strType}/{strPart}
        [HttpGet]
        [Route("/api/links/getAllByPart/{intParentID}/{strModule}/{strType}/{strPart}")]
        public async Task<IEnumerable<LinkViewModel>> GetAllByPart(int intParentID, string strModule, string strType,
            string strPart)
        {
            // All four keys must match exactly; no match maps to an empty sequence.
            var links = await context.Links.AsNoTracking().Where(x => x.TenantsId == _requestContext.TenantId).Where(x => x.ParentId == intParentID && x.ParentModule == strModule && x.PartType == strType && x.PartId == strPart)
                .OrderBy(s => s.Title)
                .ToListAsync();

            var output = _mapper.Map<IEnumerable<LinkViewModel>>(links);
            return output;
        }

        [HttpGet]
        [Route("getAllFromList")]
        public async Task<IActionResult> GetAllFromList([FromQuery] int[] intId)
        {
            // Holds one inner list per requested id, in request order; for example, intId=[3,7]
            // gives two lists, the second holding the "controls" links of parent 7.
            var links = new List<List<links>>();
            // Runs a separate query for each id, so N ids cost N database round trips.
            foreach (int id in intId)
            {
                var linksObj = await context.Links.AsNoTracking()
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => x.ParentId == id && x.ParentModule == "controls")
                .OrderBy(s => s.Title)
                .ToListAsync();
                if (linksObj != null)
                {
                    links.Add(linksObj);
                }

            }

            if (links.Count() == 0)
            {
                return Ok(links);
            }


            return Ok(links);
        }

        // ------------------------------------- POST ------------------------------------

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] LinkCreateModel newLink)
        {
            // Errors from model binding are returned before the custom URL and title rules are
            // checked.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate joins all its messages into one string, and an empty string means the model
            // passed.
            var validation = Validate(newLink);

            if (validation != "")
            {
                return BadRequest(validation);
            }

            // Tenant and user come from the request context, not the body, so a client cannot
            // write into another tenant.
            var link = UpdateLinkForCreation(newLink, _requestContext.TenantId, _requestContext.UserId);
            await _atlasDataRepository.AddOrUpdate(link);
            // Runs only after the save succeeds, and is keyed by the link's parent module and id
            // rather than by the link itself.
            await _historyService.CreateAuditLog(newLink.ParentModule, newLink.ParentID, "Link");
            // Returns the submitted model rather than the stored entity.
            return Ok(newLink);
        }

        // ------------------------------------- PUT --------------------------------------
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] LinkCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The record is chosen by the body's Id and not by the route's ID, so zero or negative
            // values are refused here.
            if (d.Id <= 0)
                return BadRequest("Invalid ID provided for updating the record.");
            var validation = Validate(d);

            if (validation != "")
            {
                return BadRequest(validation);
            }

            // The tenant condition makes a record owned by another tenant look missing, which ends
            // in 404.
            var cdr = _atlasDataRepository.Read<links>()
                .Where(x => x.TenantsId == _requestContext.TenantId && x.Id == d.Id);
            var cdrObj = await cdr.FirstOrDefaultAsync();
            // Returns null when no record was found, which is what triggers NotFound below.
            var link = UpdateLinkForUpdate(d, cdrObj, _requestContext.TenantId, _requestContext.UserId);
            if (link == null)
            {
                return NotFound();
            }

            var updatedLink = await _atlasDataRepository.AddOrUpdate(link);

            return Ok(updatedLink);
        }

        // ------------------------------------- DELETE -----------------------------------

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // This query is tracked, unlike the reads above, because Remove needs an entity the
            // context is tracking.
            var links = await context.Links.Where(x => x.TenantsId == _requestContext.TenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (links == null)
            {
                return NotFound();
            }

            context.Links.Remove(links); //Marks it
            await context.SaveChangesAsync(); //Saves to database

            // Echoes the id of the removed record.
            return Ok(ID);
        }

        // static methods
        public static bool IsValidUrl(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri? validatedUri))
            {
                return validatedUri.Scheme == Uri.UriSchemeHttp || validatedUri.Scheme == Uri.UriSchemeHttps;
            }
            return false;
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first; a model with an empty URL and
        /// an empty Title yields "URL is required. Title is required. ".
        /// </summary>
        private static string Validate(LinkCreateModel l)
        {
            string output = "";
            if (string.IsNullOrEmpty(l.URL))
            {
                output += "URL is required. ";
            }
            else if (!IsValidUrl(l.URL) && !l.URL.StartsWith("\\") && !l.URL.StartsWith("ftp://"))
            {
                output += "URL is not a valid URL. RenlaRen supports http/https links (http://), SMB (\\), or FTP (ftp://).";
            }

            if (string.IsNullOrEmpty(l.Title))
            {
                output += "Title is required. ";
            }

            return output;
        }

        /// <summary>
        /// Builds a new entity with no Id set; creator and last updater are both the calling user,
        /// and both dates take the current UTC time.
        /// </summary>
        private static links UpdateLinkForCreation(LinkCreateModel newLink, int tenantId, string userId)
        {
            var link =  new links
            {
                URL = newLink.URL,
                Title = newLink.Title,
                PartId = newLink.PartId,
                PartType = newLink.PartType,
                ExternalId = newLink.ExternalId,
                OtherAttributes = newLink.OtherAttributes,
                ParentModule = newLink.ParentModule,
                ParentID = newLink.ParentID,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = userId,
                LastUpdatedById = userId,
                TenantsId = tenantId
            };
            return link;
        }

        /// <summary>
        /// Changes the loaded entity in place and keeps its Id, DateCreated and CreatedById. The
        /// tenant is set to the caller's, which matches the tenant the record was loaded with.
        /// </summary>
        private static links? UpdateLinkForUpdate(LinkCreateModel updatedLink, links? existingLink, int tenantId, string userId)
        {
            if (existingLink == null)
            {
                return null;
            }
            existingLink.DateLastUpdated = DateTime.UtcNow;
            existingLink.LastUpdatedById = userId;
            existingLink.TenantsId = tenantId;
            existingLink.URL = updatedLink.URL;
            existingLink.Title = updatedLink.Title;
            existingLink.PartId = updatedLink.PartId;
            existingLink.PartType = updatedLink.PartType;
            existingLink.ExternalId = updatedLink.ExternalId;
            existingLink.OtherAttributes = updatedLink.OtherAttributes;
            existingLink.ParentModule = updatedLink.ParentModule;
            existingLink.ParentID = updatedLink.ParentID;
            return existingLink;
        }

        // ------------------------------------- POST ------------------------------------
        [HttpPost]
        [Route("batchCreate")]
        public async Task<ActionResult<List<links>>> BatchCreate([FromBody] List<LinkCreateModel> links)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var outputLinks = new List<links>();
            // A link that fails Validate is skipped without any error; if three links are sent and
            // one lacks a title, two are saved and only those two are returned.
            foreach (var l in links)
            {
                // validate
                var validation = Validate(l);

                // if valid, create link
                if (validation == "")
                {
                    var link = UpdateLinkForCreation(l, _requestContext.TenantId, _requestContext.UserId);
                    outputLinks.Add(link);
                }
            }
            // All valid links go to the repository in one call, even when the array is empty.
            await _atlasDataRepository.AddOrUpdate<links>(outputLinks.ToArray());

            // audit
            foreach (var link in outputLinks)
            {
                // Writes one audit entry for each created link, after the batch has been saved.
                await _historyService.CreateAuditLog(link.ParentModule, link.ParentID, "Link");
            }
            return Ok(outputLinks);
        }

        // ------------------------------------- PUT --------------------------------------
        [HttpPut("batchUpdate")]
        public async Task<ActionResult<List<links>>> BatchUpdate([FromBody] List<LinkCreateModel> links)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Gathers the ids so that all matching records load in a single tenant-filtered query
            // instead of one query per link.
            var linkIds = links.Select(link => link.Id).ToList();
            var existingData = await _atlasDataRepository.Read<links>().Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => linkIds.Contains(x.Id)).ToListAsync();
            var outputLinks = new List<links>();
            foreach (var link in links)
            {
                // As in BatchCreate, links that fail validation are left out of the save and the
                // response without notice.
                if (Validate(link) == "")
                {
                    var cdrObj = existingData.FirstOrDefault(l => l.Id == link.Id);
                    if (cdrObj == null)
                    {
                        // Any unknown id stops the whole request before the save below, so nothing
                        // from the batch is written.
                        return NotFound($"Unable to find link ID {link.Id}");
                    }
                    var outputLink = UpdateLinkForUpdate(link, cdrObj, _requestContext.TenantId, _requestContext.UserId);
                    outputLinks.Add(outputLink);
                }
            }

            // Saves every valid, found link in one repository call.
            await _atlasDataRepository.AddOrUpdate<links>(outputLinks.ToArray());
            return Ok(outputLinks);
        }
    }
}
