/*
 * Serves the assessment queries and bulk changes for the current request, building on the
 * user-scoped query from GetAssessmentsForUser and the request context's user and tenant. The
 * due-soon list and the parent trend load matching assessments into memory, then filter, group and
 * page them there. Creation converts models, saves them, writes Create audit logs, re-reads the
 * saved rows through the user-scoped query and records snapshots of them. Deletion runs
 * maintenance cleanup, removes linked control test results, then the assessments, then writes
 * audit logs. Fiscal-year metrics come from a stored procedure.
 */
using atlas.ViewModels;
using atlas.Models;
using atlas.Helpers;
using Atlas.ServiceContracts;
using atlas.Services;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Primitives;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Enums;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using AssessmentCreateModel = Atlas.Application.Models.AssessmentCreateModel;

namespace Atlas.Application.Services;

public partial class AssessmentService : IAssessmentService
{
    public async Task<ListView<object>> GetMyAssessmentsDueSoon(int intDays, int intPage, int intPageSize)
    {
        // Loads every assessment the user leads, so the date filter, sort and paging below all run
        // in memory.
        var list = (await FindMyAssessmentsAsync()).ToList();
        // The window runs from today to today plus intDays, inclusive at both ends: intDays 7 on
        // the 10th keeps finishes from the 10th to the 17th. A negative intDays puts the cutoff
        // before today, so nothing matches.
        var cutoff = DateTime.Today.AddDays(intDays);
        var dueSoon = list.Where(a =>
        {
            // PlannedFinish wins over ActualFinish. When both are null, finish is null, the date
            // comparisons are false and the assessment is dropped.
            var finish = a.PlannedFinish ?? a.ActualFinish;
            // Complete assessments are left out even when their finish date falls inside the
            // window.
            return a.Status != AssessmentStatus.Complete && finish?.Date >= DateTime.Today && finish?.Date <= cutoff;
        })

        .OrderBy(a => a.PlannedFinish ?? a.ActualFinish)
        .ThenBy(a => a.Status)
        .ToList();

        // Returns the intPage-th (1-based) page of intPageSize items; Count is the full total.
        var results = new ListView<object>
        {
           Items = dueSoon.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToList<object>(),
           PageInfo = new PaginationModel
           {
               Page = intPage,
               PageSize = intPageSize,
               Count = dueSoon.Count()
           }
        };

        return results;


    }

    /// <summary>
    /// The assessments the current user leads, as far as the user may read them.
    /// </summary>
    private async Task<IEnumerable<assessments>> FindMyAssessmentsAsync(CancellationToken cancellationToken = default)
    {
        // Narrows the user-scoped query to rows whose lead assessor is the requesting user, so a
        // row must be both readable and led by that user.
        return await GetAssessmentsForUser()
            .Where(a => a.LeadAssessorId == _requestContext.UserId)
            .ToListAsync(cancellationToken);
    }

    /// <summary>
    /// Get assessment trends by Assessment Schedule (or Risk) parent.
    /// strModule: "schedules" or "risks".
    /// </summary>
    public async Task<IEnumerable<object>> ComplianceTrendByParent(int intParentId, string strModule, CancellationToken cancellationToken = default)
    {
        // First, get the base assessments query
        var baseAssessments = GetAssessmentsForUser();
        // Filter by parent id + module (case-insensitive)
        List<assessments> ass;
        // The module match ignores case, so "Schedules" and "RISKS" both work.
        if (string.Equals(strModule, "schedules", StringComparison.OrdinalIgnoreCase))
        {
            ass = await baseAssessments
                .Where(x => x.ParentAssessmentId == intParentId &&
                            x.ParentAssessmentType == AssessmentParentTypes.Schedule)
                .ToListAsync(cancellationToken);
        }
        else if (string.Equals(strModule, "risks", StringComparison.OrdinalIgnoreCase))
        {
            ass = await baseAssessments
                .Where(x => x.ParentAssessmentId == intParentId &&
                            x.ParentAssessmentType == AssessmentParentTypes.Risk)
                .ToListAsync(cancellationToken);
        }
        else
        {
            // Any other module, null included, throws before any assessment rows are loaded.
            throw new ValidationException("Invalid module. Use 'schedules' or 'risks'.");
        }

        // Fetches only the compliance and effectiveness scores of control test results whose
        // parent is one of the assessments just loaded.
        var controlTestScores = await _dataRepository.Read<ControlTestResult>()
            .Include(x => x.Score)
            .Where(x => ass.Select(a => a.Id).Contains(x.ParentAssessmentId))
            .Select(c => new
            {
                c.ParentAssessmentId,
                c.Score.ComplianceBps,
                c.Score.EffectivenessBps
            }).ToListAsync(cancellationToken);

        // Groups by the full PlannedFinish date, not by month, so two days in one month give two
        // entries with the same DateMonth label. An assessment with no PlannedFinish throws when
        // the result is enumerated. Value is the group's average ComplianceBps divided by 100:
        // 7550 and 8000 average 7775, giving 77.75. EBps is the raw average of the linked tests'
        // effectiveness, or 0 when none exist. DateMonth is a string, so the ordering is
        // alphabetical by month name.
        var result = ass
            .GroupBy(x => x.PlannedFinish.Value.Date)
            .Select(g => new
            {
                DateMonth = g.Key.ToString("MMM-yyyy"),
                Value = Math.Round(g.Select(a => a.ComplianceBps).DefaultIfEmpty(0).Average() / 100m, 2),
                EBps = controlTestScores.Where(s => g.Select(a => a.Id).Contains(s.ParentAssessmentId))
                            .Select(s => s.EffectivenessBps)
                            .DefaultIfEmpty(0)
                            .Average()
            })
            .OrderBy(x => x.DateMonth)
            .ThenByDescending(x => x.Value);

        // The grouping is deferred and runs over the in-memory lists when the caller enumerates
        // it.
        return result;
    }

    /// <summary>
    /// Find an assessment, including any child subassessments.
    /// </summary>
    /// <param name="intId">The ID of the assessment in the database to find.</param>
    /// <returns>Assessment and child subassessments</returns>
    public async Task<object> FindWithDetails(int intId, CancellationToken cancellationToken = default)
    {
        // Reads straight from the repository, not the user-scoped query, and skips rows whose
        // parent is another assessment. If nothing matches, resResults is null and the next line
        // throws.
        var resResults = await _dataRepository.Read<assessments>().Where(x => x.Id == intId && x.ParentAssessmentType != AssessmentParentTypes.Assessment).FirstOrDefaultAsync();

        // merge results = domain + details merged into single model
        var result = await Find(resResults.Id, cancellationToken);

        return result;

    }
    
    public async Task<bool> CreateBaseAssessments(AssessmentCreateModel[] newAssessments, CancellationToken cancellationToken = default)
    {
        var returnedAssessments = new List<assessments>();
        foreach (var n in newAssessments)
        {
            // Converts each model in input order. Nothing is saved until the single AddOrUpdate
            // call below.
            var assessment = CreateAssessmentFromModel(n);
            returnedAssessments.Add(assessment);
        }

        // The ids are collected only after this save, because the audit logs and the re-read both
        // use them.
        var resAdd = await _dataRepository.AddOrUpdate<assessments>(returnedAssessments, cancellationToken);

        // create history records as a bulk
        var assessmentIds = returnedAssessments.Select(x => x.Id).ToList();
        // Writes one Create audit entry for each saved id under the "assessments" table name.
        await _historyService.BatchCreateAuditLogs("assessments", assessmentIds, Application.Enums.AuditLog.AuditTypes.Create.ToString(), cancellationToken);

        // re-get the full assessments
        var ass = await GetAssessmentsForUser().Where(x => assessmentIds.Contains(x.Id)).ToListAsync(cancellationToken);

        // Snapshots are built from the re-read rows, so a new assessment the user cannot read
        // through the scoped query gets none.
        var service = new TimeTravelService(_dataRepository.GetDbContext(), _requestContext);
        await service.BatchCreate<assessments, AssessmentViewModel>(_mapper.Map<List<AssessmentViewModel>>(ass), _requestContext.TenantId, cancellationToken);
        return true;
    }

    public async Task<bool> DeleteBaseAssessments(List<int> recordIds, CancellationToken cancellationToken = default)
    {
        // maintenance cleanup routines
        var clean = new Maintenance(_dataRepository.GetDbContext());
        // Runs the cleanup for each id before any rows are deleted.
        recordIds.ForEach(assessmentId =>
        {
            clean.CleanupSubsystems(assessmentId, nameof(assessments));
        });

        // get all control tests linked to these assessments
        var controlTests = await _dataRepository
                                .Read<ControlTestResult>()
                                .Where(x => recordIds.Contains(x.ParentAssessmentId))
                                .ToListAsync(cancellationToken);

        // Control test results are removed before their parent assessments.
        await _dataRepository.Delete<ControlTestResult>(controlTests, cancellationToken);

        // Ids with no matching row are simply skipped, and audit logs are written only for the
        // rows actually loaded here.
        var recordsToDelete = await _dataRepository.Read<assessments>(null, cancellationToken).Where(x => recordIds.Contains(x.Id)).ToListAsync(cancellationToken);
        bool deleted = await _dataRepository.Delete<assessments>(recordsToDelete, cancellationToken);
        // create audit logs
        await _historyService.BatchCreateAuditLog(recordsToDelete, IHistoryService.HistoryEventType.Delete, cancellationToken);

        // Only the outcome of the assessment delete is returned; the control test delete result is
        // not checked.
        return deleted;

    }

    /// <summary>
    /// The date is sent as a "yyyy-MM-dd HH:mm:ss" string parameter, not as a typed date.
    /// </summary>
    public async Task<AssessmentFinancialMetricsModel> CalculateFiscalYearFinancials(DateTime dtDate, CancellationToken cancellationToken)
    {
        // sql call to calculate fiscal year financial metrics
        var param = new Microsoft.Data.SqlClient.SqlParameter("@Date", dtDate.ToString("yyyy-MM-dd HH:mm:ss"));

        // Runs the stored procedure and maps its first row to the model. If the procedure returns
        // no rows, the result is null.
        var res = await _dataRepository.GetDbContext().Database
                                          .SqlQueryRaw<AssessmentFinancialMetricsModel>("EXEC dbo.CalculateFiscalYearMetricsProcedure @Date", param)
                                              .FirstOrDefaultAsync(cancellationToken);

        return res;
    }
}
