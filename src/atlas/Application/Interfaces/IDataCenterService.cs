using atlas.ViewModels;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Service that returns DataCenter lists for a given user,
	/// taking into account Admin rights and groupings.
	/// </summary>
	public interface IDataCenterService
	{
		/// <summary>
		/// Retrieve's the current user's datacenters for a given parent record and module.
		/// </summary>
		/// <param name="username">Username whose tenant will be queried</param>
		/// <param name="parentId">ID of the parent</param>
		/// <param name="parentModule">Parent module name</param>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns></returns>
		Task<List<atlas.Models.DataCenters>> GetAllByParent(string username, int parentId, string parentModule, CancellationToken cancellationToken);
	}
}
