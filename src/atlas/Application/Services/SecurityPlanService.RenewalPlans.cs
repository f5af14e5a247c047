/*
 * Lists the security plans owned by one user whose expiration date falls on or before a cutoff
 * some days ahead, shaped into anonymous rows for renewal notices.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Service for managing and processing security plans, including renewal notifications.
    /// </summary>
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        
        /// <summary>
        /// The result is a list of anonymous objects ordered soonest-expiring first; already
        /// expired plans are kept, since only an upper bound is applied.
        /// </summary>
        public async Task<dynamic> GetRenewalPlansForUserAsync(string strUserId, int intDays, CancellationToken cancellationToken)
        {
            // A zero or negative window falls back to 30, so intDays = 0 gives a cutoff of today
            // plus 30 days.
            if (intDays < 1)
                intDays = 30; // default to 30 days

            // The cutoff is midnight of DateTime.Today plus intDays; with intDays = 7, a plan
            // expiring at noon on day 7 is excluded.
            return await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
                .Include(x => x.SystemOwner)
                .Where(x => x.SystemOwnerId == strUserId)
                .Where(d => d.ExpirationDate <= DateTime.Today.AddDays(intDays))
                .Select(s => new
                {
                    s.UUID,
                    s.Id,
                    s.SystemName,
                    systemOwner = s.SystemOwner.FirstName + " " + s.SystemOwner.LastName,
                    s.Status,
                    s.SystemType,
                    s.ExpirationDate,
                    s.OverallCategorization,
                    createdBy = s.CreatedBy.FirstName + " " + s.CreatedBy.LastName,
                    s.DateCreated
                })
                .OrderBy(s => s.ExpirationDate)
                .ToListAsync(cancellationToken);
        }

    }
}
