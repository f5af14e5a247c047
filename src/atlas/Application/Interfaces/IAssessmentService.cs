/*
 * Declares the operations available on assessments: creating one or many, validating, updating,
 * and linking to a parent. It also covers lookups by id, parent, grandparent, master, custom field
 * or other identifier, recurring batches, calendar, chart and dashboard aggregates, reports,
 * filtering, and deletion by owning record. Most methods return a Task and take a cancellation
 * token that defaults to none. The exceptions are ValidateAssessment, which is synchronous, and
 * GetAllByMasterWithControlsQuery and Schedule, which return IQueryable. FindByOtherIdentifier,
 * OtherIdentifierStartsWith and GetMyAssessmentsDueSoon take no token. Results come back as view
 * models, as raw assessments entities, or as untyped object values whose layout only the
 * implementation fixes.
 */
using atlas.ViewModels;
using atlas.Models;
using Atlas.Application.Models;
using OneOf;
using AssessmentCreateModel = Atlas.Application.Models.AssessmentCreateModel;

namespace Atlas.Application.Interfaces;

public interface IAssessmentService
{
    Task<atlas.ViewModels.AssessmentViewModel> Find(int intId, CancellationToken cancellationToken = default);
    Task<atlas.ViewModels.AssessmentViewModel> Create(AssessmentCreateModel assessmentCreateModel, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns assessments entities rather than view models, the same list type that
    /// UpdateAssessmentsFromBatchCreate accepts.
    /// </summary>
    Task<List<assessments>> BatchCreate(AssessmentCreateModel[] newAssessments, CancellationToken cancellationToken = default);
    /// <summary>
    /// Synchronous, and takes the shared AssessmentBaseModel rather than a create or update model;
    /// its outcome comes back as a string.
    /// </summary>
    string ValidateAssessment(AssessmentBaseModel ast);

    /// <summary>
    /// Takes the acting user name alongside the record id and the update model.
    /// </summary>
    Task<atlas.ViewModels.AssessmentViewModel> Update(string strUserName, int id, AssessmentUpdateModel assessmentUpdateModel,
        CancellationToken cancellationToken = default);
    /// <summary>
    /// A parent is addressed by id plus a module name string; the last result and assessed date are
    /// nullable, so either can be passed as null.
    /// </summary>
    Task<bool> UpdateParent(int intId, string strModule, string? strLastAssessmentResult, DateTime? dtAssessed, CancellationToken cancellationToken = default);
    Task<object> UserOpenItemsDays(string strUserName, string strUserId, int intDays,
        CancellationToken cancellationToken = default);
    Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> GetAllByParent(string strUserName, int intParentId, string strModule,
        CancellationToken cancellationToken = default);
    /// <summary>
    /// Nullable result, so callers must handle null.
    /// </summary>
    Task<atlas.ViewModels.AssessmentViewModel?> GetExistingLightningByParent(string strUserName, int intParentId, string strModule,
        CancellationToken cancellationToken = default);
    Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> GetAllByGrandParent(string strUserName, int intParentId, string strModule,
        CancellationToken cancellationToken = default);
    Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> GetAllByMaster(int intMaster,
        CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns an unexecuted query of entities instead of a Task, so the caller can add further
    /// operators and nothing runs until it is enumerated.
    /// </summary>
    IQueryable<assessments> GetAllByMasterWithControlsQuery(int MasterAssessmentId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes the same kinds of arguments as BatchRecurring: a source id, start and end dates, a
    /// repeat-until date, an integer frequency and an array of user ids.
    /// </summary>
    Task<List<assessments>> BatchRecurringPreview(int intId, DateTime dtStart, DateTime dtEnd,
        DateTime repeatUntil, int intFrequency, string[] strUserIds, CancellationToken cancellationToken = default);

    /// <summary>
    /// The frequency parameter is an int despite its str prefix.
    /// </summary>
    Task<List<assessments>> BatchRecurring(int intId, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil,
        int strFrequency, string[] strUserIds, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes numeric fId and orgId along with both a user name and a user id.
    /// </summary>
    Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> Calendar(string strUserName, DateTime dtDate, int fId, int orgId, string userId,
        CancellationToken cancellationToken = default);
    /// <summary>
    /// This method and every method through MainDashboardUpcoming return Task&lt;object&gt;, so
    /// callers depend on the implementation for the shape of the result.
    /// </summary>
    Task<object> Graph(string strUserName, ResponseModels.SearchModel s, CancellationToken cancellationToken = default);
    Task<object> GraphByDate(string strUserName, string strGroupBy, int year, CancellationToken cancellationToken = default);
    Task<object> GraphDueDate(string strUserName, int year, CancellationToken cancellationToken = default);
    Task<object> GraphDueDateByStatus(string strUserName, int year, CancellationToken cancellationToken = default);
    Task<object> GetByDateRangeAll(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    Task<object> GetByDateRangeOpen(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    Task<object> GetByDateRangeClosed(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    /// <summary>
    /// dateField is a free string, so a wrong value is not caught at compile time; the three owner
    /// and type grouping methods below take it the same way.
    /// </summary>
    Task<object> GetByDateRangeAndDateField(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    Task<object> GraphByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    Task<object> GraphByTypeThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    Task<object> GroupByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default);
    Task<object> MainDashboardChart(string strUserName, int year, CancellationToken cancellationToken = default);
    Task<object> MainDashboard(string strUserName, int intYear, CancellationToken cancellationToken = default);
    Task<object> MainDashboardOverdue(string strUserName, CancellationToken cancellationToken = default);
    Task<object> MainDashboardUpcoming(string strUserName, CancellationToken cancellationToken = default);
    /// <summary>
    /// A second deferred query, this time of untyped rows, taking a year and a string dvar.
    /// </summary>
    IQueryable<object> Schedule(string strUserName, int year, string dvar, CancellationToken cancellationToken = default);
    Task<object> Report(string strUserName, string strReport, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes and returns an array of the aliased create model, plus a tenant id and a user id.
    /// </summary>
    Task<AssessmentCreateModel[]> HeimdallUpload(int intId, AssessmentCreateModel[] d, int tenantId, string strUserId, CancellationToken cancellationToken = default);
    Task<ListView<object>> Filter(string strUserName, ResponseModels.SearchModel search, CancellationToken cancellationToken = default);
    Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> QueryByCustomField(string strFieldName, string strValue, string strUserName, CancellationToken cancellationToken = default);
    Task<int> CompletedOnSchedule(string strUserName, int intYear, CancellationToken cancellationToken = default);
    Task<List<atlas.ViewModels.AssessmentViewModel>> FindByOtherIdentifier(string otherIdentifier);
    Task<List<atlas.ViewModels.AssessmentViewModel>> OtherIdentifierStartsWith(string otherIdentifierStart);
    Task<object?> GetMostRecentByControl(int controlId, CancellationToken cancellationToken = default);
    Task<assessments?> GetMostRecentAssessmentsByControlImplementation(int controlId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a page number and page size but no user name and no cancellation token.
    /// </summary>
    Task<ListView<object>> GetMyAssessmentsDueSoon(int intDays, int intPage, int intPageSize);
    Task<IEnumerable<object>> ComplianceTrendByParent(int intParentId, string strModule, CancellationToken cancellationToken = default);
    Task<object?> FindWithDetails(int intId, CancellationToken cancellationToken = default);
    Task<bool> Delete(int assessmentId, CancellationToken cancellationToken = default);
    /// <summary>
    /// OneOf lets a caller pass either a single id or a list of ids; DeleteByComponent and
    /// DeleteBySecurityPlan use the same form.
    /// </summary>
    Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default);
    Task<bool> DeleteByComponent(OneOf<int, List<int>> componentIds, CancellationToken cancellationToken = default);
    Task<bool> DeleteBySecurityPlan(OneOf<int, List<int>> securityPlanIds, CancellationToken cancellationToken = default);
    Task<bool> UpdateAssessmentsFromBatchCreate(List<assessments> newAssessmentRecords, CancellationToken cancellationToken = default);
}
