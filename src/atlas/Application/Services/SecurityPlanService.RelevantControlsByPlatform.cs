/*
 * Loads the controls attached to one security plan, in the control catalogue's sort order, along
 * with the comments recorded against those control implementations. The first query's
 * implementation ids scope the second query, so the two run in sequence and are returned together.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        public async Task<object> loadRelevantSecurityControlsByPlatform(int intId, CancellationToken cancellationToken)
        {
            // The join keeps only implementations whose ControlID matches a catalogue entry. Each
            // query throws a TimeoutException if it runs past 600 seconds.
            var controlIds = await _atlasDataRepository.Read<controlImplementation>(null, cancellationToken)
                .AsNoTracking()
                .Join(_atlasDataRepository.Read<security_controls>(null, cancellationToken),
                        ctrl => ctrl.ControlID,
                        sc => sc.Id,
                        (ctrl, sc) => new { ctrl, sc })
                .Where(x => x.ctrl.ParentId == intId && x.ctrl.ParentModule == "securityplans")
                .OrderBy(x => x.sc.SortId)
                .Select(x => new
                {
                    x.ctrl.Id,
                    ControlOwner = x.ctrl.ControlOwner.LastName + ", " + x.ctrl.ControlOwner.FirstName,
                    x.ctrl.Status,
                    x.sc.ControlId,
                    ControlTitle = x.sc.Title
                }).ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            // These ids feed the Contains filter below. When the plan has no controls, the list is
            // empty and no comments match.
            var ciIdList = new List<int>();
            foreach (var c in controlIds)
            {
                ciIdList.Add(c.Id);
            }

            var comments = await _atlasDataRepository.Read<comments>(null, cancellationToken)
                .Include(x => x.User)
                .Where(x => ciIdList.Contains(x.ParentId) && x.ParentModule == "controls").
                Select(x => new { x.Id, x.ParentID, x.ParentModule, x.CommentDate, x.Comment, User = x.User.LastName + ", " + x.User.FirstName }).ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
            return new { controlIds, comments };
        }
    }
}
