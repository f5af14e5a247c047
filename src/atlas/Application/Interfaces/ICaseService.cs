/*
 * Declares a single filtered, untyped list of cases.
 */
using atlas.Models;
using Atlas.Application.Models;

namespace Atlas.Application.Interfaces;

public interface ICaseService
{
    Task<ListView<object>> Filter(ResponseModels.SearchModel search, CancellationToken cancellationToken = default);
}
