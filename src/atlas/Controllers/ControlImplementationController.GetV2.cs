/*
 * Serves version 2.0 of a GET by id for a control implementation and returns it with its
 * framework, the exceptions recorded against that framework's controls, and the implementation's
 * issues and risks. The implementation is loaded first, and its framework's assessment id then
 * filters the exception and issue queries. Exception executions are grouped in memory into one
 * record per exception. Risks and issues are loaded separately, and all results go back in one
 * JSON object.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;
using Asp.Versioning;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore.Hosting;
using static atlas.Program;

namespace atlas.Controllers;

public partial class ControlImplementationController(AtlasDbContext context, ILogger<ControlImplementationController> logger, IConfiguration config, IWebHostEnvironment environment) : Controller
{
    [HttpGet("{intId:int}")]
    [ApiVersion(2.0)]
    public async Task<IActionResult> GetV2([FromRoute] int intId)
    {      
        // Only an active row with a framework and one of the four listed subjects qualifies.
        // SingleOrDefaultAsync yields null when nothing matches and throws if several rows match.
        var row = await context.controlImplementations.Where(m => m.intdataStatus == (int)enums.dataStatus.Active && m.intId == intId && (m.strsubject == "framework" || m.strsubject == "asset" || m.strsubject == "group" || m.strsubject == "control") && m.intframeworkId != null)
                        .Include(m=>m.framework)
                        .SingleOrDefaultAsync();

        if (row == null)
        {
            return NotFound();
        }

        // The request-aborted token is passed only to the later queries, so they stop if the
        // client disconnects.
        var cancellationToken = HttpContext.RequestAborted;
        // The null-forgiving operator relies on the filter above, which requires intframeworkId to
        // be set, and on the Include of framework.
        var framework = row.framework!;
        var intFrameworkAssessmentId = framework.intframeworkassessmentId;
        // This query is never run by itself. It becomes a subquery inside the exception query
        // below.
        var controls = context.controls.Where(m => m.intframeworkId == row.intframeworkId);

        // An assessment id below 1 turns off the assessment filter. For example, 0 returns active
        // executions from every assessment for these controls.
        var query = await context.exceptionexecution.AsNoTracking().Where(m =>
                controls.Select(t => t.intId).Contains(m.intcontrolId)
            && m.exception.intdataStatus == (int)enums.dataStatus.Active
            && m.intdataStatus == (int)enums.dataStatus.Active
            && (m.exception.intframeworkassessmentId == intFrameworkAssessmentId || intFrameworkAssessmentId < 1))
            .Include(m => m.exception)
            .Include(m => m.responseItem)
            .ThenInclude(m => m!.org)
            .Include(m => m.user)
            .ToListAsync(cancellationToken);

        // The grouping runs in memory on the loaded list. Its key holds the exception's id and
        // fields, so each exception appears once with all its executions. Name and email fall back
        // from the user to the response item's organisation.
        var exceptions = query.GroupBy(m => new
        {
            m.exception.intId,
            m.exception.strexception,
            m.exception.intframeworkassessmentId,
            m.exception.strownerName,
            m.exception.strownerEmail,
            m.exception.dtstart,
            m.exception.dtend
        })
        .Select(m => new atlas.Models.exceptions
        {
            intId = m.Key.intId,
            strexception = m.Key.strexception,
            intframeworkassessmentId = m.Key.intframeworkassessmentId,
            strownerName = m.Key.strownerName,
            strownerEmail = m.Key.strownerEmail,
            dtstart = m.Key.dtstart,
            dtend = m.Key.dtend,
            exceptions = m.Select(m => new atlas.Models.exceptions.execution
                {
                    intId = m.intId,
                    responseItem = m.responseItem.strcode,
                    name = m.user.strName ?? m.responseItem.org.strorgName,
                    effective = (m.responseItem!.dteffective ?? m.responseItem.org.dteffective)!.Value.ToString("dd-MMM-yyyy"),
                    email = m.user.strEmail ?? m.responseItem.org.strcontactEmail,
                    superscript = m.exception.strshortName,
                    category = m.exception.intassessmentCategoryId,
                    description = m.strcomment,
                    justification = m.exception.strjustification
                }).ToList()}).ToList();

        // Risks are matched only by implementation id, not by assessment.
        var risksQuery = await context.risks.AsNoTracking().Where(m =>
                        m.intdataStatus == (int)enums.dataStatus.Active && m.intcontrolImplementationId == intId)
        .ToListAsync(cancellationToken);        

        // Issues must match the framework's assessment id exactly, with no fallback for ids below
        // 1. Only active narratives are included, oldest first.
        var issuesQuery = await context.issues.AsNoTracking().Where(m =>
                        m.intassessmentId == framework.intframeworkassessmentId && m.intdataStatus == (int)enums.dataStatus.Active && m.intcontrolImplementationId == intId)
        .Include(m=>m.narratives.Where(m=>m.intdataStatus == (int)enums.dataStatus.Active).OrderBy(m=>m.dtcreated))
        .ToListAsync(cancellationToken);   

        return Ok(new { control = row, data = new {
            exceptions = exceptions,
            issues = issuesQuery,
            risks = risksQuery            
        } });
    }
}
