using atlas.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.ServiceContracts;

public interface INewsFeedService : IDisposable
{
    /// <summary>/// Retrieves a paged list of Posts/// </summary>
    Task<ListView<object>> NewsfeedOrganization(SearchModel search, CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves posts for visualization
    /// </summary>
    /// <param name="s">search model</param>
    /// <param name="cancellationToken">cancellation token</param>
    /// <returns>Posts</returns>
    Task<ListView<object>> NewsfeedVisualization(SearchModel s, CancellationToken cancellationToken = default);

    /// <summary>
    /// Filters posts by EventType and applies drill-down options such as department, month.
    /// </summary>
    /// <param name="s">search model</param>
    /// <param name="cancellationToken">cancellation token</param>
    /// <returns>Posts</returns>
    Task<ListView<object>> FilterPostsByEventTypeDrilldown(SearchModel s, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the number of days to look back.
    /// </summary>
    Task<object> GetByModule(int intDays, CancellationToken cancellationToken = default);

    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the post once saved.
    /// </summary>
    Task<Posts> NewsPost(Posts posts, CancellationToken cancellationToken = default);
    
    Task<ListView<PostViewModel>> NewsFilter(SearchModel s, CancellationToken cancellationToken = default);
}
