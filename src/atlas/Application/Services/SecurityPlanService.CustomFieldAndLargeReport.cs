/*
 * Reads security plans from the data repository in two ways. One returns plans whose custom field
 * rows match a field name, a value and the security plans module id. The other builds a list of
 * report rows, filtered and ordered by expiration date for two named reports. Both build a query
 * and run it with ToListAsync, passing the cancellation token through.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using atlas.Helpers;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public sealed partial class SecurityPlanService : ISecurityPlanService
{
    public async Task<List<security_plans>> GetPlansByCustomFieldValueAsync(string fieldName, string valueToMatch, CancellationToken cancellationToken = default)
    {
        // The inner join pairs each plan with custom field rows whose parentId equals the plan Id,
        // so a plan with several matching rows is returned once per row.
        var plans = await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .Join(
                _atlasDataRepository.Read<customFieldsData>(null, cancellationToken),
                sp => sp.Id,
                cfd => cfd.parentId,
                (sp, cfd) => new { sp, cfd })
            .Where(h => h.cfd.fieldName == fieldName 
                     && h.cfd.fieldValue == valueToMatch 
                     && h.cfd.moduleId == ModuleDefinition.GetModuleId("securityplans"))
            .OrderBy(h => h.sp.SystemName)
            .Select(h => h.sp)
            .ToListAsync(cancellationToken);

        return plans;
    }

    public async Task<object> GetLargeReportData(string reportName, CancellationToken cancellationToken = default)
    {
        var securityPlansQuery = _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .AsQueryable();


        // Any other report name leaves the query unfiltered and unordered, so every plan is
        // returned.
        switch (reportName)
        {   
            case "Expired Security Plans":
                securityPlansQuery = securityPlansQuery.Where(t => t.ExpirationDate < DateTime.Today)
                    .OrderBy(t => t.ExpirationDate);
                break;
            case "Expiring in 90 Days":
                // Both bounds are exclusive, so a plan expiring exactly today, or exactly 90 days
                // from today, falls in neither report.
                securityPlansQuery = securityPlansQuery.Where(t => t.ExpirationDate > DateTime.Today
                            && t.ExpirationDate < DateTime.Today.AddDays(90))
                    .OrderBy(t => t.ExpirationDate);
                break;
        }

        // SystemOwner is built as last name, comma and space, then first name; for example "Smith,
        // Ann".
        var securityPlans = await securityPlansQuery
            .Select(x => new
            {
                x.Id,
                x.SystemName,
                SystemOwner = x.SystemOwner.LastName + ", " + x.SystemOwner.FirstName,
                x.Status,
                x.SystemType,
                x.OverallCategorization,
                x.ExpirationDate
            })
            .ToListAsync(cancellationToken);

        // The list of anonymous rows is returned as object, so callers get no static row type.
        return securityPlans;
    }
}
