/*
 * Builds overview rows for security plans: it loads header instances whose parent header is in the
 * "securityplans" module, fetches the matching plans by parent id in a second query, then joins
 * them in memory into one row per instance.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Models;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public sealed partial class SecurityPlanService : ISecurityPlanService
{

    public async Task<object> SecurityPlanOverview(CancellationToken cancellationToken)
    {
        // ParentHeader is included because the filter and the later in-memory join both read its
        // fields.
        var wayfinderHeaderInstances = await _atlasDataRepository.Read<WayfinderHeaderInstance>(null, cancellationToken)
            .Include(x => x.ParentHeader)
            .Where(x => x.ParentHeader.ParentModule == "securityplans")
            .ToListAsync(cancellationToken);

        var parentIds = wayfinderHeaderInstances
            .Select(w => w.ParentHeader.ParentId)
            .Distinct()
            .ToList();

        // Only Id and SystemName are fetched.
        var securityPlans = await _atlasDataRepository.Read<atlas.Models.security_plans>(null, cancellationToken)
            .Where(sp => parentIds.Contains(sp.Id))
            .Select(sp => new { sp.Id, sp.SystemName })
            .ToListAsync(cancellationToken);

        var rows = wayfinderHeaderInstances
            .Select(w =>
            {
                // Instances with no matching plan get "Unknown" for both names.
                var match = securityPlans.FirstOrDefault(sp => sp.Id == w.ParentHeader.ParentId);
                return new
                {
                    Ssp = match?.SystemName ?? "Unknown",
                    Type = match?.SystemName ?? "Unknown",
                    Percent = w.PercentageOfCompletion * 100,
                    Count = 1
                };
            })
            .ToList();

        return rows;
    }
}
