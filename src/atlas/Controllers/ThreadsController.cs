/*
 * Serves the threads API for signed-in users by listing the threads attached to a post and
 * creating new ones. Both actions look up the caller's tenant from the identity name through the
 * user service. Reads are filtered by that tenant, and new rows are stamped with it. Entities are
 * mapped to view models with AutoMapper before they are returned.
 */
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using Asp.Versioning;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Anonymous requests never reach these actions, so User.Identity.Name is expected to be set in
    /// both of them.
    /// </summary>
    [Authorize]    
    [Route("/api/threads")]
    public class ThreadsController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IUserService _userService;        
        private readonly IMapper _mapper;

        public ThreadsController(ATLASDbContext context, IUserService userService, IMapper mapper)
        {
            _context = context;
            _userService = userService;
            _mapper = mapper;
        }

        [HttpGet]
        [Route("byParent/{parentId}")]
        public async Task<ActionResult<List<ThreadViewModel>>> GetByParent(int parentId)
        {
            // The tenant is looked up first so that the query returns only the caller's tenant's
            // threads, even for a parentId that another tenant uses.
            int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
            // Threads come back oldest first by ThreadDate, untracked because they are only read.
            // An unknown parentId gives an empty list with 200, not 404.
            List<Threads> threads =
            await _context.Threads
                .AsNoTracking()
                .Include(t => t.UserName)
                .Where(s => s.TenantsId == tenantId)
                .Where(t => t.PostId == parentId)
                .OrderBy(t=>t.ThreadDate)
                .ToListAsync();

            List<ThreadViewModel> threadViewModels = _mapper.Map<List<ThreadViewModel>>(threads);

            return Ok(threadViewModels);
        }


        [HttpPost]
        public async Task<ActionResult<ThreadViewModel>> Create(
                [FromBody] ThreadCreateModel threadModel)
        {

            // A body that fails validation gets 400 before any lookup or write.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
            string userId = await _userService.GetUserIdByUserName(User.Identity.Name);

            // The tenant and user come from the caller's identity, not the body, and the same user
            // id fills the author, creator and last-updater fields.
            var newRecord = new Threads()
            {               
                PostId = threadModel.PostId,
                ThreadDate = threadModel.ThreadDate,
                UserNameId = userId,
                Comment = threadModel.Comment,
                TenantsId = tenantId,
                CreatedById = userId,
                LastUpdatedById = userId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };

            _context.Threads.Add(newRecord);
            await _context.SaveChangesAsync();

            // Mapping happens after the save, so any values the database generates on insert are
            // already on newRecord.
            ThreadViewModel newModel = _mapper.Map<ThreadViewModel>(newRecord);

            return Ok(newModel);

        }

    }
}
