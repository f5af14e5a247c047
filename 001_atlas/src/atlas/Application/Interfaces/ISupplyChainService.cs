using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Interfaces;

public interface ISupplyChainService
{
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
}
