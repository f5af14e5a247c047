/*
 * Declares project operations that mostly return untyped objects. These include lists, calendar
 * entries for a date with filters, a paged status board, graphs, reports, schedules, dashboards,
 * custom-field queries, and create, update, delete and find. Every async member takes an optional
 * cancellation token, and Validate is the one synchronous member.
 */
using atlas.ViewModels;
using atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IProjectService
{
    Task<IEnumerable<object>?> GetList(CancellationToken cancellationToken = default);
    Task<IEnumerable<ProjectViewModel>?> Calendar(DateTime dtDate, int fId, int orgId, string projectManagerId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes intPage and pageSize for paging, alongside free-text search, phase and owner filters.
    /// </summary>
    Task<ListView<object>?> StatusBoard(string strSearch, string strPhase, string strOwner, int intPage, int pageSize, CancellationToken cancellationToken = default);
    Task<object?> Graph(SearchModel s, CancellationToken cancellationToken = default);
    Task<object?> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken = default);
    Task<ListView<object>?> Filter(SearchModel search, CancellationToken cancellationToken = default);
    Task<IEnumerable<ProjectViewModel>?> QueryByCustomField(string strFieldName, string strValue, CancellationToken cancellationToken = default);
    Task<object?> Create(ProjectCreateModel d, CancellationToken cancellationToken = default);
    Task<object?> Update(int id, ProjectCreateModel d, CancellationToken cancellationToken = default);
    Task<object?> Delete(int id, CancellationToken cancellationToken = default);
    Task<object?> Find(int intId, CancellationToken cancellationToken = default);
    Task<object?> Report(string strReport, CancellationToken cancellationToken = default);
    Task<object?> Schedule(int year, string dvar, CancellationToken cancellationToken = default);
    Task<object?> Dashboard(string strGroupBy, CancellationToken cancellationToken = default);
    Task<object?> MainDashboard(int intYear, CancellationToken cancellationToken = default);
    Task<object?> MainDashboardChart(int year, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns a nullable string for a ProjectCreateModel, unlike IMilestoneService.Validate, whose
    /// string is not nullable.
    /// </summary>
    string? Validate(ProjectCreateModel p);
}
