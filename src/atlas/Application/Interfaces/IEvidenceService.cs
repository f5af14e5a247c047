using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using OneOf;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Service layer class for Evidence.
	/// </summary>
	public interface IEvidenceService
	{	
		/// <summary>
		/// Takes no filter, tenant or cancellation argument.
		/// </summary>
		Task<int> GetCount();
		/// <summary>
		/// The result is typed as object, so callers depend on the shape the implementation
		/// produces.
		/// </summary>
		Task<object> Graph(SearchModel s);
		/// <summary>
		/// The grouping key is a free-form string, and year selects the period to chart.
		/// </summary>
		Task<object> GraphByDate(string strGroupBy, int year);

		/// <summary> Get child controls by evidence Id. Used by Evidence -> Controls tab. </summary>
		/// <param name="intEvidenceId">Evidence to retrieve children controls of.</param>
		/// <returns>List of child controls for the given evidence. </returns>
		Task<IEnumerable<object>> GetControlsByEvidence(int intEvidenceId);
		/// <summary>
		/// Each Evidence/Link pair takes the same control or requirement ID. The Links variant
		/// returns the link records rather than the evidence itself.
		/// </summary>
		Task<IEnumerable<object>> GetEvidenceByControl(int intControl);
		Task<IEnumerable<object>> GetEvidenceLinksByControl(int intControl);
		/// <summary>
		/// This pair mirrors the control pair above, keyed by requirement ID.
		/// </summary>
		Task<IEnumerable<object>> GetEvidenceByRequirement(int intRequirement);
		Task<IEnumerable<object>> GetEvidenceLinksByRequirement(int intRequirement);
		Task<IEnumerable<object>> GetEvidenceBySecurityPlan(int intID);
		/// <summary>
		/// The window is expressed as a count of days.
		/// </summary>
		Task<object> GetEvidenceByDate(int intDays);
		/// <summary>
		/// Unlike the other Filter methods in this layer, this one takes no cancellation token.
		/// </summary>
		Task<ListView<object>> Filter(SearchModel s);

		/// <summary>
		/// Both the custom field name and its value are matched as strings.
		/// </summary>
		Task<IEnumerable<ResponseModels.EvidenceResponseModel>> QueryByCustomField(string strFieldName, string strValue);
		Task<atlas.Models.Evidence> Create(Application.Models.EvidenceCreateModel d, CancellationToken cancellationToken);
		/// <summary>
		/// Update reuses the create model, so every field on the create model is also supplied on
		/// update.
		/// </summary>
		Task<atlas.Models.Evidence> Update(int id, Application.Models.EvidenceCreateModel d, CancellationToken cancellationToken);

		/// <summary>
		/// Deletes evidence.
		/// </summary>
		/// <param name="username">String representation of the current user.</param>
		/// <param name="Id">Int representing the evidence's database Id.</param>
		/// <param name="bAdmin">Whether the current user has admin rights.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>True if the delete was successful, false otherwise.</returns>
		Task<bool> Delete(string username, int Id, bool bAdmin, CancellationToken cancellationToken);

		/// <summary>
		/// Retrieves the evidence object from the EvidenceController. This is the model associated
		/// with the details page.
		/// </summary>
		/// <param name="intId">Identifier of the evidence to retrieve.</param>
		/// <returns>Returns an Evidence object if found; otherwise, returns a new Evidence object.</returns>
		Task<atlas.Models.Evidence> Find(int intId);

		/// <summary>
		/// Mega API endpoint that retrieves data for Evidence SummaryView.
		/// </summary>
		/// <param name="intId">Evidence ID.</param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		/// <seealso cref="Atlas.ResponseModels.EvidenceAggregateResult" />
		Task<Atlas.ResponseModels.EvidenceAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default);

		/// <summary>
		/// Evidence nearing expiration filtered by the current user's access list.
		/// </summary>
		/// <param name="intDays">Number of days out to check</param>
		/// <param name="intPage">The page that has been selected</param>
		/// <param name="intPageSize">Page sizem</param>
		/// <returns>A results object which holds the number of records as well as the result</returns>
		Task<ListView<object>> GetMyEvidenceDueSoon(int intDays, int intPage, int intPageSize);
	}
}
