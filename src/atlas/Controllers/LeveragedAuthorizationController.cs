/*
 * Serves tenant-scoped list, create, read, update and delete endpoints for leveraged authorization
 * records stored through the EF Core context. Each data action first looks up the caller's tenant
 * from their user name through the user service, then filters by it or stamps it on new rows, so
 * another tenant's record answers like a missing one. Create and Update check model state, then
 * call Validate, and write only when Validate returns an empty string. Find maps the entity and
 * its related users to a view model through AutoMapper, while the list endpoint projects a small
 * anonymous shape inside the query.
 */
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using atlas.ViewModels;

namespace atlas.Controllers
{
	/// <summary>
	/// Class-level Authorize requires a signed-in user for every action; actions with a Roles list
	/// narrow this further, and Find, which adds none, accepts any signed-in user.
	/// </summary>
	[Authorize]
	[Route("/api/leveraged-authorization")]
	public class LeveragedAuthorizationController : Controller
	{
		private readonly ATLASDbContext context;
		private readonly AutoMapper.IMapper mapper;
		private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public LeveragedAuthorizationController(ATLASDbContext context, AutoMapper.IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

		/// <summary>
		/// A route template that starts with a slash is absolute, so this path replaces the class
		/// route rather than extending it.
		/// </summary>
		[Route("/api/leveraged-authorization/getAllByParent/{intSPID}")]
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
		public async Task<ActionResult<List<object>>> GetAllByParent(int intSPID)
		{
			var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Tenant and plan filtering runs in the database, and the Owner string is built in the
            // projection, so last name Smith and first name Ann give "Smith, Ann"; rows come back
            // sorted by Title descending.
            var d = await context.LeveragedAuthorizations.AsNoTracking().Where(x => x.TenantsId == tenantId && x.SecurityPlanId == intSPID)
                .OrderByDescending(t => t.Title)
                .Select(
                x => new
                {
                    x.Id,
                    x.Title,
                    x.DateAuthorized,
                    x.FedrampId,
                    Owner = x.Owner.LastName + ", " + x.Owner.FirstName
                }).ToListAsync();

            // Both branches return a JSON array, and an empty query result gives an empty list.
            if (d.Count > 0)
            {
                return Ok(d);
            }
            return Ok(new List<object>());
		}

        /// <summary>
        /// With no route template here, this action answers POST on the class route itself.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] LeveragedAuthorizationCreateModel d)
		{

			if (ModelState.IsValid)
			{
				// Validate signals success with an empty string; any other text is the
				// newline-joined list of missing fields and becomes the 400 body.
				var strErrorMessage = Validate(d);
				if (strErrorMessage == string.Empty)
				{
					var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                    // The same user id fills both CreatedById and LastUpdatedById, and both
                    // timestamps read the UTC clock.
                    string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

					// The server sets UUID to a fresh GUID, along with the audit and tenant
					// fields; every other field is copied from the request as sent.
					var dbRecord = new LeveragedAuthorizations
                    {
                        IsPublic = d.IsPublic,
                        UUID = Guid.NewGuid().ToString(),
                        Title = d.Title,
                        DateAuthorized = d.DateAuthorized,
                        FedrampId = d.FedrampId,
                        OwnerId = d.OwnerId,
                        Description = d.Description,
                        ServicesUsed = d.ServicesUsed,
                        SecurityPlanLink = d.SecurityPlanLink,
                        CrmLink = d.CrmLink,
                        ResponsibilityAndInheritanceLink = d.ResponsibilityAndInheritanceLink,
                        SecurityPlanId = d.SecurityPlanId,
                        AuthorizationType = d.AuthorizationType,
                        ImpactLevel = d.ImpactLevel,
                        NatureOfAgreement = d.NatureOfAgreement,
                        DataTypes = d.DataTypes,
                        AuthorizedUserTypes = d.AuthorizedUserTypes,
                        AuthenticationType = d.AuthenticationType,
						DateCreated = DateTime.UtcNow,
						DateLastUpdated = DateTime.UtcNow,
						CreatedById = strUser,
						LastUpdatedById = strUser,
						TenantsId = tenantId
					};

                    context.LeveragedAuthorizations.Add(dbRecord);

                    await context.SaveChangesAsync();

					// The response is the saved entity, not the request model.
					return Ok(dbRecord);
				}
				else
				{
					return BadRequest(strErrorMessage);
				}
			}
			else
			{
				return BadRequest(ModelState);
			}
		}

		[Route("{ID}")]
		[HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] LeveragedAuthorizationCreateModel d)
		{
			if (ModelState.IsValid)
			{
				// Validate runs before the Id check, but its result is used only once d.Id is
				// positive.
				var strErrorMessage = Validate(d);
				// The body Id only has to be positive; the record that changes is found by the
				// route ID.
				if (d.Id > 0)
				{
					if (strErrorMessage == string.Empty)
					{
						var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                        string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

						// The lookup includes the tenant, so an ID owned by another tenant returns
						// 404 just like an unknown ID.
						var dbRecord = await context.LeveragedAuthorizations.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

						if (dbRecord == null)
						{
							return NotFound();
						}

                        // Every editable field is overwritten, so a client must send the full
                        // record and not just the changed fields; UUID, DateCreated, CreatedById
                        // and TenantsId keep their stored values.
                        dbRecord.IsPublic = d.IsPublic;
                        dbRecord.Title = d.Title;
                        dbRecord.DateAuthorized = d.DateAuthorized;
                        dbRecord.FedrampId = d.FedrampId;
                        dbRecord.OwnerId = d.OwnerId;
                        dbRecord.Description = d.Description;
                        dbRecord.ServicesUsed = d.ServicesUsed;
                        dbRecord.SecurityPlanLink = d.SecurityPlanLink;
                        dbRecord.CrmLink = d.CrmLink;
                        dbRecord.ResponsibilityAndInheritanceLink = d.ResponsibilityAndInheritanceLink;
                        dbRecord.SecurityPlanId = d.SecurityPlanId;
                        dbRecord.AuthorizationType = d.AuthorizationType;
                        dbRecord.ImpactLevel = d.ImpactLevel;
                        dbRecord.NatureOfAgreement = d.NatureOfAgreement;
                        dbRecord.DataTypes = d.DataTypes;
                        dbRecord.AuthorizedUserTypes = d.AuthorizedUserTypes;
                        dbRecord.AuthenticationType = d.AuthenticationType;
						dbRecord.DateLastUpdated = DateTime.UtcNow;
						dbRecord.LastUpdatedById = strUser;

                        // The entity is already tracked from the query; Update marks all its
                        // properties modified, so every column is written.
                        context.LeveragedAuthorizations.Update(dbRecord);
                        await context.SaveChangesAsync();

						// The response echoes the request model, not the stored entity.
						return Ok(d);
					}
					else
					{
						return BadRequest(strErrorMessage);
					}
				}
				else
				{
					return BadRequest("Invalid ID provided for updating the record.");
				}
			}
			else
			{
				return BadRequest(ModelState);
			}
		}

		/// <summary>
		/// Public, but hidden from API docs. Controller is its base class and the method has no
		/// HTTP attribute, so NonAction keeps it from being routed as an action.
		/// </summary>
		[ApiExplorerSettings(IgnoreApi = true)]
		[NonAction]
		public string Validate(LeveragedAuthorizationCreateModel r)
		{
			var strErrorMessage = string.Empty;
			// Checks append in this fixed order. For example, Title "  " and ImpactLevel "", with
			// all other fields filled, give "CSP Name field is required.\nImpact Level field is
			// required.\n". Trimming first makes whitespace-only values count as empty.
			if (string.IsNullOrEmpty(r.Title.Trim()))
				strErrorMessage += "CSP Name field is required.\n";

			if (string.IsNullOrEmpty(r.OwnerId.Trim()))
				strErrorMessage += "Owner field is required.\n";

			if (string.IsNullOrEmpty(r.ServicesUsed.Trim()))
				strErrorMessage += "Services Used field is required.\n";

			if (string.IsNullOrEmpty(r.AuthorizationType.Trim()))
				strErrorMessage += "Authorization Type field is required.\n";

			if (string.IsNullOrEmpty(r.NatureOfAgreement.Trim()))
				strErrorMessage += "Nature of Agreement field is required.\n";

			if (string.IsNullOrEmpty(r.DataTypes.Trim()))
				strErrorMessage += "Data Types field is required.\n";

			if (string.IsNullOrEmpty(r.AuthenticationType.Trim()))
				strErrorMessage += "Authentication Type field is required.\n";

			if (string.IsNullOrEmpty(r.AuthorizedUserTypes.Trim()))
				strErrorMessage += "Authorized User Types field is required.\n";

			if (string.IsNullOrEmpty(r.FedrampId.Trim()))
				strErrorMessage += "FedRAMP ID field is required.\n";

			if (string.IsNullOrEmpty(r.ImpactLevel.Trim()))
				strErrorMessage += "Impact Level field is required.\n";

			return strErrorMessage;
		}

		[Route("{ID}")]
		[HttpDelete]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Delete(int ID)
		{
			var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Uses the same tenant-scoped lookup as Update, so records of other tenants cannot be
            // deleted and return 404 instead.
            var d = await context.LeveragedAuthorizations.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
			if (d == null)
			{
				return NotFound();
			}
            // Remove only marks the tracked entity; the row is deleted when SaveChangesAsync runs.
            context.Remove(d);
			await context.SaveChangesAsync();
			// The response body is just the deleted ID.
			return Ok(ID);
		}

        [Route("{intID}")]
        [HttpGet]
        public async Task<IActionResult> Find(int intID)
        {
			var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The three Includes load the last-updater, creator and owner users so the mapper can
            // fill view-model fields from them; AsNoTracking fits because nothing here is saved.
            var d = await context.LeveragedAuthorizations.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Owner).Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (d == null)
			{
				return NotFound();
			}
			// The response is the mapped view model rather than the entity with its loaded user
			// objects.
			var vm = mapper.Map<LeveragedAuthorizationViewModel>(d);
			return Ok(vm);
		}
	}
}
