using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{
    /// <summary>
    /// Causal Analysis services
    /// </summary>
    public interface ICausalAnalysisService
    {
        /// <summary>
        /// Paginated filtered results
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
    }
}
