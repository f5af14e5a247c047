/*
 * Lets users link a record, identified by its id and module name, to a policy and/or a security
 * plan, then list, count, detail and delete those links. Every action first resolves the caller's
 * tenant through userSvc from the signed-in user name, and every query filters on that TenantsId.
 * Reads use AsNoTracking because nothing is saved afterwards. GetAllByParentWithDetails loads the
 * links, fetches their plans and policies in two batched queries, and joins them in memory.
 */
using atlas.Models;
using AutoMapper;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Class-level Authorize requires a signed-in user; each action's role list narrows access
    /// further, and only the GET actions admit the ReadOnly role.
    /// </summary>
    [Authorize]
    [Route("/api/inheritance")]
    public class InheritanceController : Controller
    {
        private readonly ATLASDbContext context;
		private readonly IMapper mapper;
		private readonly IUserService userSvc;



		public InheritanceController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
		{
			this.context = context;
			this.mapper = mapper;
			this.userSvc = userSvc;
		}

		//POST api/inheritance
		[HttpPost]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
		public async Task<ActionResult<InheritanceViewModel>> Create([FromBody] InheritanceCreateModel d)
		{
			// Validation failures return 400 before any tenant lookup or database write.
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}

            // The tenant comes from the authenticated name rather than the request body, so a new
            // link is stored under the caller's tenant.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            atlas.Models.Inheritance inh = new atlas.Models.Inheritance();
            inh.RecordId = d.RecordId;
            inh.RecordModule = d.RecordModule;
            // PolicyId and PlanId are nullable, so a link may reference either one, both or
            // neither.
            inh.PolicyId = d.PolicyId;
            inh.PlanId = d.PlanId;
            // The link is timestamped in UTC at creation; the client cannot set this date.
            inh.DateInherited = DateTime.UtcNow;
            inh.TenantsId = tenantId;

            context.Inheritance.Add(inh);
            await context.SaveChangesAsync();

            // Mapping happens after SaveChangesAsync so the returned model carries values set by
            // the save, such as a database-generated key.
            var inhModel = mapper.Map<InheritanceViewModel>(inh);
			return Ok(inhModel);
		}


		/// <summary>
		/// GetAll
		/// </summary>
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
		[Route("/api/inheritance/getAllInheritedControls")]
		public async Task<ActionResult<List<ControlImplementationViewModel>>> GetAllInheritedControls()
		{
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Reads control implementations rather than the Inheritance table; a control counts as
            // inherited when its InheritedControlId is set.
            List<controlImplementation> inheritList = await context.ControlImplementation.AsNoTracking()
                                                            .Where(x => x.TenantsId == tenantId && x.InheritedControlId != null)
                                                                .OrderBy(s => s.Id)
                                                                    .ToListAsync();

			var mapped = mapper.Map<List<ControlImplementationViewModel>>(inheritList);

			return Ok(mapped);
		}


		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
		[Route("/api/inheritance/getAllByParent/{intParentID}/{strModule}")]
		public async Task<ActionResult<List<InheritanceViewModel>>> GetAllByParent(int intParentID, string strModule)
		{
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Matches the parent by both id and module, so the same id under another module name
            // is a different parent.
            List<atlas.Models.Inheritance> inheritList = await context.Inheritance.AsNoTracking()
                                                            .Where(x => x.TenantsId == tenantId)
                                                            .Where(x => x.RecordId == intParentID && x.RecordModule == strModule)
                                                                .OrderBy(s => s.Id)
                                                                    .ToListAsync();

            // When nothing matches, the response is still 200 with an empty list.
            if (inheritList.Count > 0)
            {
				var mapped = mapper.Map<List<InheritanceViewModel>>(inheritList);
				return Ok(mapped);
			}

			return Ok(new List<InheritanceViewModel>());
		}

		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
		[Route("/api/inheritance/getCountByParent/{intParentID}/{strModule}")]
		public async Task<ActionResult<int>> GetCountByParent(int intParentID, string strModule)
		{
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Uses the same filters as GetAllByParent but counts in the database without loading
            // rows.
            int intCount = await context.Inheritance.AsNoTracking()
                                                            .Where(x => x.TenantsId == tenantId)
                                                            .Where(x => x.RecordId == intParentID && x.RecordModule == strModule)
                                                                .CountAsync();

			return Ok(intCount);
		}

		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
		[Route("/api/inheritance/getAllByParentWithDetails/{intParentID}/{strModule}")]
		public async Task<IEnumerable<object>> GetAllByParentWithDetails(int intParentID, string strModule)
		{
            // Returns the list directly rather than an ActionResult, so this action never produces
            // a non-200 status of its own.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            List<atlas.Models.Inheritance> inheritList = await context.Inheritance.AsNoTracking()
                                                            .Where(x => x.TenantsId == tenantId)
                                                            .Where(x=>x.RecordId == intParentID && x.RecordModule == strModule)
                                                                .OrderBy(s => s.Id)
                                                                    .ToListAsync();


            // The ids may repeat: two links to plan 5 give planIDs [5, 5], and the Contains query
            // below still returns plan 5 once.
            List<int> planIDs = new List<int>();
            List<int> policyIDs = new List<int>();

            foreach(var i in inheritList)
            {
                if (i.PolicyId != null)
                    policyIDs.Add((int)i.PolicyId);
                
                if (i.PlanId != null)
                    planIDs.Add((int)i.PlanId);
            }

            // Plans and policies are also filtered by tenant, so a link that points to another
            // tenant's plan or policy gets null for it.
            var plans = await context.SecurityPlans.AsNoTracking().Where(x => x.TenantsId == tenantId && planIDs.Contains(x.Id)).ToListAsync();
            var policies = await context.Policies.AsNoTracking().Where(x => x.TenantsId == tenantId && policyIDs.Contains(x.Id)).ToListAsync();


            List<object> joined = new List<object>();

            foreach(var inh in inheritList)
            {
                // SingleOrDefault yields null when the link has no PlanId or the plan was not
                // loaded; the same holds for the policy on the next line.
                var plan = plans.Where(x => x.Id == inh.PlanId).SingleOrDefault();
                var policy = policies.Where(x => x.Id == inh.PolicyId).SingleOrDefault();
                
                // Each element exposes the link, its plan and its policy as Item1, Item2 and
                // Item3, in the same Id order as inheritList.
                Tuple<atlas.Models.Inheritance, security_plans, atlas.Models.policies> r = new Tuple<atlas.Models.Inheritance, security_plans, atlas.Models.policies>(inh, plan, policy);
                joined.Add(r);
            }
            
            return joined;
		}




		// DELETE api/inheritance
		/// <summary>Deletes an Inheritance record for the provided primary ID</summary>
		/// <param name="ID">Integer. Primary ID for Inheritance</param>
		/// <returns>Integer. The deleted ID</returns>
		[HttpDelete("{ID}")]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
		public async Task<ActionResult<int>> Delete(int ID)
		{
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Matching on both id and tenant means an id owned by another tenant is reported as
            // 404, not deleted.
            atlas.Models.Inheritance? existing = await context.Inheritance.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
			if (existing == null)
			{
				return NotFound();
			}

			// The entity was loaded with tracking, which Remove needs to mark it for deletion.
			context.Remove(existing);
			await context.SaveChangesAsync();
							
			// Responds with the requested id once the row is deleted.
			return Ok(ID);
		}




	}
}
