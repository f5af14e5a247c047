using Atlas.Application.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Atlas.Application.Services;

/// <summary>
/// The assessment dashboards and due-date graphs of IAssessmentService that are written in
/// atlas.Services.AssessmentService (Atlas.ServiceContracts.IAssessmentService): this service hands
/// them on to it.
/// </summary>
public partial class AssessmentService : IAssessmentService
{
    private Atlas.ServiceContracts.IAssessmentService Dashboards =>
        _serviceProvider.GetRequiredService<Atlas.ServiceContracts.IAssessmentService>();

    public async Task<object> GroupByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd,
        CancellationToken cancellationToken = default) => await Dashboards.GroupByOwnerThenStatus(strUserName, dateField, dtStart, dtEnd, cancellationToken);
    public async Task<object> MainDashboardChart(string strUserName, int year, CancellationToken cancellationToken = default) =>
        await Dashboards.MainDashboardChart(strUserName, year, cancellationToken);
    public async Task<object> MainDashboard(string strUserName, int intYear, CancellationToken cancellationToken = default) =>
        await Dashboards.MainDashboard(strUserName, intYear, cancellationToken);
    public async Task<object> MainDashboardOverdue(string strUserName, CancellationToken cancellationToken = default) =>
        await Dashboards.MainDashboardOverdue(strUserName, cancellationToken);
    public async Task<object> MainDashboardUpcoming(string strUserName, CancellationToken cancellationToken = default) =>
        await Dashboards.MainDashboardUpcoming(strUserName, cancellationToken);
    public async Task<object> GraphDueDate(string strUserName, int year, CancellationToken cancellationToken = default) =>
        await Dashboards.GraphDueDate(strUserName, year, cancellationToken);
    public async Task<object> GraphDueDateByStatus(string strUserName, int year, CancellationToken cancellationToken = default) =>
        await Dashboards.GraphDueDateByStatus(strUserName, year, cancellationToken);
}
