/*
 * Lists security plans as control providers. One method finds plans that share a given plan's
 * compliance settings and own inheritable controls, and counts those controls. Two others return
 * every plan ordered by system name, one with descriptive fields and one with only Id and Title.
 * All three read through _atlasDataRepository and return materialized anonymous objects typed as
 * object.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public sealed partial class SecurityPlanService : ISecurityPlanService
{
    async Task<IEnumerable<object>> ISecurityPlanService.GetAssignedControlProviders(int intParentId, CancellationToken cancellationToken)
    {
        // Only the parent's compliance settings id is loaded, since it alone scopes the provider
        // query below.
        var parentSecurityPlan = await _atlasDataRepository.Read<security_plans>()
            .Where(x => x.Id == intParentId)
            .Select(x => new { x.ComplianceSettingsId })
            .FirstOrDefaultAsync(cancellationToken);

        // An unknown parent id yields an empty list instead of failing later on a null.
        if (parentSecurityPlan == null)
        {
            return Array.Empty<object>();
        }

        // The inner join drops plans with no matching control. Grouping by plan id makes Count
        // that plan's inheritable controls, so a plan with three appears once with Count 3. The
        // parent plan itself qualifies if it owns any.
        var query = await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .Join(_atlasDataRepository.Read<controlImplementation>(null, cancellationToken),
                sp => sp.Id,
                ctrl => ctrl.ParentId,
                (sp, ctrl) => new { sp, ctrl })
            .Where(joined => joined.ctrl.ParentModule == "securityplans" &&
                joined.ctrl.Inheritable &&
                joined.sp.ComplianceSettingsId == parentSecurityPlan.ComplianceSettingsId)
            .GroupBy(joined => joined.sp.Id, joined => joined.sp)
            .OrderBy(grouped => grouped.FirstOrDefault().SystemName)
            .Select(grouped => new
            {
                Id = grouped.FirstOrDefault().Id,
                Title = grouped.FirstOrDefault().SystemName,
                Count = grouped.Count()
            })
            .ToListAsync(cancellationToken);

        return query;
    }
    
    async Task<IEnumerable<object>> ISecurityPlanService.GetChildControlProviders(CancellationToken cancellationToken)
    {
        // SystemOwner.FullName is read through the navigation inside the projection.
        var query = await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .OrderBy(c => c.SystemName)
                .Select(c => new
                {
                    c.Id,
                    Title = c.SystemName,
                    SystemOwner = c.SystemOwner.FullName,
                    c.Status,
                    c.SystemType,
                    Categorization = c.OverallCategorization,
                    c.ExpirationDate,
                    c.Description,
                    c.ComplianceSettingsId
                }).ToListAsync(cancellationToken);
        return query;
    }
    
    /// <summary>
    /// Same ordering as GetChildControlProviders, projected to Id and Title only.
    /// </summary>
    async Task<IEnumerable<object>> ISecurityPlanService.GetChildControlProviders_sscf(CancellationToken cancellationToken)
    {
        var query = await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .OrderBy(c => c.SystemName)
                .Select(c => new
                {
                    c.Id,
                    Title = c.SystemName,
                })
                .ToListAsync(cancellationToken);
        return query;
    }
}
