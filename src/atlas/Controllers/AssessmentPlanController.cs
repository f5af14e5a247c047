/*
 * Serves assessment plans for the signed-in user's tenant: lists, counts, grouped chart data,
 * custom-field lookups, single-record reads, and create, update and delete. Each action first
 * resolves the tenant from the user name. Reads start from the queryable that the RBAC service
 * returns for that user and then add the tenant filter. Writes load tracked entities straight from
 * the database context and call the RBAC update check only for non-public plans. After saving,
 * Create and Update write an audit entry and then reload the plan through Get, storing it as JSON
 * in a time-travel link.
 */
using Atlas.ResponseModels;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Newtonsoft.Json;
using Atlas.ServiceContracts;
using Atlas.Application.Interfaces;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, and each one adds its own role list. ReadOnly
    /// users are left out of Create, Update and Delete, and AssessmentUser is left out of
    /// QueryByCustomField.
    /// </summary>
    [Authorize]
    [Route("/api/assessmentplans")]

    public class AssessmentPlanController : Controller
    {
        /// <summary>
        /// The context is used directly for writes, for the custom-field join and for the delete
        /// cleanup, while reads go through the RBAC service's query.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILogger<AssessmentPlanController> _logger;
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;
        private readonly IHistoryService _historyService;
        private readonly IAssessmentPlanService _assessmentPlanService;

        public AssessmentPlanController(ATLASDbContext context, IMapper mapper, IUserService userSvc, ILogger<AssessmentPlanController> logger, IRbacService rbacService, IValidatorService validatorService, IHistoryService historyService, IAssessmentPlanService assessmentPlanService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _assessmentPlanService = assessmentPlanService;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("/api/assessmentplans/getList")]
        public async Task<IActionResult> GetList()
        {
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Only Id and Title are projected and sorted by Title, which gives a lightweight pick
            // list.
            var data = await db.AsNoTracking().Where(x => x.TenantsId == tenantId).OrderBy(x => x.Title).Select(x => new { Id = x.Id, Title = x.Title }).ToListAsync();

            return Ok(data);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("/api/assessmentplans/getListWithLinesOfInquiry")]
        public async Task<IActionResult> GetListWithLinesOfInquiry()
        {
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Plans with no lines of inquiry are excluded. LineCount repeats the same count in the
            // projection, so each returned entry has a LineCount of at least 1.
            var data = await db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.LinesOfInquiry.Count() > 0).OrderBy(x => x.Title).Select(x => new { Id = x.Id, Title = x.Title, LineCount = x.LinesOfInquiry.Count() }).ToListAsync();

            return Ok(data);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("/api/assessmentplans/getCount")]
        public async Task<int> GetCount()
        {
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The count uses the same RBAC-plus-tenant scope as the lists, so it matches the
            // number of rows GetList would return.
            var data = await db.AsNoTracking().Where(x => tenantId == x.TenantsId).CountAsync();

            return data;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // A null body gives a null path, which IsPropertyPath rejects, so `s` is known to be
            // non-null past this check. GroupBy is checked here because it is later inserted as a
            // dynamic LINQ expression string.
            if (!IsPropertyPath(typeof(AssessmentPlan), s?.GroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var set = db.AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();
            // BaseQuery runs before FilterQuery, so the search filters apply to the already
            // tenant-scoped set.
            set = QueryHelper.BaseQuery<AssessmentPlan>(set, s, true);
            set = QueryHelper.FilterQuery<AssessmentPlan>(set, s);
            // The ten groups come after ordering by group name, not by count. With groups named A
            // to L, the groups K and L are dropped whatever their counts are.
            var data = await set.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return data;

        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)
        {
            if (!IsPropertyPath(typeof(AssessmentPlan), strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Only the year of DateCreated is filtered here. Unlike Graph, no search-model
            // filtering is applied before grouping.
            var set = db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year).AsQueryable();
            var data = await set.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return data;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time, matching property names without regard to
        /// case. "title" resolves to Title, and "Title.Length" resolves through string's Length
        /// property. "Title." fails because the empty segment after the dot matches no property,
        /// and a null or whitespace path fails at once.
        /// </summary>
        private static bool IsPropertyPath(Type type, string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }
            foreach (var part in path.Split('.'))
            {
                var prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A segment that names a property QueryHelper marks as secret rejects the whole
                // path, so secret values can never become group keys.
                if (prop == null || QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                // Each later segment is looked up on the type of the property just matched.
                type = prop.PropertyType;
            }
            return true;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("filterAssessmentPlans")]
        public async Task<ListView<object>> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // Scoping and paging are left entirely to the plan service; no tenant lookup happens
            // in this action.
            var data = await _assessmentPlanService.Filter(s);
            return data;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ReadOnly")]
        [Route("/api/assessmentplans/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<AssessmentPlanViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            // Plans are joined to custom-field rows by parentId and kept only when the tenant,
            // field name, exact value and the module id all match. Results are ordered by title.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            //query by data
            var q1 = db.AsNoTracking().Join(_context.CustomFieldsData, exc => exc.Id, cfd => cfd.parentId, (exc, cfd) => new { exc, cfd })
                .Where(x => tenantId == x.cfd.TenantsId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 32).OrderBy(x => x.exc.Title).Select(h => h.exc);
            var res = await q1.ToListAsync();
            // An empty match returns null rather than an empty list.
            return res.Count > 0 ? _mapper.Map<List<AssessmentPlanViewModel>>(res) : null;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Create([FromBody] AssessmentPlanCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validate returns an empty string when all required fields are present, so any other
            // text is the error message.
            string msg = Validate(d);
            if (msg == string.Empty)
            {
                //Get the currently logged in user & tenant
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                //save main record
                AssessmentPlan t = new AssessmentPlan()
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    UUID = Guid.NewGuid().ToString(),
                    Title = d.Title,
                    Description = d.Description,
                    PlanOwnerId = d.PlanOwnerId,
                    FunctionalArea = d.FunctionalArea,
                    IsPublic = true

                };

                // New plans are always created with IsPublic true, so Update and Delete skip the
                // RBAC update check for them unless that flag is later cleared elsewhere.
                _context.AssessmentPlans.Add(t);
                // Saving first gives `t` its database Id, which the audit log, Get and the
                // time-travel link all need.
                await _context.SaveChangesAsync();

                // Record the audit log for Create
                await _historyService.CreateAuditLog("assessmentplans", t.Id, "Create");

                //Time Travel - link records
                var actionResultData = await Get(t.Id);
                // The snapshot is re-read through Get, so it reflects the stored row with its
                // creator and updater included, not the in-memory entity.
                string strJSON = JsonConvert.SerializeObject(actionResultData);

                // A new time-travel service is built per request on the same context.
                TimeTravelService tts = new TimeTravelService(_context, null);
                await tts.CreateLinkAsync(strUser, t.Id, "assessmentplans", strJSON, tenantId);


                // The response maps the entity just saved, not the reloaded snapshot.
                return Ok(_mapper.Map<AssessmentPlanViewModel>(t));
            }
            else
            {
                return BadRequest(msg);
            }
        }

        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Update(int id, [FromBody] AssessmentPlanCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // The record is loaded tracked and filtered by tenant and route id, without the RBAC
            // query. A plan in another tenant therefore gives 404.
            var record = await _context.AssessmentPlans.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (record == null)
            {
                return NotFound();
            }

            // Public plans can be changed by any caller who passes the role check. Only non-public
            // plans consult CanUpdate.
            if (record.IsPublic == false)
            {
                bool canUpd = await _rbacService.CanUpdate<AssessmentPlan>(id, User.Identity.Name);

                if (canUpd == false)
                {
                    // A refused attempt is logged with the plan id and user name before returning
                    // 403.
                    _logger.LogWarning("Unauthorized Access Attempt on Assessment Plan #" + record.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }
            // Validation runs before the body-id check, but its message is only used once that
            // check passes.
            string msg = Validate(d);
            // The route id selects the record and the history snapshot below reads it; a body id
            // of zero or less is refused before anything is saved.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (msg == string.Empty)
            {
                //only update certain columns
                record.TenantsId = tenantId;
                record.DateLastUpdated = DateTime.UtcNow;
                record.LastUpdatedById = strUser;
                record.Title = d.Title;
                record.Description = d.Description;
                record.FunctionalArea = d.FunctionalArea;
                record.PlanOwnerId = d.PlanOwnerId;
                // Update marks every property of the tracked entity modified, not only the columns
                // assigned above.
                _context.AssessmentPlans.Update(record);
                await _context.SaveChangesAsync();

                // Record the audit log for Update
                await _historyService.CreateAuditLog("assessmentplans", record.Id, "Update");

                //Time Travel - link records
                var actionResultData = await Get(record.Id);
                // The snapshot is taken after SaveChangesAsync, so the time-travel link holds the
                // updated values.
                string strJSON = JsonConvert.SerializeObject(actionResultData);


                TimeTravelService tts = new TimeTravelService(_context, null);
                await tts.CreateLinkAsync(strUser, record.Id, "assessmentplans", strJSON, tenantId);

                return Ok(_mapper.Map<AssessmentPlanViewModel>(record));

            }
            else
            {
                return BadRequest(msg);
            }

        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(AssessmentPlanCreateModel ex)
        {
            string msg = string.Empty;
            // Title, FunctionalArea and PlanOwnerId must be non-null, because each is trimmed
            // before the emptiness test. A value of only spaces counts as missing.
            if (string.IsNullOrEmpty(ex.Title.Trim()))
            {
                msg += "Assessment Plan Title is required." + "\n";
            };
            if (string.IsNullOrEmpty(ex.FunctionalArea.Trim()))
            {
                msg += "Functional Area is required." + "\n";
            };
            if (string.IsNullOrEmpty(ex.PlanOwnerId.Trim()))
            {
                msg += "Assessment Plan Owner is required." + "\n";
            };
            // The messages build up in order, each ending with a newline. With a blank functional
            // area and a blank owner, the result is "Functional Area is required.\nAssessment Plan
            // Owner is required.\n".
            return msg;
        }

        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Delete(int id)
        {

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // As in Update, the lookup uses only tenant and id on the tracked context, so the
            // access check below decides for non-public plans.
            var record = await _context.AssessmentPlans.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (record == null)
            {
                return NotFound();
            }
            else
            {
                if (record.IsPublic == false)
                {
                    bool canUpd = await _rbacService.CanUpdate<AssessmentPlan>(id, User.Identity.Name);

                    if (canUpd == false)
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Assessment Plan #" + record.Id + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }

                //first check and remove dependent child orphans
                Maintenance m = new atlas.Helpers.Maintenance(_context);
                // Dependent subsystem cleanup runs before the plan itself is removed.
                int rmChildren = m.CleanupSubsystems(id, "assessmentplans");

                //also remove the lines of inquiry from subtable, if any
                var subTable = await _context.LinesOfInquiry.Where(x => x.AssessmentPlanId == id).ToListAsync();
                // The plan's lines of inquiry are removed with it, so none are left pointing to
                // the deleted plan.
                if (subTable != null && subTable.Count > 0)
                {
                    _context.RemoveRange(subTable);
                }

                //remove main record
                _context.Remove(record);
                // One save commits the line removals and the plan removal together.
                await _context.SaveChangesAsync();


                // The deleted id is echoed back on success.
                return Ok(id);
            }
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [Route("{intId}")]
        public async Task<IActionResult> Find(int intId)
        {
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Unlike Get, this read also includes PlanOwner, so the mapped view can carry owner
            // details.
            var data = await db.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.PlanOwner)
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.Id == intId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (data == null)
            {
                return NotFound();
            }
            else
            {
                // Mapping happens before the View audit entry is written, and the entry is only
                // written when a record was found.
                var mapped = _mapper.Map<AssessmentPlanViewModel>(data);

                // Record the audit log for View
                await _historyService.CreateAuditLog("assessmentplans", data.Id, "View");

                return Ok(mapped);
            }
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<AssessmentPlanViewModel> Get(int intId)
        {
            // Used internally by Create and Update to build snapshots, so it writes no View audit
            // entry. It applies the same RBAC and tenant scope as Find.
            var db = _rbacService.FindByUser<AssessmentPlan>(User.Identity.Name);
            //to double secure the data. Get the logged in user tenant.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            //get main record
            var data = await db.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.Id == intId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (data == null)
            {
                // A missing or out-of-scope plan yields null, which Create and Update would
                // serialize as the JSON literal null.
                return null;
            }
            else
            {
                var mapped = _mapper.Map<AssessmentPlanViewModel>(data);

                return mapped;
            }
        }
    }
}
