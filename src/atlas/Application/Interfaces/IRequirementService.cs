using atlas.Models;
using Atlas.Application.Services;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IRequirementService
{
    /// <summary>
    /// Paged search results returned as untyped rows.
    /// </summary>
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);

    /// <summary>
    /// The parent record requirements sit under: its id, module and title.
    /// </summary>
    Task<object> GetParentDetailsAsync(int parentId, string parentModule, CancellationToken cancellationToken = default);
}
