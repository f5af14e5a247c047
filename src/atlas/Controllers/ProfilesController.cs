/*
 * Serves the profile endpoints under /api/profiles. It lists, counts, groups and searches
 * profiles, and it reads, creates, updates and deletes single profiles. It also copies a profile's
 * control mappings into another module's record and starts an OSCAL export. Most actions first
 * resolve the caller's tenant through the user service and filter by TenantsId, and many reads
 * start from the RBAC service's per-user profile query rather than the raw context. Create and
 * update save through the EF context, write an audit log entry, then re-read the saved profile
 * through Get to build a time-travel snapshot.
 */
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Interfaces;
using Atlas.Exports.Contracts;
using Atlas.Exports.Services;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using LinqKit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using System.Net;
using System.Xml.Linq;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/profiles")]
    public class ProfilesController : Controller
    {
        /// <summary>
        /// Used directly for the tenant-only queries and for every save in Create, Update and
        /// Delete; the time-travel service and the Maintenance cleanup are also constructed over
        /// this same context instance.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly ILogger<ProfilesController> _logger;
        /// <summary>
        /// Supplies the per-user filtered profile queries (FindByUser), the update checks for
        /// private profiles, and the child permission records created in ApplyProfile.
        /// </summary>
        private readonly IRbacService _rbacService;
        private readonly IHistoryService _historyService;
        /// <summary>
        /// Used only by ApplyProfile, which reads profiles, mappings and control implementations
        /// through it and saves the new implementations with AddOrUpdate.
        /// </summary>
        private readonly IAtlasDataRepository _atlasDataRepository;
        private readonly IProfileService _profileService;
        private readonly IExportService _exportService;

        public ProfilesController(ATLASDbContext context, 
            IMapper mapper,
            IUserService userSvc,
            ILogger<ProfilesController> logger,
            IRbacService rbacService,
            IHistoryService historyService,
            IAtlasDataRepository  atlasDataRepository,
            IProfileService profileService,
            IExportService exportService
            ) {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _historyService = historyService;
            _atlasDataRepository = atlasDataRepository;
            _profileService = profileService;
            _exportService = exportService;
        }

        [HttpGet]
        [Authorize]
        [Route("getList")]
        public async Task<IEnumerable<object>> GetList()
        {
            // Unlike the RBAC-based actions below, this query starts from context.Profiles, so
            // only the tenant filter limits the rows returned.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // ControlCount is the number of mapping rows per profile, computed inside the
            // projection so the count runs in the database query rather than by loading the
            // mappings.
            var result = await context.Profiles.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Select(x => new
                {
                    Id = x.Id,
                    Name = x.Name,
                    ControlCount = x.Mappings.Count()
                })
                .OrderBy(s => s.Name)
                .ToListAsync()
                ;

            return result;
        }
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profiles/getControlCountByCatalog/{profileId}")]
        public async Task<IEnumerable<object>> GetControlCountByCatalog(int profileId)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Filtering on both Id and tenant gives a list of zero or one item; a profile id from
            // another tenant yields an empty list, not an error.
            var result = await context.Profiles
                    .Where(x => x.Id == profileId
                        && x.TenantsId == tenantId)
                    .Select(x => new
                    {
                        Name = x.Name,
                        ControlCount = x.Mappings.Count(),
                        Id = x.Id
                    })
                    .OrderBy(s => s.Name)
                    .ToListAsync()
                    ;

            return result;
        }
        /// <summary>
        /// This method is meant to quickly return the list of controls in a given profile
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns></returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profiles/findControlsByProfile/{profileId}")]
        public async Task<IEnumerable<object>> FindControlsByProfile(int profileId)
        {
            // An invalid model state yields an empty list rather than an error response, so
            // callers cannot tell it apart from a profile with no controls.
            if (!ModelState.IsValid)
                return new List<object>();

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Joins each mapping row to its security control on ControlID = Id. The tenant check
            // is applied to the mapping row, and each mapped control appears once per mapping row.
            var result = await context.ProfileMapping
                .Join(context.SecurityControls,
                        map => map.ControlID,
                        sc => sc.Id,
                        (map, sc) => new
                        {
                            map,
                            sc
                        })
                .Where(x => x.map.ProfileID == profileId
                    && x.map.TenantsId == tenantId)
                .Select(x => new
                {
                    ControlId = x.sc.ControlId,
                    Title = x.sc.Title,
                    Family = x.sc.Family,
                    Id = x.sc.Id
                }).ToListAsync();

            return result;
        }
        /// <summary>
        /// This method gets all the profiles and will be further narrowed down dynamically in the controller
        /// </summary>
        /// <param name="profileIds"></param>
        /// <returns></returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profiles/getListWithControls")]
        public async Task<IEnumerable<object>> GetListWithControls([FromBody] int[] profileIds)
        {
            // The RBAC query is the starting point, so only profiles the caller may see are
            // counted and listed, before the tenant filter is added.
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var result = await db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Name)
                .Select(x => new
                {
                    Id = x.Id,
                    Name = x.Name,
                    ControlCount = x.Mappings.Count()
                })
                .OrderBy(s => s.Name)
                .ToListAsync()
                ;

            return result;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profiles/getCount")]
        public async Task<int> GetCount()
        {
            // Counts the same set GetListWithControls returns: the RBAC-visible profiles narrowed
            // to the caller's tenant.
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            int p = await db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .CountAsync()
                ;

            return p;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);
            IQueryable<profiles> p;
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The query is only composed here and is not executed yet, so the GroupBy check below
            // still runs before any database work.
            p = db.AsNoTracking().Include(x=>x.ProfileOwner).Where(x=> x.TenantsId == tenantId).AsQueryable();
            // The shared query helpers apply the search model's base criteria and filters to this
            // IQueryable before grouping.
            p = QueryHelper.BaseQuery(p, s, true);
            p = QueryHelper.FilterQuery(p, s);

            // GroupBy is spliced into a dynamic LINQ expression next, so it must name a real
            // property path on profiles; anything else ends the request with 400.
            if (!QueryHelper.IsPropertyPath(typeof(profiles), s.GroupBy))
                return BadRequest();

            // Groups by the chosen property, projects each group to Name and Count, sorts by Name
            // and keeps the first 10 groups. For example, grouping by Category with 12 distinct
            // categories returns only the alphabetically first 10.
            var result = await p.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return result;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        [Route("applyProfile/{moduleId}/{moduleName}/{profileId}/{isPublic}")]
        public async Task<object> ApplyProfile(int moduleId, string moduleName, int profileId, string isPublic)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity?.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity?.Name);

            //get profile
            var profile = await _atlasDataRepository.Read<profiles>(null)
                    .FirstOrDefaultAsync(x => x.Id == profileId && x.TenantsId == tenantId);

            if (profile == null)
                return BadRequest("Profile not found");

            //make sure the module is valid
            var atlasModules = new AtlasModules();

            if (!atlasModules.IsValidModuleName(moduleName))
                return BadRequest("Invalid Module Name");

            //make sure the record is the tenant's and the user may change it
            var moduleTypeId = ModuleDefinition.GetModuleId(moduleName);
            if (await _atlasDataRepository.RetrieveRecord(moduleId, ModuleDefinition.GetModuleTypeForId(moduleTypeId)) == null
                || await _atlasDataRepository.GetHighestPermission(moduleId, moduleTypeId) != Atlas.Models.Contracts.AccessPermissionsLevels.ReadUpdate)
                return BadRequest("Record not found");

            //get the profile mappings for this profile
            var profileMaps = await _atlasDataRepository.Read<profileMapping>(null)
                .Where(x => x.ProfileID == profileId && x.TenantsId == tenantId)
                .ToListAsync();

            if (profileMaps.Count == 0)
                return BadRequest("Unable to process - provided profile has no related controls.");

            if (isPublic != "True" && isPublic != "False")
                return BadRequest("Public flag must be set to either 'True' or 'False'");

            // Loads every existing implementation attached to this module record, public or
            // private, with its Control. Private ones count too, so a control already attached
            // privately is still skipped as a duplicate.
            var crtlImplElements = await _atlasDataRepository.Read<controlImplementation>(null)
                .Where(x => x.ParentId == moduleId//only controls in this module - doesn't matter if they're public or not for the de-dupe all but need to be for this module
                            && x.ParentModule == moduleName)
                .Include(x=>x.Control)
                .ToListAsync();
            // Reduces the implementations to their controls within the caller's tenant. The
            // matching below compares control ids against this list.
            var crtlImpl = (from ci in crtlImplElements 
                          select ci.Control).Where(x=>x.TenantsId == tenantId).ToList();

            var newControls = 0;
            var duplicateControls = 0;

            //create a list of controls to these modules based on the provided profile
            var imptCtrls = new List<controlImplementation>();
            // Each profile mapping becomes either a new implementation or a duplicate. For
            // example, a profile with 5 mapped controls on a record that already holds 2 of them
            // gives newControls = 3 and duplicateControls = 2. The caller becomes creator, last
            // updater and control owner, and the status starts as "Not Implemented".
            foreach(var p in profileMaps)
            {
                var match = crtlImpl.Find(x => x.Id == p.ControlID);
                if (match == null)
                {
                    var impt = new controlImplementation();
                    impt.ParentId = moduleId;
                    impt.UUID = Guid.NewGuid().ToString();
                    impt.ParentModule = moduleName;
                    impt.CreatedById = strUser;
                    impt.LastUpdatedById = strUser;
                    impt.DateCreated = DateTime.UtcNow;
                    impt.DateLastUpdated = DateTime.UtcNow;
                    impt.ControlOwnerId = strUser;
                    impt.ControlID = p.ControlID;
                    impt.TenantsId = tenantId;
                    impt.Status = "Not Implemented";
                    impt.IsPublic = isPublic == "True" ? true: false;
                    newControls++;

                    imptCtrls.Add(impt);
                }
                else
                {
                    duplicateControls++;
                }
            }

            //save together
            await _atlasDataRepository.AddOrUpdate<controlImplementation>(imptCtrls);

            //let's add rbac permissions to any private children
            var children = await _atlasDataRepository.Read<controlImplementation>(null)
                        .Where(x => x.ParentId == moduleId//only controls in this module - doesn't matter if they're public or not for the de-dupe all but need to be for this module
                                && x.ParentModule == moduleName)
                        .Include(x => x.Control)
                        .ToListAsync();

            // Every private child of the record, whether added now or already present, is passed
            // to CreateChildRbacRecordsFor under the "controls" name, with its parent module and
            // id.
            for(int i=0; i < children.Count; i++)
            {
                if(!string.IsNullOrEmpty(children[i].ParentModule) && children[i].IsPublic == false)
                {
                    await _rbacService.CreateChildRbacRecordsFor<controlImplementation>(
                        children[i].ParentModule, 
                        children[i].ParentId,
                        "controls", 
                        children[i].Id, 
                        User.Identity?.Name);
                }
            }

            // Returns 200 with a plain-text summary built from the two counters, for example "3
            // new controls added to this record. 2 duplicate controls skipped."
            return Ok(newControls.ToString() + " new controls added to this record. " + duplicateControls.ToString() +  " duplicate controls skipped.");
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("filterProfiles")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {
            // Filtering, paging and shaping are all delegated to the profile service; this action
            // only passes the search model through.
            var result = await _profileService.Filter(s);
            return result;
        }
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profiles/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<ProfileViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            // Starts from the RBAC-visible profiles; the custom-field join below adds no tenant
            // condition of its own.
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Joins profiles to custom field rows whose parentId is the profile Id, then keeps
            // rows where the field name, the field value and moduleId 17 all match exactly.
            var profileList = await db
                .AsNoTracking()
                .Join(context.CustomFieldsData,
                    sp => sp.Id,
                    cfd => cfd.parentId,
                    (sp, cfd) => new { sp, cfd }
                )
                .Where(x => x.cfd.fieldName == strFieldName
                    && x.cfd.fieldValue == strValue
                    && x.cfd.moduleId == 17)
                .OrderBy(x => x.sp.Name)
                .Select(x => x.sp)
                .ToListAsync()
                ;

            // An empty match returns null instead of an empty list, so callers must handle a null
            // body.
            if (profileList.Count > 0)
            {
                var p = mapper.Map<List<ProfileViewModel>>(profileList);
                return p;
            }
            else
            {
                return null;
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        public async Task<IActionResult> Create([FromBody] ProfileCreateModel d)
        {
            // Model binding errors return 400 with the ModelState; the business rules in Validate
            // are checked separately and return their own text.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            string strValid = Validate(d);

            // Validate returns an empty string when every rule passes, so any other text is sent
            // back as the 400 body.
            if (strValid == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                profiles t = new profiles();

                t.TenantsId = tenantId;
                            
                t.DateCreated = DateTime.UtcNow;
                t.DateLastUpdated = DateTime.UtcNow;
                t.CreatedById = strUser;
                t.LastUpdatedById = strUser;

                t.UUID = Guid.NewGuid().ToString();

                t.Name = d.Name;
                t.Confidentiality = d.Confidentiality;
                t.Availability = d.Availability;
                t.Integrity = d.Integrity;
                t.Category = d.Category;
                t.ProfileOwnerId = d.ProfileOwnerId;
                t.IsPublic = d.IsPublic;

                // Saving before the audit and time-travel calls is needed because those calls use
                // t.Id, which the database sets on insert.
                context.Profiles.Add(t);
                await context.SaveChangesAsync();

                ///log history
                await _historyService.CreateAuditLog("profiles", t.Id, "Create");

                // Re-reads the new profile through the RBAC-filtered Get with owner and user
                // navigations loaded; the serialized result becomes the time-travel snapshot.
                var result = await Get(t.Id);

                var newRecord = result;

                //UTILITY SERVICE CALL - no HttpContext and therefore cannot pull the identity or tenantid the normal way
                //creates a record in the TimeTravel table
                var timeTravelService = new TimeTravelService(context, null);
                await timeTravelService.CreateLinkAsync(strUser, t.Id, "profiles", JsonConvert.SerializeObject(newRecord), tenantId);


                return Ok(mapper.Map<ProfileViewModel>(t));
            }
            else
                return BadRequest(strValid);
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] ProfileCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // Loads the record tracked, not AsNoTracking, with its creator and last-updater
            // navigations, so the property changes below are saved by SaveChangesAsync.
            profiles t = await context.Profiles.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .Where(x => x.Id == ID 
                    && x.TenantsId == tenantId)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (t == null)
                return NotFound();

            // Public profiles skip the RBAC check; private ones need CanUpdate for the caller. A
            // refused attempt is logged as a warning with the profile id and user name before 403
            // is returned.
            if (!t.IsPublic)
            {
                bool bAuthorized = await _rbacService.CanUpdate<profiles>(ID, User.Identity.Name);
                if (!bAuthorized)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Security Profile #" + t.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            string strValid = Validate(d);

            // This check comes before the Validate result is used, so a body with Id 0 gets this
            // message even if its other fields are also invalid.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            else if (strValid == string.Empty)
            {
                t.TenantsId = tenantId;
                t.DateLastUpdated = DateTime.UtcNow;
                t.LastUpdatedById = strUser;

                t.Name = d.Name;
                t.Category = d.Category;
                t.Confidentiality = d.Confidentiality;
                t.Availability = d.Availability;
                t.Integrity = d.Integrity;
                t.ProfileOwnerId = d.ProfileOwnerId;

                context.Profiles.Update(t);
                await context.SaveChangesAsync();

                ///log history
                await _historyService.CreateAuditLog("profiles", t.Id, "Update");

                // As in Create, the updated profile is re-read through Get to build the
                // time-travel snapshot, which stores a new record for this change.
                var result = await Get(t.Id);

                var newRecord = result;

                //UTILITY SERVICE CALL - no HttpContext and therefore cannot pull the identity or tenantid the normal way
                //will create a new timetravel record
                var timeTravelService = new TimeTravelService(context, null);
                await timeTravelService.CreateLinkAsync(strUser, t.Id, "profiles", JsonConvert.SerializeObject(newRecord), tenantId);

                return Ok(mapper.Map<ProfileViewModel>(t));
            }
            else
                return BadRequest(strValid);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ProfileCreateModel p)
        {
            string strValid = string.Empty;
            if (string.IsNullOrEmpty(p.Name?.Trim()))
            {
                strValid += "Profile Name is required.\n";
            }
            if (string.IsNullOrEmpty(p.ProfileOwnerId?.Trim()))
            {
                strValid += "Profile Owner is required.\n";
            }
            if (string.IsNullOrEmpty(p.Category?.Trim()))
            {
                strValid += "Overall Categorization is required.\n";
            }

            return strValid;
        }

        // DELETE api/profiles/5
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // The Administrator role lets a user delete a profile they did not create, provided
            // they pass the private-profile check below.
            bool bAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");

            profiles profile = await context.Profiles
                .Where(x => x.Id == ID && x.TenantsId == tenantId)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            //QUERY TO CHECK CHILDREN IN THIS PROJECT PROFILE
            var children = await context.ProfileMapping.Where(x => x.ProfileID == ID && x.TenantsId == tenantId).ToListAsync();

            if (profile == null)
                return NotFound();

            // Deletion needs two gates: private profiles must pass CanUpdate, and then the caller
            // must be the creator or an Administrator; failing either returns 403.
            if (!profile.IsPublic)
            {
                bool bAuthorized = await _rbacService.CanUpdate<profiles>(ID, User.Identity.Name);
                if (!bAuthorized)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Security Profile #" + profile.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            if (profile.CreatedById == strUser
                || bAdmin)
            {
                //CLEANUP ASSOCIATED SUBSYSTEM RECORDS FOR DELETE
                Maintenance maintenance = new Maintenance(context);

                //pass scope variables
                int cleanupResult = maintenance.CleanupSubsystems(ID, "profiles");

                // The mappings and the profile are only marked for removal here, and the single
                // SaveChangesAsync below deletes them together.
                foreach (var child in children)
                {
                    context.Remove(child);
                }

                context.Remove(profile);
                await context.SaveChangesAsync();

                return Ok(ID);
            }
            else
                return Forbid();
        }

        // GET api/profiles/5
        [HttpGet("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> Find(int ID)
        {
            // Returns 404 both when the id does not exist and when the caller's RBAC query or
            // tenant filter hides it, so the two cases look the same to the client.
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            profiles profile = await db.AsNoTracking()
                .Include(x => x.ProfileOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == ID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (profile == null)
                return NotFound();

            ProfileViewModel p = mapper.Map<ProfileViewModel>(profile);

            // A failure to write the "View" audit entry is logged and swallowed, so reading the
            // profile still succeeds.
            try
            {
                await _historyService.CreateAuditLog("profiles", profile.Id, "View");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error creating history log for Profile: " + profile.Id);
            }

            return Ok(p);
        }
        
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<ProfileViewModel> Get(int intID)
        {
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);

            profiles profile;
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            profile = await db.AsNoTracking()
                .Include(x => x.ProfileOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (profile == null)
                return null;

            ProfileViewModel p = mapper.Map<ProfileViewModel>(profile);

            return p;
        }
        
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, PolicyUser, ProjectUser, SupplyChainUser, ReadOnly")]
        [Route("/api/profiles/findByName/{strName}/{intID}")]
        public async Task<bool> FindByName(string strName, int intID)
        {
            var db = _rbacService.FindByUser<profiles>(User.Identity.Name);
            profiles profile;
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The name arrives as a route segment and is URL-decoded before the exact,
            // case-as-stored comparison.
            strName = WebUtility.UrlDecode(strName);

            profile = await db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Name == strName).FirstOrDefaultAsync();
            if (profile == null)
                return false;

            if (profile.Id == intID)
                return false;

            return true;            
        }

        /// <summary>
        /// FedRAMP Export
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        [Route("OSCALExport/{module}/{intId}/{format}/{type}/{exportOptions?}")]
        public async Task<ActionResult<bool>> OscalExport(string module, int intId, string format, string type, CancellationToken cancellationToken, string exportOptions = null)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                // The export metadata fixes Version to "rev5" and OscalVersion to "1.1.2"; module,
                // type, format and id come from the route. The request's cancellation token is
                // passed through to the export service.
                bool exportSuccess = await _exportService.ExportOscal(new ExportService.FileMetaData() { Module = module, Type = type, Format = format, Version = "rev5", OscalVersion="1.1.2", Id = intId }, cancellationToken);

                return exportSuccess;
            }
            catch (Exception ex)
            {
                // Any exception becomes a 400 whose body carries the exception message. The
                // console output also includes the inner exception text when there is one.
                string strExcptMsgPt1 = "ERROR: Unable to return the FedRAMP XML file. See server logs for this exception message: " + ex.Message + ".";
                System.Console.WriteLine(strExcptMsgPt1 + " Inner exception: " + (ex.InnerException != null ? ex.InnerException.ToString() : ""));
                return BadRequest(strExcptMsgPt1);
            }
        }

    }
    
}
