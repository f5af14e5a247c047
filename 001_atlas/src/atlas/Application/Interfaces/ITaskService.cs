using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Interfaces;

public interface ITaskService
{
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
}
