using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using OneOf;

namespace Atlas.Application.Interfaces
{
	/// <summary> Service layer for parameters. </summary>
	public interface IControlParameterService
	{
		/// <summary> Returns all control parameters for the given security control or control."</summary>
		/// <param name="securityControlId"></param>
		/// <returns></returns>
		Task<List<atlas.Models.ControlParameter>> GetByControl(int securityControlId);

		/// <summary> Creates a new control parameter. </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		Task<Atlas.Application.Models.ControlParameterModel> Create(atlas.ViewModels.ControlParameterCreateModel model);

		/// <summary> Bulk creates new control parameters. </summary>
		/// <param name="models"></param>
		/// <returns></returns>
		Task<List<Atlas.Application.Models.ControlParameterModel>> BatchCreate(List<atlas.ViewModels.ControlParameterCreateModel> models);

		/// <summary> Bulk updates existing control parameters. </summary>
		/// <param name="models"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<Atlas.ResponseModels.ControlParameterServiceResult> BatchUpdate(IEnumerable<ResponseModels.ControlParameterUpdateModel> models, CancellationToken cancellationToken);

		/// <summary> Updates an existing control parameter </summary>
		/// <param name="id"></param>
		/// <param name="model"></param>
		/// <returns></returns>
		Task<Atlas.Application.Models.ControlParameterModel> Update(int id, atlas.ViewModels.ControlParameterCreateModel model);

		/// <summary> Deletes an existing control parameter. </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		Task<int> Delete(int id);

		/// <summary> Bulk delete parameters by id </summary>
		/// <param name="ids">list of ids to delete</param>
		/// <returns>List of deleted records' ids</returns>
		Task<List<int>> BatchDelete(List<int?> ids);

		/// <summary>
		/// Returns the control parameter that matches the given record id
		/// </summary>
		/// <param name="id">parameter record id</param>
		/// <returns>Returns a parameter from the current tenant that matches the provided record id.</returns>
		Task<Atlas.Application.Models.ControlParameterModel> Find(int id);

		/// <summary>
		/// using a list of control parameters as a default value source, check interpolated string to replace any matching parameter values
		/// </summary>
		/// <param name="controlParameters"></param>
		/// <param name="interpolatedString"></param>
		/// <returns>the string content with interpolated content replaced</returns>
		string ResolveInterpolatedParameters(List<atlas.Models.ControlParameter> controlParameters, string interpolatedString);
	}
}
