/*
 * Lists the data centers belonging to one parent record, matched on both parent id and module
 * name, with each facility loaded and the results ordered by facility name.
 */
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class DataCenterService : IDataCenterService
{
	private readonly IAtlasDataRepository _dataRepository;

	public DataCenterService(IAtlasDataRepository atlasDataRepository)
	{
		_dataRepository = atlasDataRepository;
	}

	public async Task<List<DataCenters>> GetAllByParent(string username, int parentId, string parentModule, CancellationToken cancellationToken)
	{
		// A null or empty username throws ArgumentNullException; otherwise the username plays no
		// part in the query.
		if (!string.IsNullOrEmpty(username))
		{
			var query = _dataRepository.Read<DataCenters>(null, cancellationToken);

			if (query != null)
			{
				var datacenters = await query.Include(x => x.Facility)
					.Where(x => x.ParentId == parentId && x.ParentModule.Equals(parentModule))
					.OrderBy(s => s.Facility.Name)
					.ToListAsync(cancellationToken);

				return datacenters;
			}
			else
			{
				return new List<DataCenters>();
			}
		}
		else
		{
			throw new ArgumentNullException(nameof(username));
		}
	}
}
