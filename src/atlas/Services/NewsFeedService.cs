/*
 * Serves a tenant's news-feed posts and records new ones. Every read starts from Posts limited to
 * the current request's tenant and a window of recent days, and runs it through QueryHelper's base
 * and filter steps. It then either groups the posts per user or per module in memory, or pages and
 * projects them in the database. NewsPost is the only writer: it saves a post and then sends a
 * Slack and a Teams message about it. The tenant comes from the request context, which the
 * constructor captures once.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Launcher;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace atlas.Services;

public class NewsFeedService : INewsFeedService, IDisposable
{
    private readonly IUserService _userService;
    /// <summary>
    /// Every query reads this context, so all calls on one instance share its state.
    /// </summary>
    private readonly atlas.Models.ATLASDbContext _atlasDbContext;
    private readonly IMapper _mapper;
    private readonly IOptions<CoreSettings> _coreSettings;
    private readonly Atlas.Application.Entities.RequestContext _requestContext;
    private readonly IConfigService _configService;

    public NewsFeedService(IUserService userService, atlas.Models.ATLASDbContext atlasDbContext, 
            RequestContextAccessor requestContextAccessor,
        IConfigService configService,
        IMapper mapper, IOptions<CoreSettings> coreSettings)
    {
        _userService = userService;
        _atlasDbContext = atlasDbContext;
        // Read once at construction, so this instance always filters by the tenant of the request
        // it was built for.
        _requestContext = requestContextAccessor.RequestContext;
        _configService = configService;
        _mapper = mapper;
        _coreSettings = coreSettings;
    }

    /// <summary>
    /// Builds a per-user activity summary: posts are counted per user and per day, users are ranked
    /// by total posts, and the ranked list is paged in memory.
    /// </summary>
    public async Task<ListView<object>> NewsfeedOrganization(SearchModel search,CancellationToken cancellationToken = default)
    {
        var users = _atlasDbContext.AtlasUser.AsNoTracking().Where(x => x.TenantId == _requestContext.TenantId);

        if (search.IntDays < 1)
        {
            // A zero or negative window becomes 30, so the cutoff is midnight today minus 30 days.
            search.IntDays = 30;
        }
        var query  = _atlasDbContext.Posts.AsNoTracking()
            .Where(x => x.TenantsId == _requestContext.TenantId)
            .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * search.IntDays));

        query = QueryHelper.PostsBaseQuery(query, search);
        query = QueryHelper.FilterQuery(query, search);

        // Materialized here because the join and grouping below run in memory.
        var result = (new List<Posts>(await query.ToListAsync(cancellationToken)));

        // Inner join: posts whose EventUserId has no user in this tenant are dropped. The users
        // query runs once and fills the lookup, so each Id maps to a single user instance.
        var list = result.Join(users, x => x.EventUserId, z => z.Id, (posts, user) =>
        {
            posts.EventUser = user;
            return posts;
        });

        
        // Grouping by the user object works because the join hands out one instance per user. For
        // example, 3 posts on Monday and 1 on Tuesday give dates Monday:3 then Tuesday:1 and a
        // count of 4.
        var enumerable = list.GroupBy(x => x.EventUser).Select(x => (
                name: x.Key.LastName + ", " + x.Key.FirstName,
                id: x.Key.Id,
                avatar: x.Key.Avatar,
                dates: x.AsEnumerable().GroupBy(p => p.EventDate.Value.Date).Where(p => p != null && p.Count() != 0).Select(p => new { Day = p.Key, count = p.Count() }).OrderBy(p => p.Day),
                count: x == null ? 0 : x.Count(),
                initials: x.Key.FirstName.Substring(0, 1) + x.Key.LastName.Substring(0, 1)
            )
        ).OrderByDescending(x => x.count).ToList();


        // Defaults are set only after grouping, since paging runs on the in-memory list.
        if (search.PageSize <= 0)
        {
            search.PageSize = 5;
        }
        if (search.Page <= 0)
        {
            search.Page = 1;
        }

        var listView = new ListView<object>
        {
            TotalItems = enumerable.Count,
            Items = enumerable.Skip((search.Page - 1) * search.PageSize).Take(search.PageSize).Cast<object>()
        };


        return listView;
    }

    /// <summary>
    /// Builds the same per-user summary as NewsfeedOrganization, but can narrow it by a name
    /// substring before paging, and sets no page defaults.
    /// </summary>
    public async Task<ListView<object>> NewsfeedVisualization(SearchModel s,CancellationToken cancellationToken = default)
    {

        if (s.IntDays < 1)
        {
            s.IntDays = 30;
        }

        var query = _atlasDbContext.Posts.AsNoTracking()
            .Where(x => x.TenantsId == _requestContext.TenantId)
            .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * s.IntDays));


        query = QueryHelper.PostsBaseQuery(query, s);
        query = QueryHelper.FilterQuery(query, s);

        var users = _atlasDbContext.AtlasUser.AsNoTracking().Where(x => x.TenantId == _requestContext.TenantId);

        var result = (new List<Posts>(await query.ToListAsync(cancellationToken)));

        var list = result.Join(users, x => x.EventUserId, z => z.Id, (posts, a) =>
        {
            posts.EventUser = a;
            return posts;
        });

        var enumerable = list.GroupBy(x => x.EventUser).Select(x => (
            name: x.Key.LastName + ", " + x.Key.FirstName,
            id: x.Key.Id,
            avatar: x.Key.Avatar,
            dates: x.AsEnumerable().GroupBy(p => p.EventDate.Value.Date).Where(p => p != null && p.Count() != 0).Select(p => new { Day = p.Key, count = p.Count() }).OrderBy(p => p.Day),
            count: x == null ? 0 : x.Count(),
            initials: x.Key.FirstName.Substring(0, 1) + x.Key.LastName.Substring(0, 1)
        )
        ).OrderByDescending(x => x.count).ToList();



        var listView = new ListView<object>
        {
            TotalItems = enumerable.Count
        };

        // TotalItems is taken again after the name search, so it counts only the matching names.
        if (!string.IsNullOrEmpty(s.SimpleSearch))
        {
            // The match uses string.Contains on the "Last, First" name, so it is case-sensitive
            // and can also match across the comma.
            enumerable = enumerable.Where(t => (t.name.Contains(s.SimpleSearch))).ToList();
        }
        listView.TotalItems = enumerable.Count;

        // Page and PageSize are used as given.
        var skip = enumerable.Skip((s.Page - 1) * s.PageSize).Take(s.PageSize);
        listView.Items = skip.Cast<object>();

        return listView;
    }

    /// <summary>
    /// Groups the tenant's recent posts by module and lists each module's users with their post
    /// counts; the result is not paged.
    /// </summary>
    public async Task<object> GetByModule(int intDays,CancellationToken cancellationToken = default)
    {

        if (intDays < 1)
        {
            intDays = 30;
        }
        
        // Both lists are loaded whole, and posts without an EventDate are excluded before the date
        // check.
        var query = await  _atlasDbContext.Posts
            .Where(x=> x.TenantsId == _requestContext.TenantId && x.EventDate != null)
            .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * intDays)).ToListAsync(cancellationToken);
        
        var  users =  await _atlasDbContext.AtlasUser
            .Where(x => x.TenantId == _requestContext.TenantId)
            .ToListAsync(cancellationToken);

        var result = (new List<Posts>(query));

        var list = result.Join(users, x => x.EventUserId, z => z.Id, (posts, user) =>
        {
            posts.EventUser = user;
            return posts;
        });

        // Modules come in descending order, and users within a module in name order. The count is
        // the module's total number of posts.
        var enumerable = list.GroupBy(p => p.Module).Select(x =>
            (Module: x.Key, users: x.AsEnumerable().GroupBy(p => p.EventUser).Where(p => p != null && p.Count() != 0).Select(p =>
                    (name: p.Key.FullName, id: p.Key.Id, posts: p.Count(),
                     initials: p.Key.FirstName.Substring(0, 1) + p.Key.LastName.Substring(0, 1),
                    avatar: p.Key.Avatar)).OrderBy(p => p.name),
                count: x == null ? 0 : x.Count())
        ).OrderByDescending(p => p.Module).ToList();

        var listView = new ListView<object>
        {
            TotalItems = enumerable.Count,
            Items = enumerable.Cast<object>()
        };


        return listView;
    }

    /// <summary>
    /// Returns a flat, sorted and paged list of posts projected in the database, with a default
    /// window of 90 days instead of 30.
    /// </summary>
    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {

        if (search.IntDays < 1)
        {
            search.IntDays = 90; 
        }

        var query = _atlasDbContext.Posts.AsNoTracking()
            .Include(t=>t.EventUser)
            .Where(x=> x.TenantsId == _requestContext.TenantId)
            .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * search.IntDays));

        query = QueryHelper.PostsBaseQuery(query, search);
        query = QueryHelper.FilterQuery(query, search);
        
        var listView = new ListView<object>();
        // Counted before SortAndPageQuery, so TotalItems holds all matches and not just one page.
        listView.TotalItems = await query.CountAsync(cancellationToken);

        query = QueryHelper.SortAndPageQuery(query, search);
        // The projection runs as SQL, so the user's name, avatar and initials are read through the
        // join and no entities are loaded.
        var data = await query.Select(x =>
                new 
                {
                    Id = x.Id,
                    Title = x.Title,
                    EventUserId = x.EventUserId,
                    User = x.EventUser.LastName + ", " + x.EventUser.FirstName,
                    AvatarUrl = x.EventUser.Avatar,
                    Module = x.Module,
                    EventDate = x.EventDate,
                    EventType = x.EventType,
                    RecordId = x.RecordId,
                    initials = string.Concat(x.EventUser.FirstName.Substring(0, 1),x.EventUser.LastName.Substring(0, 1))
                }
            )
            .ToListAsync(cancellationToken);

        listView.Items = data;
        return listView;
    }

    /// <summary>
    /// Stamps the post with the tenant and the current UTC time, saves it, and then sends a Slack
    /// and a Teams notice with a link to the record.
    /// </summary>
    public async Task<Posts> NewsPost(Posts posts, CancellationToken cancellationToken = default)
    {
        // insert the record
        
        var config = await _configService.Find(cancellationToken);

        posts.TenantsId = _requestContext.TenantId;
        posts.EventDate = DateTime.UtcNow;
        
        _atlasDbContext.Posts.Add(posts);
        // The save comes first, so the post is stored even if a notice fails afterward.
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        
        // generate the slack and teams message
        var url = new atlas.Helpers.LinkGenerator().Generate(posts.RecordId, posts.Module.ToLower(), config.Domain);

        // The author is looked up within the current tenant only.
        var user = await _atlasDbContext.AtlasUser.Where(e=>e.Id == posts.EventUserId && e.TenantId == _requestContext.TenantId  ).FirstOrDefaultAsync(cancellationToken);

        var userInfo = user.LastName + ", " + user.FirstName;

        // slack
        var payload = userInfo + " -- " + posts.EventType + " - " + posts.Title + ". <" + config.Domain + url + "|Click here to view the Record>";

        var slackMessageWriter = new SlackMessageWriter(_atlasDbContext, _userService, _coreSettings);
        await slackMessageWriter.WriteMessage(payload, _requestContext.UserName);
        
        //teams
        var teamspayload = userInfo + " -- " + posts.EventType + " - " + posts.Title + ". " + "[Click here to view the Record](" + config.Domain + url + ")";

        var messageWriter = new TeamsMessageWriter(_atlasDbContext, _userService, _coreSettings);
        await messageWriter.WriteMessage(teamspayload, _requestContext.UserName);

        return posts;
    }

    /// <summary>
    /// Returns a paged list of posts, newest first, projected for drill-down views. IntDays is used
    /// as given, so 0 means from midnight today onward.
    /// </summary>
    public async Task<ListView<object>> FilterPostsByEventTypeDrilldown(SearchModel s, CancellationToken cancellationToken = default)
    {
        IQueryable<Posts> query = _atlasDbContext.Posts.AsNoTracking()
            .Include(t=>t.EventUser)
            .Where(x=> x.TenantsId == _requestContext.TenantId)
            .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * s.IntDays))
            .OrderByDescending(t => t.EventDate);

        query = QueryHelper.PostsBaseQuery(query, s);
        query = QueryHelper.FilterQuery(query, s);
        
        var listView = new ListView<object>();
        // Counted before paging, so it is the total number of matches.
        listView.TotalItems = await query.CountAsync(cancellationToken);

        if (s.PageSize <= 0)
        {
            s.PageSize = 25;
        }

        if (s.Page <= 0)
        {
            s.Page = 1;
        }
        
        var q = query.Skip((s.Page - 1) * s.PageSize).Take(s.PageSize);
        // Items is a deferred query, and the database runs it only when the items are enumerated.
        listView.Items = q.Select(x=>new
        {
            Id = x.Id,
            Title = x.Title,
            EventUserId = x.EventUserId,
            User = x.EventUser.LastName + ", " + x.EventUser.FirstName,
            AvatarUrl = x.EventUser.Avatar,
            Module = x.Module,
            EventDate = x.EventDate,
            EventType = x.EventType,
            RecordId = x.RecordId,
            initials = string.Concat(x.EventUser.FirstName.Substring(0, 1),x.EventUser.LastName.Substring(0, 1))
        });
        
        return listView;
    }

    /// <summary>
    /// Returns the newest posts with their authors and threads, paged and mapped to view models.
    /// </summary>
    public async Task<ListView<PostViewModel>> NewsFilter(SearchModel s, CancellationToken cancellationToken = default)
    {
        IQueryable<Posts> query = _atlasDbContext.Posts
            .AsNoTracking()
            .Include(x=>x.EventUser)
            .Include(t=>t.Threads).ThenInclude(t=>t.UserName)
            .Where(x=> x.TenantsId == _requestContext.TenantId)
            .Where(x => x.EventDate >= DateTime.Today.AddDays(-1 * s.IntDays)).OrderByDescending(t => t.EventDate);

        query = QueryHelper.PostsBaseQuery(query, s);
        query = QueryHelper.FilterQuery(query, s);

        var listView = new ListView<PostViewModel>
        {
            TotalItems = await query.CountAsync(cancellationToken)
        };

        if (s.PageSize <= 0)
        {
            s.PageSize = 25;
        }

        if (s.Page <= 0)
        {
            s.Page = 1;
        }
        var q = query.Skip((s.Page - 1) * s.PageSize).Take(s.PageSize);
        // AutoMapper enumerates the paged query here, so this line is where the database is read.
        listView.Items = _mapper.Map<List<PostViewModel>>(q);

        return listView;
    }

    /// <summary>
    /// Releases nothing and does not dispose the injected context.
    /// </summary>
    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}
