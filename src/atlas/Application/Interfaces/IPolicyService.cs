/*
 * Declares one Filter method mapping a SearchModel to a ListView of untyped objects.
 */
using atlas.Models;
using Atlas.Application.Services;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IPolicyService
{
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
}
