/*
 * Searches exception records for a paged list view. The search runs twice: first the base filters
 * and parameter search pick the matching ids and the total count, then a second query reloads just
 * those ids with their owners, sorts and pages them, and projects each row to a small anonymous
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using atlas.Helpers;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class ExceptionService : IExceptionService
{
    private readonly IAtlasDataRepository _dataRepository;

    public ExceptionService(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        // The owner is included so the later projection can read its names; AsSplitQuery loads
        // that include in a separate SQL statement.
        IQueryable<exceptions> exceptionsQuery = _dataRepository.Read<exceptions>()
            .Include(exception => exception.ExceptionOwner)
            .AsSplitQuery();

        exceptionsQuery = exceptionsQuery.ExceptionBaseQuery(search);

        (List<int> ids, int totalCount) =
            await exceptionsQuery.ExecuteParamSearch(search, _dataRepository, nameof(exceptions));

        // Narrows a fresh query to the ids the search returned; EF Core translates ids.Contains
        // into an IN list.
        var exceptionExpireSoon = _dataRepository.Read<exceptions>()
            .Include(exception => exception.ExceptionOwner)
            .Where(x => ids.Contains(x.Id));

        // TotalItems is the count from the search, not the size of the page returned below.
        var query = new ListView<object>
        {
            TotalItems = totalCount
        };

        IQueryable<exceptions> final = exceptionExpireSoon.SortAndPageQuery(search);

        var queryResponse = await final
            .Select(x =>
                new
                {
                   x.Id,
                   x.Title,
                    ExceptionOwner = x.ExceptionOwner.LastName + ", " + x.ExceptionOwner.FirstName,
                    x.ExceptionOwnerId,
                    x.Status,
                    x.ExpirationDate,
                   x.DateApproved,
                   x.DateSubmitted
                })
            .ToListAsync(cancellationToken);

        // Items holds anonymous objects, which is why the view is typed ListView<object>.
        query.Items = queryResponse;

        return query;
    }
}
