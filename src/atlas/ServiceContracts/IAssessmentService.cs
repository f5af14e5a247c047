/*
 * Declares the assessment service contract: single and batch creation, update, deletion, lookups
 * by id, parent, grandparent, master or other identifier, recurring batches, calendars, graphs,
 * dashboards, reports and an upload path taking arrays of create models. Most members take the
 * acting user's name as an argument, so the caller supplies identity explicitly. Create, batch,
 * recurring, upload and parent-update calls also take a tenantId, as do the other-identifier
 * lookups. Many results are dynamic, so their shape is fixed only by the implementation.
 */
using Atlas.ResponseModels;
using atlas.Models;
using atlas.ViewModels;
using HotChocolate;
using Microsoft.AspNetCore.Http;

namespace Atlas.ServiceContracts
{
    public interface IAssessmentService
    {
        Task<AssessmentViewModel> Find(string strUserName, int intId, CancellationToken cancellationToken = default);
        Task<AssessmentViewModel> Create(AssessmentCreateModel assessmentCreateModel, int tenantId, string strUserName, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns create models, not view models, unlike the single Create.
        /// </summary>
        Task<AssessmentCreateModel[]> BatchCreate(AssessmentCreateModel[] assessmentCreateModel, int tenantId, string strUserName, CancellationToken cancellationToken = default);
        Task<AssessmentViewModel> Update(string strUserName, int id, AssessmentCreateModel assessmentCreateModel, CancellationToken cancellationToken = default);
        /// <summary>
        /// The parent is named by an id plus a module string; dtAssessed is nullable, so a caller
        /// may pass no assessment date.
        /// </summary>
        Task<bool> UpdateParent(int intId, string strUser, string strModule, string strLastAssessmentResult, DateTime? dtAssessed, int tenantId, CancellationToken cancellationToken = default);
        Task<dynamic> UserOpenItemsDays(string strUserName, string strUserId, int intDays, CancellationToken cancellationToken = default);
        Task<IEnumerable<AssessmentViewModel>> GetAllByParent(string strUserName, int intParentID, string strModule, CancellationToken cancellationToken = default);
        Task<AssessmentViewModel> GetExistingLightningByParent(string strUserName, int intParentID, string strModule, CancellationToken cancellationToken = default);
        Task<IEnumerable<AssessmentViewModel>> GetAllByGrandParent(string strUserName, int intParentId, string strModule, CancellationToken cancellationToken = default);
        Task<IEnumerable<AssessmentViewModel>> GetAllByMaster(int intMaster, string strUserName, CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes start, end and repeat-until dates, an int frequency and an array of user ids, and
        /// returns assessments entities rather than view models.
        /// </summary>
        Task<List<assessments>> BatchRecurring(int intId, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil,
       int strFrequency, string currentUserId, string[] strUserIds, int tenantId, CancellationToken cancellationToken = default);
        Task<IEnumerable<AssessmentViewModel>> Calendar(string strUserName, DateTime dtDate, int fId, int orgId, string userId, CancellationToken cancellationToken = default);
        Task<dynamic> Graph(string strUserName, SearchModel s, CancellationToken cancellationToken = default);
        Task<dynamic> GraphByDate(string strUserName, string strGroupBy, int year, CancellationToken cancellationToken = default);
        Task<dynamic> GraphDueDate(string strUserName, int year, CancellationToken cancellationToken = default);
        Task<dynamic> GraphDueDateByStatus(string strUserName, int year, CancellationToken cancellationToken = default);
        Task<dynamic> GetByDateRangeAll(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> GetByDateRangeOpen(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> GetByDateRangeClosed(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> GetByDateRangeAndDateField(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> GraphByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> GraphByTypeThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> GroupByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
        Task<dynamic> MainDashboardChart(string strUserName, int year, CancellationToken cancellationToken = default);
        Task<dynamic> MainDashboard(string strUserName, int intYear, CancellationToken cancellationToken = default);
        Task<dynamic> MainDashboardOverdue(string strUserName, CancellationToken cancellationToken = default);
        Task<dynamic> MainDashboardUpcoming(string strUserName, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns IQueryable&lt;dynamic&gt; rather than materialised results; with deferred
        /// execution, the query may run only when the caller enumerates it.
        /// </summary>
        Task<IQueryable<dynamic>> Schedule(string strUserName, int year, string dvar, CancellationToken cancellationToken = default);
        Task<dynamic> Report(string strUserName, string strReport, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the target id, an array of create models and a user id, and returns an array of
        /// create models, like BatchCreate.
        /// </summary>
        Task<AssessmentCreateModel[]> HeimdallUpload(int intId, AssessmentCreateModel[] d, int tenantId, string strUserId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns an int and takes a bAdmin flag, the same shape as Delete in the
        /// atlas.Controllers security-plan contract.
        /// </summary>
        Task<int> Delete(string strUserName, int id, bool bAdmin, CancellationToken cancellationToken = default);
        /// <summary>
        /// Criteria arrive in one SearchModel; results come back as a ListView of dynamic items.
        /// </summary>
        Task<ListView<dynamic>> Filter(string strUserName, SearchModel search, CancellationToken cancellationToken = default);
        Task<IEnumerable<AssessmentViewModel>> QueryByCustomField(string strFieldName, string strValue, string strUserName, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a plain count as int rather than dynamic.
        /// </summary>
        Task<int> CompletedOnSchedule(string strUserName, int intYear, CancellationToken cancellationToken = default);
        /// <summary>
        /// These two lookups take a tenantId but no cancellation token, and return Lists rather
        /// than IEnumerable.
        /// </summary>
        Task<List<AssessmentViewModel>> FindByOtherIdentifier(string strId, int tenantId);
        Task<List<AssessmentViewModel>> OtherIdentifierStartsWith(string strId, int tenantId);
    }
}
