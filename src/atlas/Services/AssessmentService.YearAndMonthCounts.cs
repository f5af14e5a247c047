/*
 * Computes assessment counts for dashboard-style summaries, returned as anonymous objects. Each
 * method starts from the assessments that the RBAC service exposes for the current HTTP user. It
 * narrows them to the tenant of the passed user name and to a planned-finish year, and month where
 * asked. Open means any status other than Complete or Cancelled; overdue adds a planned finish
 * before today.
 */
using atlas.Models;
using Atlas.Models;
using AutoMapper;
using HotChocolate;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Dynamic.Core;
using Atlas.ServiceContracts;

namespace atlas.Services;

public partial class AssessmentService: IAssessmentService
{
    public async Task<object> GetCountYearNew(int intYear, CancellationToken cancellationToken, string strUserName)
    {
        var assessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
        // The year and tenant filters run in the database, and the list is then counted several
        // times in memory.
        var counts = assessments.AsNoTracking().Where(x => x.TenantsId == tenantId && x.PlannedFinish.Value.Year == intYear).Select(x => new { x.Status, x.PlannedFinish }).ToList();
        if(intYear == DateTime.Now.Year)
        {
            // Because the requested year is the current one, the current month's rows are already
            // in the list, so no second query is needed.
            var Month = counts.Where(x => x.PlannedFinish.Value.Month == DateTime.Now.Month).ToList();

            return new { CountComplete = counts.Count(x => x.Status == "Complete"), CountOverdue = counts.Count(x => x.PlannedFinish < DateTime.Today && x.Status != "Complete" && x.Status != "Cancelled"), CountAll = counts.Count, CountMonthComplete = Month.Count(x => x.Status == "Complete"), CountMonthOverdue = Month.Count(x => x.PlannedFinish < DateTime.Today && x.Status != "Complete" && x.Status != "Cancelled") };
        }
        else
        {
            // For any other year, the month figures still describe the current month of the
            // current year, so a separate query fetches them.
            var Month = assessments.AsNoTracking().Where(x => x.PlannedFinish.Value.Year == DateTime.Now.Year && x.TenantsId == tenantId && x.PlannedFinish.Value.Month == DateTime.Now.Month).Select(x => new { x.Status, PlannedFinish = x.PlannedFinish.Value }).ToList();

            return new { CountComplete = counts.Count(x => x.Status == "Complete"), CountOverdue = counts.Count(x => x.PlannedFinish < DateTime.Today && x.Status != "Complete" && x.Status != "Cancelled"), CountAll = counts.Count, CountMonthComplete = Month.Count(x => x.Status == "Complete"), CountMonthOverdue = Month.Count(x => x.PlannedFinish < DateTime.Today && x.Status != "Complete" && x.Status != "Cancelled") };
        }
    }
    public async Task<object> GetCountYear(int year, CancellationToken cancellationToken, string strUserName)
    {
        var assessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
        // Grouping by status in the database returns one row per status rather than one per
        // assessment.
        var counts = assessments.AsNoTracking().Where(x => x.PlannedFinish.Value.Year == year && x.TenantsId == tenantId).GroupBy(x => new { x.Status }).Select(x => new { x.Key.Status, Count = x.Count() }).ToList();
        // With groups Open 3, InProgress 2, Complete 4 and Cancelled 1, CountOpen is 5 and
        // CountComplete is 4. If no Complete group exists, FirstOrDefault gives 0.
        return new { CountOpen = counts.Where(x => x.Status != "Complete" && x.Status != "Cancelled").Select(x => x.Count).Sum(), CountComplete = counts.Where(x => x.Status == "Complete").Select(x => x.Count).FirstOrDefault() };
    }

    public async Task<object> GetCountMonth(int year, int month, CancellationToken cancellationToken, string strUserName)
    {
        // When the context has no user name, an empty string is passed on.
        var assessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name ?? "", cancellationToken);
        var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
        var counts = assessments.AsNoTracking().Where(x => x.PlannedFinish.Value.Year == year && x.TenantsId == tenantId && x.PlannedFinish.Value.Month == month).Select(x => new { x.Status, x.PlannedFinish }).ToList();
        return new { CountOpen = counts.Count(x => x.Status != "Complete" && x.Status != "Cancelled"), CountComplete = counts.Count(x => x.Status == "Complete") };
    }


}
