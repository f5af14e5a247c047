using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Data call services
	/// </summary>
	public interface IDataCallService
	{
		/// <summary>
		/// Paginated filtered results
		/// </summary>
		/// <param name="search"></param>
		/// <returns></returns>
		Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
	}
}
