/*
 * Serves tenant-scoped REST endpoints for events that hang off a parent record identified by a
 * numeric id and a module name, plus admin-only endpoints that list and filter event topics. Each
 * event action first resolves the caller's tenant from the signed-in user name through the user
 * service; write actions also resolve the caller's user id. It then reads or changes the Events
 * set of the database context filtered by that tenant, and maps the entity to EventViewModel with
 * AutoMapper. Topic actions hand their work to the event topic service.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text.Json;
using System.Security.Claims;
using System.Reflection.Emit;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Threading;
using Microsoft.Net.Http.Headers;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Routing;

using Newtonsoft.Json;

using AutoMapper;
using atlas.Models;

using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user; the topic actions add a role check that admits
    /// either GlobalAdmin or Administrator.
    /// </summary>
    [Authorize]
    [Route("/api/events")]
    public class EventsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IEventTopicService eventTopicService;

        public EventsController(
            ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            IEventTopicService eventTopicService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this.eventTopicService = eventTopicService;
        }

        //POST: /api/events
        [HttpPost]
        public async Task<ActionResult<EventViewModel>> Create([FromBody] EventCreateModel d)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            // Both lookups key on the identity name, so the new row gets the caller's tenant, and
            // the caller is recorded as both creator and last updater.
            int intUserTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // ParentId and ParentModule are set only here, so an event stays attached to the
            // parent it was created under.
            var newEvent = new events
            {
                EventType = d.EventType,
                EventDate = d.EventDate,
                Title = d.Title,
                Description = d.Description,
                ParentId = d.ParentId,
                ParentModule = d.ParentModule,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                TenantsId = intUserTenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };

            context.Events.Add(newEvent);
            // Saving before mapping means any key generated by the database is already on the
            // entity when it is copied into the view model.
            await context.SaveChangesAsync();

            var vm = mapper.Map<EventViewModel>(newEvent);
            return Ok(vm);
        }

        //PUT: /api/events/{ID}
        [HttpPut("{ID}")]
        public async Task<ActionResult<EventViewModel>> Update(int ID, [FromBody] EventUpdateModel d)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);
            // Only checks that the body Id is positive; the row that gets changed is the one named
            // by the route ID.
            if (d.Id <= 0) return BadRequest("Invalid ID provided for updating the record.");

            int intUserTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // The tenant filter makes an id that belongs to another tenant return NotFound instead
            // of that tenant's row.
            var instance = await context.Events
                .Where(x => x.TenantsId == intUserTenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (instance == null) return NotFound();

            instance.EventType = d.EventType;
            instance.EventDate = d.EventDate;
            instance.Title = d.Title;
            instance.Description = d.Description;
            instance.TenantsId = intUserTenantId;
            instance.DateLastUpdated = DateTime.UtcNow;
            instance.LastUpdatedById = strUser;

            // The row was loaded with tracking, and Update marks every property as modified, so
            // the save writes the whole row.
            context.Events.Update(instance);
            await context.SaveChangesAsync();

            var result = mapper.Map<EventViewModel>(instance);
            return Ok(result);
        }

        //DELETE: /api/events/{ID}
        [HttpDelete("{ID}")]
        public async Task<ActionResult<EventViewModel>> Delete(int ID)
        {
            int intUserTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var instance = await context.Events
                .Where(x => x.TenantsId == intUserTenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (instance == null) return NotFound();

            // Because the entity is mapped after removal, the response carries the values the
            // event had just before it was deleted.
            context.Remove(instance);
            await context.SaveChangesAsync();

            var result = mapper.Map<EventViewModel>(instance);
            return Ok(result);
        }

        // GET: /api/events/{intID}
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int intUserTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // AsNoTracking suits this read-only query, and the two Includes load the creator and
            // last-updater users so the mapping can use them.
            var objRow = await context.Events.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == intUserTenantId)
                .FirstOrDefaultAsync();

            if (objRow == null) return NotFound();

            var result = mapper.Map<EventViewModel>(objRow);
            return Ok(result);
        }

        // GET: /api/events/getByParent/{intID}/{strModule}
        [HttpGet]
        [Route("/api/events/getByParent/{intID}/{strModule}")]
        public async Task<IActionResult> GetByParent(int intID, string strModule)
        {
            // The null-conditional operator passes a null name instead of throwing when there is
            // no identity.
            int intUserTenantId = await userSvc.GetUserTenantByUserName(User.Identity?.Name);

            // An event matches only when both the parent id and the module string are equal;
            // results are sorted by EventDate, earliest first.
            var objRow = await context.Events.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(x => x.ParentId == intID && x.ParentModule == strModule)
                .Where(x => x.TenantsId == intUserTenantId)
                .OrderBy(x => x.EventDate)
                .ToListAsync();

            foreach (var instance in objRow)
            {
                // EventDate is nullable, so rows without a date are left alone.
                if (instance.EventDate != null)
                {
                    var _EventDate = (DateTime)instance.EventDate;
                    // SpecifyKind relabels the value as UTC without shifting the clock, so 14:00
                    // stays 14:00 and now serializes as UTC. The query used no tracking, so this
                    // change is never saved.
                    _EventDate = DateTime.SpecifyKind(_EventDate, DateTimeKind.Utc);
                    instance.EventDate = _EventDate;
                }
            }

            var result = mapper.Map<List<EventViewModel>>(objRow);
            return Ok(result);
        }

        //Special Actions:

        // GET: /api/events/topics/list
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [HttpGet]
        [Route("/api/events/topics/list")]
        public async Task<IActionResult> GetAllEventTopic()
        {
            // The whole topic list comes from the service and is mapped to EventTopics for the
            // response.
            var queryResult = await eventTopicService.GetAll();
            var gridData = queryResult;
            var result = mapper.Map<List<EventTopics>>(gridData);
            return Ok(result);
        }

        // GET: /api/events/topics/filterEventTopics/{strSearch}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [HttpGet]
        [Route("/api/events/topics/filterEventTopics/{strSearch}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<EventTopics>> FilterEventTopics(string strSearch, string strSortBy, string strDirection, int intPage, int intPageSize, CancellationToken cancelToken)
        {
            int intUserTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, cancelToken);

            // Search, sorting, direction and paging come straight from the route segments and go
            // to the service along with the request's cancellation token.
            var queryResult = await eventTopicService.FilterEventTopics(strSearch, strSortBy, strDirection, intPage, intPageSize, cancelToken);
            ListView<EventTopics> gridData = queryResult;

            // The ListView is returned as-is rather than wrapped in Ok, and ASP.NET Core still
            // serializes it as a 200 response.
            return gridData;
        }
    }
}
