/*
 * Serves control-implementation data over HTTP: inheritance rows for a security plan, a JSON file
 * export of one implementation, and scorecard listings and counts for a date window.
 * GetInheritanceListByPlan loads the plan's controls, then runs further repository queries for
 * each one and appends rows to a single Data object. Export is gated by the injected RBAC
 * service's admin check. Both scorecard actions fall back to the normalizer's default window when
 * the request carries none; the count action reads a cached projection once the service reports
 * projections ready and otherwise computes the count from scorecard entries.
 */
using Atlas.RepositoryContracts;
using Atlas.RequestModels;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Dynamic.Core;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        /// <summary>
        /// Builds one Inheritance row per implementation-policy pair of each plan control, plus a
        /// placeholder row for any parent control lacking a qualifying implementation; when the
        /// plan has no controls, the Data object is returned with no rows added.
        /// </summary>
        [HttpGet("/api/controlImplementation/getInheritanceListByPlan/{intSecurityPlan}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetInheritanceListByPlan(int intSecurityPlan)
        {
            // Collects rows across every control of the plan and is returned as-is.
            Data ls = new();

            // Eager-loads each plan control with its own and its parent's implementations and
            // materializes them, so the per-control queries below run separately inside the loop.
            var dbControls = await _dataRepository.Query(s =>
                s.Include(b => b.Control)
                    .Include(c => c.ParentControl).ThenInclude(a => a.ControlImplementations)
                    .Include(c => c.Control).ThenInclude(a => a.ControlImplementations))
                    .Where(t => t.SecurityPlanId == intSecurityPlan).ToListAsync();

            foreach (SecurityPlansControl spc in dbControls)
            {
                // Pairs each non-archived implementation whose ParentModule is "securityplans"
                // with each of its policies; an implementation with three policies yields three
                // pairs, and one with no policies yields none.
                var controlimplementationpolicies1 = _dataRepository
                    .Query(s => s.Include(ci => ci.ControlImplementations))
                    .Where(s => s.ControlId == spc.ControlId).SelectMany(b => b.ControlImplementations)
                        .Where(t => t.ParentModule == "securityplans" && t.Archived == false)
                    .SelectMany(b => b.ControlImplementationPolicies, (ci, cip) => new { ci, cip });

                // Enumerating runs the query, so each pair becomes exactly one row.
                foreach (var p in controlimplementationpolicies1)
                {
                    // Unrelated fields carry other data here: the implementation status goes in
                    // ImplementationStatusColor, the co-implementer id in Phone, the co-provider
                    // in Email, and ID is the implementation id taken from the policy link.
                    ls.Inheritance.Add(new Inheritance()
                    {
                        InstitutionID = intSecurityPlan,  //a hack to use an empty, named property for the security plan Id
                        ID = p.cip.ControlImplementationId,
                        ImplementationStatusColor = p.ci.Status,
                        Phone = p.ci.CoImplementedById,
                        Email = p.ci.CoSecurityControlProvider,
                        ControlID = spc.ControlId,
                        ControlTitle = spc.Control.Title,
                        CreationDateTime = spc.Control.DateCreated,
                        LastModifyingDateTime = spc.Control.DateModified,
                        LastModifierUsername = ""
                    });
                }
                //add the mapped controls (controls that havent been assessed in the past 60 days)

                var acontrolImplementations = _dataRepository
                    .Query(s => s.Include(bb => bb.ControlImplementations))
                    .Where(t => t.ControlId == spc.ParentControlId)
                    .SelectMany(t => t.ControlImplementations);

                // An implementation qualifies if it was last assessed within 60 days of now or is
                // archived; one assessed 30 days ago qualifies, while a non-archived one assessed
                // 90 days ago does not.
                var controlImplementations = await acontrolImplementations
                    .Where(t => t.DateLastAssessed > DateTime.Now.AddDays(-60) || t.Archived == true)
                    .ToListAsync();

                // Added only when the control has a parent and none of the parent's
                // implementations qualified; fixed values fill the id, status, Phone and Email
                // fields, and the title marks the parent control as needing assessment.
                if (spc.ParentControl != null && controlImplementations.Count <= 0)
                    ls.Inheritance.Add(new Inheritance()
                    {
                        InstitutionID = intSecurityPlan,  //a hack to use an empty, named property for the security plan Id
                        ID = 99999999,
                        ImplementationStatusColor = 999,
                        Phone = 9999999,
                        Email = "xxx.xxx.xxx",
                        ControlID = spc.ParentControlId,
                        ControlTitle = "Mapped control needs assessed",
                        CreationDateTime = null,
                        LastModifyingDateTime = null,
                        LastModifierUsername = ""
                    });
            }
            return Ok(ls);
        }

        /// <summary>
        /// Non-admins get a 400 response with the text "Forbidden Request" instead of content.
        /// </summary>
        [HttpGet("export/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> Export([FromServices] IRbacService rbacService, int intId)
        {
            if (await rbacService.IsAdmin())
            {
                ControlImplementation c = await _dataRepository.FindLazy<ControlImplementation>(intId);
                var z = c.GetQueryArtifacts();
                // When the implementation's query artifacts hold no DTO, the response is 200 with
                // a null body.
                if (z.EntityDto == null)
                {
                    return Ok(null);
                }
                string json = FormatJsonData(z.EntityDto);

                // The JSON text is encoded to bytes and streamed as a download named from the id,
                // so id 42 gives "implementation-42.json".
                byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(json);
                MemoryStream stream = new MemoryStream(byteArray);
                return File(stream, MimeDictionary.GetMimeType("json"), "implementation-" + intId + ".json");
            }

            return BadRequest("Forbidden Request");

        }

        [HttpPost]
        [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
        [Route("filterScorecard")]
        public async Task<IActionResult> FilterScorecard([FromBody] Atlas.ResponseModels.SearchModel s, [FromServices] IRbacService rbacService)
        {
            // Falls back to the normalizer's default window when the request has none, and writes
            // the result back onto the request model.
            var effective = s.Window ?? Atlas.Services.ScorecardWindowNormalizer.GetDefaultWindow();
            s.Window = effective;
            // Loads every control implementation with its control, owner and approver; all
            // filtering below happens in memory.
            var qryResults = await _dataRepository.Query<atlas.Models.controlImplementation>()
                .Include(t => t.Control)
                .Include(t => t.ControlOwner)
                .Include(t => t.ControlApprover)
                .ToDynamicArrayAsync<controlImplementation>();

            // Drops internal-audit items, items with status No, and items whose control is fully
            // inherited; an item with no Control is kept because the null-conditional yields null,
            // which differs from Full.
            var results = ((System.Collections.IEnumerable)qryResults)
                .OfType<controlImplementation>()
                .Where(r => r.InternalAudit == false
                    && r.Status != Atlas.Application.Entities.controlImplementationStatus.No
                    && r.Control?.InheritedStatus != Atlas.Application.Entities.securityControlInheritedStatus.Full)
                .Select(r => new controlImplementation
                {
                    Control = r.Control,
                    ControlAbbr = r.ControlAbbr,
                    ControlOwner = r.ControlOwner,
                    ControlApprover = r.ControlApprover,
                    DateOfLastAssessment = r.DateOfLastAssessment,
                    MaximumScore = r.Scorecard.GetMaximumScore(effective),
                    Score = r.Scorecard.GetScore(effective)
                }).ToList();
            return Ok(results);
        }

        /// <summary>
        /// Exact count of distinct scored controls within the scorecard window (or cached count if projections are ready).
        /// </summary>
        [HttpPost]
        [Authorize(Roles = $"{nameof(AtlasRoles.Administrator)}, {nameof(AtlasRoles.GeneralUser)}, {nameof(AtlasRoles.Manager)}, {nameof(AtlasRoles.SecurityPlanUser)}, {nameof(AtlasRoles.SupplyChainUser)}, {nameof(AtlasRoles.PolicyUser)}, {nameof(AtlasRoles.ProjectUser)}, {nameof(AtlasRoles.ReadOnly)}")]
        [Route("ScorecardCount")]
        public async Task<ActionResult<int>> ScorecardCount([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // Uses the same default as FilterScorecard, but the window is not written back here.
            var effective = s.Window ?? Atlas.Services.ScorecardWindowNormalizer.GetDefaultWindow();

            // If projections are ready, read cached count; otherwise compute exact from scorecard entries.
            var ready = await _controlImplementationService.AreProjectionsReady();
            if (ready)
            {
                // Only a projection whose start and end both equal the window matches;
                // SingleOrDefaultAsync throws if several rows match, and no matching row gives
                // null, which is returned as 0.
                var count = await _dataRepository
                    .Read<Scorecard_ControlImplementationProjection>()
                    .Where(cip => cip.WindowStart == effective.start && cip.WindowEnd == effective.end)
                    .Select(cip => (int?)cip.CachedScoreRecordCount)
                    .SingleOrDefaultAsync();
                return Ok(count ?? 0);
            }

            // Counts entries dated within the window inclusive of both ends, by distinct control
            // id; three entries spread over two implementations of the same control count as one.
            var exactCount = await _dataRepository
                .Read<Scorecard_ScorecardEntry>()
                .Where(s => s.Date >= effective.start && s.Date <= effective.end)
                .Select(s => s.ControlImplementation.ControlId)
                .Distinct()
                .CountAsync();

            return Ok(exactCount);
        }
    }
}
