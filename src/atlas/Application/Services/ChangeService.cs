/*
 * Lists change records as filtered, sorted and paged rows, and finds changes by a custom field
 * value, reading through the data repository. Filter works in two passes: a search query yields
 * the matching ids and a total count, then a fresh query over those ids sorts, pages and projects
 * the rows. GetByCustomField maps its matches to view models with AutoMapper.
 */
#region

using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using atlas.Helpers;
using Atlas.RepositoryContracts;
using Atlas.Application.Interfaces;
using System.Linq.Expressions;
using AutoMapper;

#endregion

namespace Atlas.Application.Services;

public class ChangeService : IChangeService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IMapper _mapper;

    public ChangeService(IAtlasDataRepository dataRepository, IMapper mapper)
    {
        _dataRepository = dataRepository;
        _mapper = mapper;
    }

    public async Task<ListView<object>> Filter(SearchModel search,
        CancellationToken cancellationToken = default)
    {
        var query = _dataRepository.Read<Changes>()
            .Include(change => change.ChangeOwner)
            .AsSplitQuery();

        query = query.BaseQueryWithParent(search, true);

        var (ids, totalItems) = await query
            .ExecuteParamSearch(search, _dataRepository, "changes");

        // This query starts again from the repository instead of reusing the searched one, so
        // sorting and paging apply only to the returned ids.
        var filteredQuery = _dataRepository.Read<Changes>()
            .Include(change => change.ChangeOwner)
            .Where(change => ids.Contains(change.Id));

        // TotalItems comes from the search pass, so it counts every match, not only the rows on
        // this page.
        var result = new ListView<object>
        {
            TotalItems = totalItems
        };

        // Owner is flattened to "Last, First", so LastName "Smith" and FirstName "Ann" give
        // "Smith, Ann".
        result.Items = await filteredQuery.SortAndPageQuery(search)
            .Select(x => new
            {
                x.Id,
                x.Title,
                x.DateRequested,
                x.DateChangeApproved,
                x.DateWorkCompleted,
                ChangeOwner = x.ChangeOwner.LastName + ", " + x.ChangeOwner.FirstName,
                x.ChangeOwnerId,
                x.Status,
                x.ChangeType,
            }).ToListAsync(cancellationToken);


        return result;
    }

    public async Task<IEnumerable<atlas.ViewModels.ChangesViewModel>> GetByCustomField(string strFieldName, string strValue,
        string? strUserName, CancellationToken cancellationToken = default)
    {
        var moduleId = ModuleDefinition.GetModuleIdByType(typeof(Changes));
        // A change matches only if a custom field row has its id as parentId, the Changes module
        // id, and the exact field name and value.
        var changes = await _dataRepository.Read<Changes>(null, cancellationToken)
            .Where(x => _dataRepository.Read<customFieldsData>(null, cancellationToken).Any(cfd => cfd.parentId == x.Id && cfd.moduleId == moduleId &&
                                                                    cfd.fieldName == strFieldName && cfd.fieldValue == strValue))
            .OrderBy(x => x.Title)
            .ToListAsync(cancellationToken);
        return _mapper.Map<List<atlas.ViewModels.ChangesViewModel>>(changes);
    }
}
