/*
 * Serves tenant-scoped HTTP endpoints that list, create and delete delegate records, each linking
 * a RenlaRen user to a delegate user. Every action resolves the caller's tenant and user id
 * through userSvc from User.Identity.Name, and an Administrator role check decides whose records
 * the caller may act on. Non-administrators are held to delegates whose RenlaRenUserId is their
 * own user id. Create runs Validate before any database work and saves through the shared context.
 */
using System.Data;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/delegates")]
    public class DelegatesController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public DelegatesController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }

        [HttpGet]
        [Route("/api/delegates/getAllByUser/{strUser}")]
        public async Task<IEnumerable<DelegateViewModel>> GetAllByUser(string strUser)
        {
            var strName = User.Identity.Name;
            var tenantId = await userSvc.GetUserTenantByUserName(strName);

            var isAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");
            var strCurrentUser = await userSvc.GetUserIdByUserName(strName);

            // A non-administrator asking for another user's delegates gets 200 with an empty list
            // rather than 403, so the caller cannot tell this apart from a user with no delegates.
            if (!isAdmin && strUser != strCurrentUser)
            {
                return Enumerable.Empty<DelegateViewModel>();
            }

            // Rows are filtered by the caller's tenant and by strUser, which comes straight from
            // the route.
            var l = await context.Delegates.AsNoTracking()
                .Include(x => x.RenlaRenUser)
                .Include(x => x.DelegateUser)
                .Where(x => x.TenantsId == tenantId && x.RenlaRenUserId == strUser)
                .ToListAsync();

            // Both included users are loaded so the mapper can fill the view model's user details.
            var y = mapper.Map<List<DelegateViewModel>>(l);

            return y;
        }

        // POST: Delegate
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] DelegateCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // This runs only after model binding has passed; any failed rule returns 400 with the
            // combined messages.
            var strValidationResult = Validate(d);

            if (strValidationResult == string.Empty)
            {
                // An administrator keeps the body's RenlaRenUserId, while anyone else is recorded
                // as the RenlaRen user themselves. Validate still requires the field from
                // non-administrators, even though their value is then discarded.
                var isAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");

                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // The new UUID is generated here on every create, so two identical requests give
                // two records with different UUIDs.
                var dt = new Delegates
                {
                    UUID = Guid.NewGuid().ToString(),
                    RenlaRenUserId = isAdmin ? d.RenlaRenUserId : strUser,
                    DelegateUserId = d.DelegateUserId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };

                context.Delegates.Add(dt);

                await context.SaveChangesAsync();

                return Ok(dt);
            }

            return BadRequest(strValidationResult);
        }

        /// <summary>
        /// NonAction keeps this public helper from being routed as an endpoint, and the ApiExplorer
        /// setting hides it from API descriptions.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(DelegateCreateModel r)
        {
            // Messages build up so every missing field is reported at once; an empty string means
            // the model is valid.
            var result = string.Empty;

            // A value made only of whitespace counts as missing, so "  " fails the same way null
            // does.
            if (string.IsNullOrEmpty(r.RenlaRenUserId?.Trim()))
            {
                result += "RenlaRen User field is required.\n";
            }

            if (string.IsNullOrEmpty(r.DelegateUserId?.Trim()))
            {
                // Each message ends in a newline, so a body missing both ids gives "RenlaRen User
                // field is required.\nDelegate User field is required.\n".
                result += "Delegate User field is required.\n";
            }

            return result;
        }

        [HttpDelete("{intID}")]
        public async Task<IActionResult> Delete(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var isAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");

            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // The tenant filter makes an id that belongs to another tenant return 404, the same as
            // an id that does not exist.
            var c = await context.Delegates
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == intID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (c == null)
                return NotFound();
            // The record is looked up before this check, so another user's delegate in the same
            // tenant gets 403 while an id outside the tenant gets 404.
            if (!isAdmin && c.RenlaRenUserId != strUser)
            {
                return StatusCode(403, "You can only delete your own delegates.");
            }

            context.Remove(c);

            await context.SaveChangesAsync();

            // On success the response body is the deleted id, not the removed record.
            return Ok(intID);
        }
    }
}
