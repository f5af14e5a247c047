/*
 * Serves HTTP endpoints for per-tenant lists of metadata values, each row keyed by module, field
 * and value, and optionally carrying a mapped display value. Each action that touches stored rows
 * first resolves the caller's tenant from the signed-in user name through the user service, then
 * filters every query on that tenant id. Reads return rows mapped to view models by AutoMapper,
 * while writes stamp tenant, user and UTC time before saving through the shared DbContext.
 * Administrators can also reseed a module by merging rows from a JSON file under the launcher's
 * seed folder into the tenant's existing values.
 */
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;
using Atlas.Launcher.Seed;
using System.Net;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Route("/api/metadata")]
    public class MetadataController : Controller
    {
        /// <summary>
        /// Request-scoped EF Core context used by every action; edits only persist once
        /// SaveChangesAsync runs.
        /// </summary>
        private readonly ATLASDbContext _context;
        /// <summary>
        /// Maps the authenticated user name to a tenant id and user id, which scope queries and
        /// stamp audit fields.
        /// </summary>
        private readonly IUserService _userSvc;
        /// <summary>
        /// Converts metadata entities into MetadataViewModel objects for responses.
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// All three dependencies come from the ASP.NET Core container and are kept for the
        /// request's lifetime.
        /// </summary>
        public MetadataController(ATLASDbContext context, IUserService userSvc, IMapper mapper)
        {
            _context = context;
            _userSvc = userSvc;
            _mapper = mapper;
        }

        // GET: GetAllGrouped
        [HttpGet]
        [Authorize]
        [Route("/api/metadata/getAllGrouped")]
        public async Task<IActionResult> GetAllGrouped()
        {
            // The tenant comes from the caller's identity, never from the request, so one tenant
            // cannot read another's values.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Rows are loaded into memory first, so the grouping that follows runs in LINQ to
            // Objects rather than in SQL.
            var allMetadata = await _context.Metadata.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Active).ToListAsync();
            // Each group is one field within one module; an option's Value falls back to its Key
            // when MappedValue is null, so a row with Value "High" and no mapping yields Key
            // "High", Value "High".
            var grouped = allMetadata.GroupBy(x => new { x.Field, x.Module }).Select(x => new
            {
                x.Key.Field,
                x.Key.Module,
                Options = x.Select(metadata => new
                {
                    Key = metadata.Value,
                    Value = metadata.MappedValue ?? metadata.Value
                })
            });

            return Ok(grouped);
        }

        // Get Method
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("filterMetadata/{strModule}/{strField}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<MetadataViewModel>>> Filter(string strModule, string strField, string strSortBy, string strDirection, int intPage, int intPageSize)
        {
            // url decode the module and field
            strModule = WebUtility.UrlDecode(strModule);
            // Route segments arrive encoded, so a module such as "Security%20Plans" becomes
            // "Security Plans" before it is compared with stored values.
            strField = WebUtility.UrlDecode(strField);
            strSortBy = WebUtility.UrlDecode(strSortBy);
            strDirection = WebUtility.UrlDecode(strDirection);           

            //map incidcated columns to entity props for search
            Dictionary<string, Expression<Func<metadata, object>>> columnsMap = new Dictionary<string, Expression<Func<metadata, object>>>
            {
                ["id"] = t => t.Id,
                ["module"] = t => t.Module,
                ["field"] = t => t.Field,
                ["value"] = t => t.Value,
                ["active"] = t => t.Active
            };

            //get current logged in tenand from the user...all calls should be filtered by tenant
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Read-only rows are left out of this administrative listing.
            IQueryable<metadata> query = _context.Metadata.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ReadOnly == false);
            // The client sends the literal text "undefined" when no module is chosen; any other
            // value, empty included, becomes an exact-match filter.
            if (strModule != "undefined")
            {
                query = query.Where(t => t.Module == strModule);
            }
            if (strField != "undefined")
            {
                query = query.Where(t => t.Field == strField);
            }

            ListView<MetadataViewModel> result = new ListView<MetadataViewModel>();
            // The count is taken before ordering and paging, so TotalItems is the size of the
            // whole filtered set rather than of the page returned.
            result.TotalItems = await query.CountAsync();

            //order by...ascending or descending and page size
            query = strDirection == "Ascending" ? query.OrderBy(columnsMap[strSortBy]) : query.OrderByDescending(columnsMap[strSortBy]);

            // paging math intpage is 1 based and we need to 0 based so subtract 1
            if (intPageSize <= 0)
            {
                // A page size of zero or less falls back to 25 rows.
                intPageSize = 25;
            }
            if (intPage <= 0)
            {
                // Pages are 1-based; with intPage 3 and intPageSize 25, Skip receives (3 - 1) * 25
                // = 50 and Take returns rows 51 to 75.
                intPage = 1;
            }
            var data = await query
                .Skip((intPage - 1) * intPageSize)
                .Take(intPageSize)
                .ToListAsync();
            // Only the current page is materialized and mapped; the ordering above used
            // columnsMap, where any direction other than "Ascending" sorts descending and a sort
            // key outside the map throws KeyNotFoundException.
            var viewData = _mapper.Map<List<MetadataViewModel>>(data);
            result.Items = viewData;

            return Ok(result);

        }


        // Create Method
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<MetadataViewModel>> Create([FromBody] MetadataCreateModel d)
        {
            // Validation attributes on MetadataCreateModel are checked before any lookup, so
            // invalid bodies never reach the database.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The same user id fills both creator and last updater, because a new record has not
            // yet been edited by anyone else.
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            metadata newRecord = new metadata
            {
                //Set record props
                IsPublic = d.IsPublic,
                Module = d.Module,
                Field = d.Field,
                Value = d.Value,
                ExternalKey = d.ExternalKey,
                MappedValue = d.MappedValue,
                Active = d.Active,
                ReadOnly = d.ReadOnly,
                TenantsId = tenantId,
                CreatedById = strUser,
                DateCreated = DateTime.UtcNow,
                LastUpdatedById = strUser,
                DateLastUpdated = DateTime.UtcNow
            };

            // EF Core fills the generated Id during SaveChangesAsync, so the view model mapped
            // afterwards carries the new key.
            _context.Metadata.Add(newRecord);
            await _context.SaveChangesAsync();

            //Return the object with properties the client cares about
            MetadataViewModel returnRecord = _mapper.Map<MetadataViewModel>(newRecord);

            return Ok(returnRecord);
        }

        // Get Method
        [Authorize]
        [HttpGet]
        [Route("getMetadata/{strModule}/{strField}")]
        public async Task<ActionResult<List<MetadataViewModel>>> GetMetadata(string strModule, string strField)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Unlike the administrative filter, only active rows are returned here, and read-only
            // rows are included.
            IQueryable<metadata> query = _context.Metadata.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Active);
            // "undefined" means "no filter", matching the convention used by Filter.
            if (strModule != "undefined")
            {
                query = query.Where(t => t.Module == strModule);
            }
            if (strField != "undefined")
            {
                query = query.Where(t => t.Field == strField);
            }

            query = query.Where(t => t.Active == true);

            //Always order by value
            query = query.OrderBy(s => s.Value);

            // Rows come back sorted by Value for drop-down display.
            List<metadata> data = await query.ToListAsync();
            List<MetadataViewModel> viewData = _mapper.Map<List<MetadataViewModel>>(data);

            return Ok(viewData);
        }

        // Get Method
        [Authorize]
        [HttpGet]
        [Route("getMetadata/{strModule}")]
        public async Task<ActionResult<List<MetadataViewModel>>> GetMetadataByModule(string strModule)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The module is matched exactly, with no "undefined" handling; rows are sorted by
            // Field so the client can group them in order.
            IQueryable<metadata> query = _context.Metadata.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Module == strModule && x.Active).OrderBy(x => x.Field);
            List<metadata> data = await query.ToListAsync();
            List<MetadataViewModel> viewData = _mapper.Map<List<MetadataViewModel>>(data);

            return Ok(viewData);
        }

        // Get Method
        [HttpGet]
        [Authorize(Roles = "Administrator")]
        [Route("getSeedingOptions")]
        public IActionResult GetSeedingOptions()
        {
            // Each entry pairs a display name with a seed file name; the file name is what the
            // client passes to Reseed, which strips the .json suffix.
            JArray options = new JArray { new JObject { { "name", "Assessments" }, { "value", "assessments.json" } }, new JObject { { "name", "Assessment Plans" }, { "value", "assessmentplans.json" } }, new JObject { { "name", "Assets" }, { "value", "assets.json" } }, new JObject { { "name", "Cases" }, { "value", "cases.json" } }, new JObject { { "name", "Causal Analysis" }, { "value", "causalanalysis.json" } }, new JObject { { "name", "Classification Types" }, { "value", "classification-types.json" } }, new JObject { { "name", "Changes" }, { "value", "changes.json" }, }, new JObject { { "name", "Components" }, { "value", "components.json" } }, new JObject { { "name", "Continuous Monitoring" }, { "value", "masterassessments.json" } }, new JObject { { "name", "Control Implementations" }, { "value", "controls.json" } }, new JObject { { "name", "Data Calls" }, { "value", "datacalls.json" } }, new JObject { { "name", "Exceptions" }, { "value", "exceptions.json" } }, new JObject { { "name", "Incidents" }, { "value", "incidents.json" } }, new JObject { { "name", "Interconnections" }, { "value", "interconnects.json" } }, new JObject { { "name", "Issues" }, { "value", "issues.json" } }, new JObject { { "name", "Policies" }, { "value", "policies.json" } }, new JObject { { "name", "Ports and Protocols" }, { "value", "portsprotocols.json" } }, new JObject { { "name", "Profiles" }, { "value", "profiles.json" } }, new JObject { { "name", "Projects" }, { "value", "projects.json" } }, new JObject { { "name", "Requirements" }, { "value", "requirements.json" } }, new JObject { { "name", "Risks" }, { "value", "risks.json"} }, new JObject { { "name", "Security Controls" }, { "value", "security-controls.json" } }, new JObject { { "name", "Security Plans" }, { "value", "securityplans.json" } }, new JObject { { "name", "Supply Chain" }, { "value", "supplychain.json" } }, new JObject { { "name", "Tasks" }, { "value", "tasks.json" } }, new JObject { { "name", "Threats" }, { "value", "threats.json" } }, };
            return Ok(options);
        }

        // Get Method
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("reseed/{strModule}")]
        public async Task<ActionResult<string>> Reseed(string strModule)
        {
            // Counters for the summary message: rows already present and rows newly added.
            var intExists = 0;
            var intNew = 0;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            string moduleMetadataAsString;
            try
            {
                if (strModule.EndsWith(".json"))
                {
                    // A trailing ".json" is removed, so both "risks" and "risks.json" resolve to
                    // the same file.
                    strModule = strModule.Substring(0, strModule.Length - 5);
                }
                // The path is relative, so it resolves against the process's current working
                // directory.
                string seedFolder = "Launcher" + Path.DirectorySeparatorChar + "Seed" + Path.DirectorySeparatorChar + "Metadata";
                string moduleFile = seedFolder + Path.DirectorySeparatorChar + strModule + ".json";
                // The trailing separator keeps a sibling folder that only shares the prefix, such
                // as "Metadata2", from passing the check.
                string seedFolderFull = Path.GetFullPath(seedFolder) + Path.DirectorySeparatorChar;
                // A module name whose resolved path lands outside the seed folder, for example one
                // containing "..", is rejected before the file is read.
                if (!Path.GetFullPath(moduleFile).StartsWith(seedFolderFull, StringComparison.Ordinal))
                {
                    return BadRequest($"Unable to read the seed file for module {strModule}");
                }
                Console.WriteLine(moduleFile);
                moduleMetadataAsString = await System.IO.File.ReadAllTextAsync(moduleFile);
            }
            catch
            {
                // Any read failure, such as a missing file or an unreadable path, is reported as
                // the same BadRequest.
                return BadRequest($"Unable to read the seed file for module {strModule}");
            }

            List<GroupedMetadataFields> moduleMetadata;
            try
            {
                // The file must hold a JSON array of metadata objects; rows are grouped by Field,
                // and malformed JSON lands in the catch below.
                moduleMetadata = new List<GroupedMetadataFields>(JsonConvert.DeserializeObject<List<metadata>>(moduleMetadataAsString).GroupBy(x => x.Field).Select(x => new GroupedMetadataFields { Field = x.Key, Metadata = x.ToList() }).ToList());
            }
            catch
            {
                return BadRequest($"Unable to parse the JSON seed file for module {strModule}");
            }
            //now retrieve all the existing metadata and compare...this is all based on value, field and module combos...can have multiple values with the same names...
            List<metadata> allMetadata = await _context.Metadata.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Active).ToListAsync();

            //now check each one and add any missing
            foreach (GroupedMetadataFields fieldMetadata in moduleMetadata)
            {
                // A seed row counts as existing when an active row of this tenant has the same
                // module, field and value; only active rows were loaded, so a match against an
                // inactive row alone is treated as new.
                foreach (metadata metadata in fieldMetadata.Metadata)
                {
                    // allMetadata is not updated as rows are added, so repeated rows inside one
                    // seed file are each added.
                    if (allMetadata.Any(x => x.Module == metadata.Module && x.Field == metadata.Field && x.Value == metadata.Value))
                    {
                        intExists++;
                    }
                    else
                    {
                        // Tenant and audit fields are overwritten on the deserialized object,
                        // whatever the file holds for them.
                        metadata.TenantsId = tenantId;
                        metadata.CreatedById = strUser;
                        metadata.DateCreated = DateTime.UtcNow;
                        metadata.LastUpdatedById = strUser;
                        metadata.DateLastUpdated = DateTime.UtcNow;
                        _context.Metadata.Add(metadata);
                        intNew++;
                    }
                }
            }
            // One save commits every added row together after the loop.
            await _context.SaveChangesAsync();

            // For example, "Reseeding results for risks: 3 new records added, 12 records already
            // existed."
            string strReturn = $"Reseeding results for {strModule}: {intNew} new records added, {intExists} records already existed.";

            return Ok(strReturn);
        }

        // Toggle Method
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("toggleMetadata/{intId}/{bToggle}")]
        public async Task<IActionResult> Toggle(int intId, Boolean bToggle)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter limits the lookup to this caller's own rows, so another tenant's
            // id yields NotFound.
            var query = _context.Metadata.Where(x => x.TenantsId == tenantId).Where(x => x.Id == intId).OrderBy(x => x.Id);
            // The query is tracked, so the entity can be changed and saved directly.
            metadata data = await query.FirstOrDefaultAsync();
            if (data is null)
            {
                return NotFound();
            }
            data.TenantsId = tenantId;
            // Only the Active flag changes; the audit fields are left as they were.
            data.Active = bToggle;

            //do the update on the record
            _context.Metadata.Update(data);
            await _context.SaveChangesAsync();

            // The id is echoed back so the client can update its row without reloading.
            return Ok(intId);
        }

        // Put Method
        [Authorize(Roles = "Administrator")]
        [HttpPut("{id}")]
        public async Task<IActionResult> Update(int id, [FromBody] MetadataUpdateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The body's Id must be positive, while the row loaded below is chosen by the route
            // id.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            var query = _context.Metadata.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id);
            metadata data = await query.FirstOrDefaultAsync();
            if (data is null)
            {
                return NotFound();
            }
            data.TenantsId = tenantId;
            // Audit fields record who made this change and when.
            data.LastUpdatedById = strUser;
            data.DateLastUpdated = DateTime.UtcNow;

            //set the properties that can change
            data.Module = d.Module;
            data.Field = d.Field;
            data.Value = d.Value;
            data.Active = d.Active;
            data.ExternalKey = d.ExternalKey;

            //do the update on the record
            _context.Metadata.Update(data);
            await _context.SaveChangesAsync();

            // The response reflects the saved state, including the new audit stamps.
            MetadataViewModel viewModel = _mapper.Map<MetadataViewModel>(data);
            return Ok(viewModel);
        }

        // Delete Method
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Scoping by tenant keeps the delete within the caller's own rows.
            var query = _context.Metadata.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id);
            metadata data = await query.FirstOrDefaultAsync();
            if (data is null)
            {
                return NotFound();
            }

            //do the delete on the record
            _context.Remove(data);
            // The row is removed from the database outright rather than marked inactive.
            await _context.SaveChangesAsync();

            return Ok(id);
        }

        // Get Method
        [Authorize]
        [HttpGet("{id}")]
        public async Task<ActionResult<MetadataViewModel>> Find(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking suits this read-only lookup; an id from another tenant returns NotFound
            // just like a missing one.
            var query = _context.Metadata.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id);
            metadata data = await query.FirstOrDefaultAsync();
            if (data is null)
            {
                return NotFound();
            }

            MetadataViewModel viewModel = _mapper.Map<MetadataViewModel>(data);
            return Ok(viewModel);
        }

    }
}
