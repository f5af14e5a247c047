/*
 * Finds data calls that match a search model and returns one page of them with a total count. The
 * query is run twice: first through the shared helpers to get the matching ids and total, then
 * again limited to those ids, sorted, paged and projected into flat tuples.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using Atlas.RepositoryContracts;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Atlas.Application.Services;

public class DataCallService : IDataCallService
{
	private readonly IAtlasDataRepository _dataRepository;

	public DataCallService(IAtlasDataRepository dataRepository)
	{
		_dataRepository = dataRepository;
	}

	public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
	{
		IQueryable<datacalls> query = _dataRepository.Read<datacalls>(null, default).Include((datacall) => datacall.DataCallLead)
			.AsSplitQuery();

		query = QueryHelper.DataCallBaseQuery(query, search);

		(List<int> ids, int totalItems) = await QueryHelper.ExecuteParamSearch(query, search, _dataRepository, "datacalls");

		// The query starts again from the repository, so only the ids returned by the search carry
		// over from the first pass.
		query = _dataRepository.Read<datacalls>(null, default).Include((call) => call.DataCallLead)
			.Where(call => ids.Contains(call.Id));

		ListView<object> queryResult = new()
		{
			TotalItems = totalItems
		};

		query = QueryHelper.SortAndPageQuery(query, search);
		// Each row is id, title, lead name as "LastName, FirstName", lead id, due date and status.
		List<Tuple<int, string, string, string, DateTime, string>> projection = await query.Select(x => new Tuple<int, string, string, string, DateTime, string>(x.Id, x.Title, x.DataCallLead.LastName + ", " + x.DataCallLead.FirstName, 
			x.DataCallLeadId, x.DateDue, x.Status))
			.ToListAsync(cancellationToken);

		queryResult.Items = projection;
		return queryResult;
    }
}
