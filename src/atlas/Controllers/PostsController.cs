/*
 * Serves the authorized /api/posts endpoints for reading, filtering, charting and creating
 * activity posts. Several endpoints pass the search model to INewsFeedService and turn any
 * exception into an empty ListView, so a failure looks like no results to the caller. The others
 * query context.Posts directly and limit every query to the tenant resolved from the signed-in
 * user's name. Filter and GetPostsByDay share one pipeline: apply a default day window, then
 * QueryHelper.PostsBaseQuery, then QueryHelper.FilterQuery. NewsPost fills the audit and tenant
 * fields from the caller before the service stores the post.
 */
#region

using AutoMapper;
using Atlas;
using atlas.Models;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;

using Newtonsoft.Json;

using Atlas.ServiceContracts;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Options;
using Atlas.Entities;
using atlas.Helpers; 
using Atlas.ResponseModels;
using Atlas.Application.Interfaces;
using Atlas.Launcher;
using atlas.ViewModels;

#endregion

namespace atlas.Controllers
{

    /// <summary>
    ///     Posts Controller
    /// </summary>
    /// <inheritdoc />
    [Authorize]
    [Route("/api/posts")]
    public class PostsController : Controller
    {
        /// <summary>
        /// Used directly only by the endpoints that query Posts or AtlasUser themselves rather than
        /// going through _newsFeedService.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IConfigService configSvc;
        /// <summary>
        /// Handles the drilldown, news filter, organization, visualization and by-module queries,
        /// and also stores new posts.
        /// </summary>
        private readonly INewsFeedService _newsFeedService;

        public PostsController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
                               IConfigService configService, INewsFeedService newsFeedService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this.configSvc = configService;
            _newsFeedService = newsFeedService;
            
        }
        
        [HttpPost, Route("filterPostsByEventTypeDrilldown")]
        public async Task<ListView<object>> FilterPostsByEventTypeDrilldown([FromBody] Atlas.ResponseModels.SearchModel s, CancellationToken cancellationToken = default)
        {
            try
            {
                // Any exception from the service, cancellation included, is caught below and
                // returned as an empty list.
                ListView<object> model = await _newsFeedService.FilterPostsByEventTypeDrilldown(s, cancellationToken);
                return model;

            }
            catch
            {
                return new ListView<object>();
            }
        }
        
        /// <summary>
        /// Calls the same service method as FilterPostsByEventTypeDrilldown, so both routes return
        /// the same result for the same search model.
        /// </summary>
        [HttpPost, Route("postsDrilldown")]
        public async Task<ListView<object>> PostsDrilldown([FromBody] Atlas.ResponseModels.SearchModel s, CancellationToken cancellationToken = default)
        {
            try
            {
                ListView<object> model = await _newsFeedService.FilterPostsByEventTypeDrilldown(s, cancellationToken);
                return model;

            }
            catch
            {
                return new ListView<object>();
            }
        }

        [HttpPost, Route("filterPosts")]
        public async Task<ListView<object>> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // A zero, negative or unset window becomes 90 days. For example, IntDays 0 keeps posts
            // dated on or after local midnight 90 days before today.
            if (s.IntDays < 1)
            {
                s.IntDays = 90;
            }

            var query = context.Posts.AsNoTracking()
                               .Include(t => t.EventUser)
                               .Where(x => x.TenantsId == tenantId)
                               .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * s.IntDays)).AsQueryable();

            // Base rules run first and request filters second, and both only narrow the query;
            // sorting and paging come later.
            query = QueryHelper.PostsBaseQuery(query, s);
            query = QueryHelper.FilterQuery(query, s);


            ListView<object> model = new ListView<object>();
            // The count is taken before paging, so TotalItems is the full match count. With 230
            // matching posts and a 25-item page, it still reports 230.
            model.TotalItems = await query.CountAsync();
            query = QueryHelper.SortAndPageQuery(query, s);
            // Each row carries "Last, First" as User and the first letter of each name as
            // initials, and both EventUserId and UserId hold the same value.
            var records = await query.Select(x => new
            {
                Id = x.Id,
                Title = x.Title,
                EventUserId = x.EventUserId,
                User = x.EventUser.LastName + ", " + x.EventUser.FirstName,
                UserId = x.EventUserId,
                AvatarUrl = x.EventUser.Avatar,
                Module = x.Module,
                EventDate = x.EventDate,
                EventType = x.EventType,
                RecordId = x.RecordId,
                initials = x.EventUser.FirstName.Substring(0, 1) + x.EventUser.LastName.Substring(0, 1)
            }).ToListAsync();

            // Assigning the anonymous-type list as IEnumerable<object> lets ListView<object> carry
            // it.
            IEnumerable<object> posts = records;
            model.Items = posts;
            return model;
        }


        [HttpPost, Route("newsFilter")]
        public async Task<ListView<PostViewModel>> NewsFilter([FromBody] Atlas.ResponseModels.SearchModel s, CancellationToken cancellationToken = default)
        {
            try
            {
                // Unlike the other service calls, this one returns typed PostViewModel items; on
                // failure the result is an empty typed list.
                ListView<PostViewModel> model = await _newsFeedService.NewsFilter(s, cancellationToken);
                return model;

            }
            catch
            {
                return new ListView<PostViewModel>();
            }
        }
        [HttpPost("newsfeedOrganization")]
        public async Task<ListView<object>> NewsfeedOrganization([FromBody] Atlas.ResponseModels.SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                ListView<object> model = await _newsFeedService.NewsfeedOrganization(s, cancellationToken);
                return model;

            }
            catch
            {
                return new ListView<object>();
            }

        }
     
        
        
        [HttpPost("newsfeedVisualization")]
        public async Task<ListView<object>> NewsfeedVisualization(
            [FromBody] Atlas.ResponseModels.SearchModel s, CancellationToken cancellationToken)
        {
            try
            {
                ListView<object> model = await _newsFeedService.NewsfeedVisualization(s, cancellationToken);
                return model;

            }
            catch
            {
                return new ListView<object>();
            }
        }
        

        /// <summary>
        /// Returns the latest dated post in the caller's tenant, together with its user's details.
        /// </summary>
        [HttpGet("getMostRecent")]
        public async Task<IActionResult> GetMostRecent()
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = context.Posts.Include(t => t.EventUser)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.EventDate != null)
                .AsQueryable();

            // Ordering is applied after projection by the projected date, and FirstOrDefault keeps
            // only the newest row. In the projection, id and userId both hold EventUser.Id.
            var p = query.Select(x => new
            {
                date = x.EventDate,
                name = x.EventUser.FullName,
                id = x.EventUser.Id,
                avatarUrl = x.EventUser.Avatar,
                eventType = x.EventType,
                userId = x.EventUser.Id,
                initials = x.EventUser.FirstName.Substring(0, 1) + x.EventUser.LastName.Substring(0, 1)
            }).OrderByDescending(x => x.date).FirstOrDefault();

            // Returns 404 when the tenant has no post with an EventDate.
            if (p == null)
            {
                return NotFound();
            }

            return Ok(p);
        }
        
        /// <summary>
        /// intID is matched against RecordId, the id of the record the post is about, not the
        /// post's own Id.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // No ordering is applied, so when several posts share a RecordId, which one is
            // returned is not fixed by this query.
            var p = context.Posts.Include(t => t.EventUser)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.RecordId == intID)
                .Where(x => x.EventDate != null)
                .Select(x => new
                {
                    RecordId = x.RecordId,
                    EventDate = x.EventDate,
                    Title = x.Title,
                    UserName = x.EventUser.LastName + ", " + x.EventUser.FirstName,
                    UserId = x.EventUser.Id,
                    EventUserId = x.EventUserId,
                    EventUserAvatar = x.EventUser.Avatar,
                    UserAvatar = x.EventUser.Avatar,
                    UserInitials = x.EventUser.FirstName.Substring(0, 1) + x.EventUser.LastName.Substring(0, 1),
                    EventType = x.EventType
                })
                .FirstOrDefault();

            // Return the first item of the query
            return Ok(p);
        }

        /// <summary>
        ///     Add a new post from the ATLAS client
        /// </summary>
        /// <param name="d">New post data</param>
        /// <returns></returns>
        [HttpPost]
        public async Task<ActionResult<PostViewModel>> NewsPost([FromBody] Atlas.Application.Models.PostCreateModel d,
            CancellationToken cancellationToken = default)
        {
            // Returns 400 on validation failure before any user or tenant lookup runs.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // Creator, last updater and tenant come from the signed-in user, not from the
                // body. EventUserId comes from the body, so the post's subject user can differ
                // from its creator.
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                Posts post = new Posts();
                post.EventType = d.EventType;
                post.Module = d.Module;
                post.RecordId = d.RecordId;
                post.EventDate = d.EventDate;
                post.EventUserId = d.EventUserId;
                post.Title = d.Title;
                post.CreatedById = strUser;
                post.LastUpdatedById = strUser;
                post.DateCreated = DateTime.UtcNow;
                post.DateLastUpdated = DateTime.UtcNow;
                post.TenantsId = tenantId;
                
                // The service persists the post; the entity it returns is what gets mapped for the
                // response.
                var p = await _newsFeedService.NewsPost(post, cancellationToken);
                var dp = mapper.Map<PostViewModel>(p);
                return Ok(dp);
            }
            catch
            {
                // A failure in the lookup, save or mapping becomes a bare 400 with no detail.
                return BadRequest();
            }
        }

        /// <summary>
        ///     Test teams and slack post delivery
        /// </summary>
        /// <returns></returns>
        [HttpGet, Route("/api/posts/testMessage")]
        public async Task<IActionResult> TestMessage([FromServices] IOptions<CoreSettings> coreSettings, int intDays)
        {
            var tenant = await userSvc.GetTenantDetailsByUserName(User.Identity.Name);
            var config = await configSvc.Find();
            var user = await context.AtlasUser.Where(e => e.UserName == User.Identity.Name).FirstOrDefaultAsync();
            var user_fullname = user.LastName + ", " + user.FirstName;
            // Slack link syntax <url|text> is used here, and Markdown [text](url) is used for the
            // Teams message below; both links point to config.Domain.
            var message = user_fullname + " -- Test Message from RenlaRen. <" + config.Domain + "|Click here to view the Record>";
            var slackMessageSender = new SlackMessageWriter(context, userSvc, coreSettings);
            // Task.WaitAll blocks until the Slack send finishes, so the Teams send starts only
            // afterwards. A failure surfaces as an AggregateException, which is not caught here.
            Task.WaitAll(slackMessageSender.WriteMessage(message, User.Identity.Name));
            
            var teamsMessage = user_fullname + " -- Test Message from RenlaRen. [Click here to view the Record](" + config.Domain + ")";
            var teamsMessageSender = new TeamsMessageWriter(context, userSvc, coreSettings);
            Task.WaitAll(teamsMessageSender.WriteMessage(teamsMessage, User.Identity.Name));
            // Reaching this line means both writers completed without throwing.
            return Ok(true);
        }

        [HttpPost("/api/posts/getPostsByDay")]
        public async Task<object> GetPostsByDay([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The chart's default window is 30 days, shorter than Filter's 90.
            if (s.IntDays < 1)
            {
                s.IntDays = 30;
            }

            // The tenant filter is added after the date filter here, but since both are Where
            // clauses, the resulting rows are the same.
            var query = context.Posts.AsNoTracking().Where(e => e.EventDate >= DateTime.Today.AddDays(-1 * s.IntDays))
                               .AsQueryable().Where(x => x.TenantsId == tenantId);

            query = QueryHelper.PostsBaseQuery(query, s);
            query = QueryHelper.FilterQuery(query, s);

            // Counts posts per calendar day. For example, three posts on one day and one on the
            // next give two rows with Totals 3 and 1. Days with no posts produce no row.
            var model_query =
                from b in query
                group b by new
                {
                    // Posts with a null EventDate are already excluded by the >= comparison, so
                    // the .Value accesses only see dated rows.
                    day = b.EventDate.Value.Day, month = b.EventDate.Value.Month, year = b.EventDate.Value.Year
                }
                into r
                select new
                {
                    Day = r.Key.day,
                    Month = r.Key.month,
                    Year = r.Key.year,
                    Total = r.Count()
                };
            // Sorting by year, then month, then day puts the rows in chronological order.
            model_query = model_query.OrderBy(t => t.Year).ThenBy(t => t.Month).ThenBy(t => t.Day);

            var dates = model_query.ToList();

            var _data = dates;

            return _data;
        }

        [HttpGet("/api/posts/getByModule/{intDays}")]
        public async Task<object> GetByModule(int intDays, CancellationToken cancellationToken)
        {
            // add a try/catch on data connection
            try
            {
                // intDays from the route is passed unchanged; no default is applied here, unlike
                // in Filter and GetPostsByDay.
                var _data = await _newsFeedService.GetByModule(intDays, cancellationToken);
                return _data;
            }
            catch (Exception ex)
            {
                // Any failure here returns a bare 500, not the empty result the other
                // service-backed endpoints return.
                return StatusCode(StatusCodes.Status500InternalServerError);
            }
        }
    }
}
