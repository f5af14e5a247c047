using atlas.Models;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Interface for paginating, filtering, and saving individual dashboards to AG Grid.
	/// </summary>
	/// <remarks> Children are WidgetsGrid models.</remarks>
	public interface IDashboardsService
	{
		/// <summary> Returns a list of dashboards amongst the current user's tenant.</summary>
		/// <param name="cancellationToken">Optional cancellation token</param>
		/// <returns></returns>
		Task<List<atlas.Models.Dashboards>> GetList(CancellationToken cancellationToken);

		/// <summary> Create a single dashboard. </summary>
		/// <param name="record">Dashboard DTO.</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>
		/// <returns></returns>
		Task<atlas.Models.Dashboards> Create(Atlas.Application.Models.DashboardCreateModel record, CancellationToken cancellationToken);

		/// <summary> Update a single dashboard. </summary>
		/// <param name="record">Dashboard update DTO.</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>
		/// <returns></returns>
		Task<atlas.Models.Dashboards> Update(Atlas.Application.Models.DashboardUpdateModel record, CancellationToken cancellationToken);

		/// <summary> Delete a single dashboard. </summary>
		/// <param name="id">Dashboard ID.</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>"
		/// <returns></returns>
		Task<int> Delete(int id, CancellationToken cancellationToken);

		/// <summary> Get dashboard details by ID. </summary>
		/// <param name="id">Dashboard ID.</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>"
		/// <returns></returns>
		Task<atlas.Models.Dashboards> Get(int id, CancellationToken cancellationToken);

		/// <summary> Adds a role to the dashboard's allowed roles. </summary>
		/// <param name="record">Record DTO</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>
		/// <returns></returns>
		Task<atlas.Models.DashboardAccessControl> AddAccessControlGroup(Atlas.Application.Models.DashboardAccessControlCreateModel record, CancellationToken cancellationToken);

		/// <summary> Removes access from the dashboard's allowed roles. </summary>
		/// <param name="intID">Dashboard ID.</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>"
		/// <returns></returns>
		Task<atlas.Models.DashboardAccessControl> RemoveAccessControlGroup(int intID, CancellationToken cancellationToken);

		/// <summary> Return all access control list associated through the given dashboard.</summary>
		/// <param name="intID">Dashboard ID to retrieve ACL for.</param>
		/// <param name="cancellationToken">Optional cancellation token.</param>"
		/// <returns></returns>
		Task<IEnumerable<dynamic>> GetAccessControlListByDashboard(int intID, CancellationToken cancellationToken);
	}
}
