using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{
	/// <summary> Service for control test plan entities. </summary>
	public interface IControlTestPlanService
	{
		/// <summary> Returns all control test plans for the given security control. </summary>
		/// <param name="securityControlId"></param>
		/// <returns></returns>
		Task<List<atlas.Models.ControlTestPlan>> GetByControl(int securityControlId);

		/// <summary> Creates a new control test plan. </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		Task<atlas.Models.ControlTestPlan> Create(atlas.ViewModels.ControlTestPlanCreateModel model);

		/// <summary> Bulk creates new control test plans. </summary>
		/// <param name="models"></param>
		/// <returns></returns>
		Task<List<atlas.Models.ControlTestPlan>> BatchCreate(List<atlas.ViewModels.ControlTestPlanCreateModel> models);

		/// <summary> Updates an existing control test plan. </summary>
		/// <param name="id"></param>
		/// <param name="model"></param>
		/// <returns></returns>
		Task<atlas.Models.ControlTestPlan> Update(int id, atlas.ViewModels.ControlTestPlanUpdateModel model);
		
		/// <summary> Bulk updates existing control test plans. </summary>
		/// <param name="models"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<ResponseModels.ControlTestPlanServiceResult> BatchUpdate(IEnumerable<atlas.ViewModels.ControlTestPlanUpdateModel> models, CancellationToken cancellationToken);

		/// <summary> Deletes an existing control test plan. </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		Task<int> Delete(int id);

		/// <summary> Bulk delete parameters by id </summary>
		/// <param name="ids">list of ids to delete</param>
		/// <returns>List of deleted records' ids</returns>
		Task<List<int>> BatchDelete(List<int?> ids);

		/// <summary>
		/// Returns the control test plan that matches the given record id
		/// </summary>
		/// <param name="id">test plan record id</param>
		/// <returns>Returns a test plan within the tenant that matches the provided record id.</returns>
		Task<atlas.Models.ControlTestPlan> Find(int id);
	}
}
