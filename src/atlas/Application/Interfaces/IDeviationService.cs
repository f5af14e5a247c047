/*
 * Declares deviation lookups by record, issue or security plan, plus create, update, delete and
 * export; the MVC import supplies the FromServices attribute used on the last method.
 */
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{
	/// <summary>
	/// Service layer class for deviations.
	/// </summary>
	public interface IDeviationService
	{
		public Task<Atlas.Models.Deviations> Find(int id);
		public Task<Atlas.Models.Deviations> GetByIssue(int issueId);
		public Task<List<Atlas.Models.Deviations>> GetBySecurityPlan(int spId);
		public Task<List<string>> GetAttachmentsByIssue(int issueId);
		public Task<Atlas.Models.Deviations> Create(Atlas.Application.Models.DeviationCreateModel dev);
		public Task<Atlas.Models.Deviations> Update(int id, Atlas.Application.Models.DeviationCreateModel dev);
		public Task<Atlas.Models.Deviations> Delete(int id);
		public Task<Atlas.Models.Deviations> Export(int id);
		/// <summary>
		/// The result tuple names its two lists, FullList of deviations and PatchList of issue
		/// update models, and the issue service arrives as a per-call argument.
		/// </summary>
		public Task<(List<Atlas.Models.Deviations> FullList, List<Atlas.Application.Models.IssueUpdateModel> PatchList)> GetBySecurityPlanForExport([FromServices] IIssueService issueService, int spId);
	}
}
