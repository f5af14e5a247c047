/*
 * Returns one page of task rows for a search in two passes. The first pass applies the
 * task-specific search filters to a task query that includes each assignee, then asks the shared
 * helper for the matching ids and the total match count. The second pass re-reads only those ids,
 * sorts and pages them, and projects each row into a flat anonymous object for the list view.
 * TotalItems comes from the first pass, so it counts every match while Items holds only the
 * current page.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class TaskService : ITaskService
{
    private readonly IAtlasDataRepository _dataRepository;

    public TaskService(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        // Execute base query with parameters to get ids
        var baseQuery = _dataRepository.Read<tasks>()
                                .Include(task => task.assignedTo)
                                .AsSplitQuery();
        var filteredBaseQuery = QueryHelper.TaskBaseQuery(baseQuery, search);
        // One call returns both the id set and the full count; the "tasks" string is passed along
        // with the filtered query.
        var (ids, totalCount) = await QueryHelper.ExecuteParamSearch(filteredBaseQuery, search, _dataRepository, "tasks");

        // Use ids in FilterSearchModel to ensure Pagination and Sorting are met
        var query = _dataRepository.Read<tasks>()
                            .Include(task => task.assignedTo)
                            .Where(task => ids.Contains(task.Id));

        // Count that the search worked
        ListView<object> tasksList = new ListView<object>();
        tasksList.TotalItems = totalCount;
        // Filter data
        var filteredQuery = QueryHelper.SortAndPageQuery(query, search);

        // The projection builds the assignee label as last name, comma and space, then first name,
        // and keeps assignedToId beside it.
        var tasksViewModel = await filteredQuery.Select(x => new
        {
            x.Id,
            x.OtherIdentifier,
            x.title,
            AssignedTo = x.assignedTo.LastName + ", " + x.assignedTo.FirstName,
            x.assignedToId,
            x.dueDate,
            x.originalDueDate,
            x.status,
            x.dateSlide,
            x.percentComplete,
            x.dateClosed
        }).ToListAsync(cancellationToken);

        tasksList.Items = tasksViewModel;

        return tasksList;
    }
}
