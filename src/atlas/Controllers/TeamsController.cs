/*
 * Exposes create, read, update and delete actions for team membership records under /api/teams,
 * scoped to the caller's tenant. Each action first resolves the tenant id from the signed-in user
 * name through the user service. Every query filters on that tenant id, and Create stamps it on
 * the new row. Create and Update share Validate, where an empty result means the input passed.
 * Reads use AsNoTracking and map entities to TeamsViewModel with AutoMapper, while writes copy
 * each field from TeamsCreateModel by hand and set the audit columns.
 */
using atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action requires an authenticated caller, because each one looks up tenant and user ids
    /// from User.Identity.Name.
    /// </summary>
    [Authorize]
    [Route("/api/teams")]
    public class TeamsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public TeamsController(
            ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            IValidatorService validatorService
            )
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

        /// <summary>
        /// The absolute route replaces the controller prefix for this action. It returns teams
        /// whose parent id and parent module both match, ordered by Id. Member is loaded so the
        /// mapper can fill member details.
        /// </summary>
        [HttpGet]
        [Route("/api/teams/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<TeamsViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var data = await context.Teams.AsNoTracking()
                .Include(x => x.Member)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.ParentId == intParentID && t.ParentModule == strModule)
                .OrderBy(s => s.Id)
                .ToListAsync();

            // Both branches return 200, so a parent with no teams gives an empty JSON array, not a
            // 404.
            if (data.Count > 0)
            {
                var mappedTeams = mapper.Map<List<TeamsViewModel>>(data);
                return Ok(mappedTeams);
            }

            return Ok(new List<TeamsViewModel>());
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] TeamsCreateModel d)
        {
            // Model binding errors are returned before Validate runs, so the caller sees one kind
            // of failure at a time.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var strvalid = Validate(d);

            if (strvalid == string.Empty)
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Fields are copied one by one. A flag added to TeamsCreateModel must also be
                // added here and in Update, or it will be silently dropped.
                Teams t = new Teams();
                t.IsPublic = d.IsPublic;
                t.MemberId = d.MemberId;
                t.MemberType = d.MemberType;
                t.bExecutive = d.bExecutive;
                t.bOversight = d.bOversight;
                t.bCommunications = d.bCommunications;
                t.bEngineer = d.bEngineer;
                t.bAssessor = d.bAssessor;
                t.bQuality = d.bQuality;
                t.bSafety = d.bSafety;
                t.bSecurity = d.bSecurity;
                t.bAnalyst = d.bAnalyst;
                t.bScheduler = d.bScheduler;
                t.bAdministrative = d.bAdministrative;
                t.bProjectManager = d.bProjectManager;
                t.bFinance = d.bFinance;
                t.bHumanResources = d.bHumanResources;
                t.bOperations = d.bOperations;
                t.bISSO = d.bISSO;
                t.bISSM = d.bISSM;
                t.bAO = d.bAO;
                t.bCISO = d.bCISO;
                t.bSCA = d.bSCA;
                t.bDevOps = d.bDevOps;
                t.bInformationOwner = d.bInformationOwner;
                t.bProgrammer = d.bProgrammer;
                t.bSystemOwner = d.bSystemOwner;
                t.bRiskAnalyst = d.bRiskAnalyst;
                t.bInternalAudit = d.bInternalAudit;
                t.bExternalAudit = d.bExternalAudit;
                t.bAODR = d.bAODR;
                t.bContingencyDirector = d.bContingencyDirector;
                t.bContingencyCoordinator = d.bContingencyCoordinator;
                t.bResponsible = d.bResponsible;
                t.bAccountable = d.bAccountable;
                t.bConsulted = d.bConsulted;
                t.bInformed = d.bInformed;
                t.parentId = d.parentId;
                t.parentModule = d.parentModule;
                // On creation the same user is recorded as both creator and last updater.
                t.DateCreated = DateTime.UtcNow;
                t.DateLastUpdated = DateTime.UtcNow;
                t.CreatedById = strUser;
                t.LastUpdatedById = strUser;
                t.TenantsId = tenantId;

                context.Teams.Add(t);
                await context.SaveChangesAsync();

                // Returns the saved entity itself rather than a TeamsViewModel.
                return Ok(t);
            }
            else
            {
                return BadRequest(strvalid);
            }

        }

        /// <summary>
        /// The record to change is found by the route ID. The body's Id is only checked to be
        /// positive.
        /// </summary>
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] TeamsCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string strMessage = Validate(d);

            // Validate has already run, but a non-positive body Id is reported first, and any
            // validation messages are not returned with it.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (strMessage == String.Empty)
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // This query is tracked, unlike the reads, so the property changes below are
                // saved. A row in another tenant gives null and a 404, the same as a missing row.
                var t = await context.Teams
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (t == null)
                {
                    return NotFound();
                }

                t.IsPublic = d.IsPublic;
                t.MemberId = d.MemberId;
                t.MemberType = d.MemberType;
                t.bExecutive = d.bExecutive;
                t.bOversight = d.bOversight;
                t.bCommunications = d.bCommunications;
                t.bEngineer = d.bEngineer;
                t.bAssessor = d.bAssessor;
                t.bQuality = d.bQuality;
                t.bSafety = d.bSafety;
                t.bSecurity = d.bSecurity;
                t.bAnalyst = d.bAnalyst;
                t.bScheduler = d.bScheduler;
                t.bAdministrative = d.bAdministrative;
                t.bProjectManager = d.bProjectManager;
                t.bFinance = d.bFinance;
                t.bHumanResources = d.bHumanResources;
                t.bOperations = d.bOperations;
                t.bISSO = d.bISSO;
                t.bISSM = d.bISSM;
                t.bAO = d.bAO;
                t.bCISO = d.bCISO;
                t.bSCA = d.bSCA;
                t.bDevOps = d.bDevOps;
                t.bInformationOwner = d.bInformationOwner;
                t.bProgrammer = d.bProgrammer;
                t.bSystemOwner = d.bSystemOwner;
                t.bRiskAnalyst = d.bRiskAnalyst;
                t.bInternalAudit = d.bInternalAudit;
                t.bExternalAudit = d.bExternalAudit;
                t.bAODR = d.bAODR;
                t.bContingencyDirector = d.bContingencyDirector;
                t.bContingencyCoordinator = d.bContingencyCoordinator;
                t.bResponsible = d.bResponsible;
                t.bAccountable = d.bAccountable;
                t.bConsulted = d.bConsulted;
                t.bInformed = d.bInformed;
                t.parentId = d.parentId;
                t.parentModule = d.parentModule;
                // DateCreated and CreatedById are left as they are. Only the last-update audit
                // columns change.
                t.DateLastUpdated = DateTime.UtcNow;
                t.LastUpdatedById = strUser;

                context.Teams.Update(t);
                
                await context.SaveChangesAsync();
                
                // Returns the request body, not the stored entity.
                return Ok(d);
            }
            else
            {
                return BadRequest(strMessage);
            }

        }

        /// <summary>
        /// NonAction and IgnoreApi keep this public helper from being routed as an endpoint or
        /// listed in API docs.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(TeamsCreateModel r)
        {
            string strMessage = string.Empty;

            // Messages are joined, not returned on the first failure. If MemberId and MemberType
            // are both blank, the result ends with "Team Member is required.\nMember Type is
            // required.\n" after whatever ValidateParent returns.
            strMessage += _validatorService.ValidateParent(r.parentId, r.parentModule);

            if (String.IsNullOrWhiteSpace(r.MemberId))
            {
                strMessage += "Team Member is required.\n";
            }
            if (String.IsNullOrWhiteSpace(r.MemberType))
            {
                strMessage += "Member Type is required.\n";
            }

            // Callers treat only string.Empty as valid, so ValidateParent must return an empty
            // string when the parent is acceptable.
            return strMessage;
        }


        /// <summary>
        /// The tenant filter makes a record in another tenant look missing, so the caller gets
        /// NotFound.
        /// </summary>
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var t = await context.Teams
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }
            
            context.Remove(t);
            await context.SaveChangesAsync();
            
            // On success the deleted id is echoed back.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Both audit user navigations and Member are loaded so the mapped view model can show
            // who created, updated and belongs to the record. The id and tenant are matched in one
            // predicate.
            var data = await context.Teams.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Member)
                .Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (data == null)
            {
                return NotFound();
            }

            var mappedRecord = mapper.Map<TeamsViewModel>(data);
            return Ok(mappedRecord);
        }
    }
}
