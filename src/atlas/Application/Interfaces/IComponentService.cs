using Atlas.ResponseModels;
using atlas.Models;
using OneOf;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Service layer class for system components.
	/// </summary>
	public interface IComponentService
	{
		/// <summary>
		/// Mega API endpoint that retrieves data for Components SummaryView.
		/// </summary>
		/// <param name="intId">Component ID.</param>
		/// <returns><see cref="atlas.ViewModels.ComponentAggregateResult"/> object that contains all the data for the component.</returns>
		/// <seealso cref="atlas.ViewModels.ComponentAggregateResult" />
		Task<atlas.ViewModels.ComponentAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default);
		/// <summary>
		/// Returns a bool for the outcome rather than the deleted entity. It takes no cancellation
		/// token, unlike the other members of this interface.
		/// </summary>
		Task<bool> Delete(int recordId);
		/// <summary>
		/// Results come back as a ListView of untyped objects, so callers cannot rely on a fixed
		/// row shape.
		/// </summary>
		Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
		/// <summary>
		/// Lists the components that belong to the given security plan ID.
		/// </summary>
		Task<List<atlas.Models.Components>> GetComponentList(int sspId, CancellationToken cancellationToken = default);
		/// <summary>
		/// The component dashboard's list: the components the search matches, with their owner and plan.
		/// </summary>
		Task<ListView<object>> FilterDashboard(SearchModel search, CancellationToken cancellationToken = default);
		/// <summary>
		/// The open issues under a component, as rows of the component's Gantt chart.
		/// </summary>
		Task<IEnumerable<object>> GetGanttChart(int intId, CancellationToken cancellationToken = default);
	}
}
