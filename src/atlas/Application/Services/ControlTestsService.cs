/*
 * Reads and deletes control tests and their results through the shared data repository. Deletion
 * starts from either one test id or one or more parent control implementation ids. Both paths load
 * the tests for update and pass them to one private routine. That routine removes the matching
 * results and then the tests inside a single repository transaction. Lookups by assessment return
 * results with their creator and last updater loaded, without change tracking.
 */
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;

namespace Atlas.Application.Services;

public class ControlTestsService(IAtlasDataRepository dataRepository, ILogger<ControlTestsService> logger) : IControlTestsService
{
    private readonly IAtlasDataRepository _dataRepository = dataRepository;
    private readonly ILogger<ControlTestsService> _logger = logger;

    /// <summary>
    /// Filters results by ParentAssessmentId and runs the query with the synchronous ToList, so an
    /// assessment with no results yields an empty list.
    /// </summary>
    public async Task<List<ControlTestResult>> GetByAssessmentId(int AssessmentId, CancellationToken cancellationToken = default)
    {
        var controlTestResults = _dataRepository.Read<ControlTestResult>()
            .Include(t => t.CreatedBy)
            .Include(t => t.LastUpdatedBy)
            .AsNoTracking()
            .Where(x => x.ParentAssessmentId == AssessmentId)
            .ToList();
        return controlTestResults;

    }

    public async Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default)
    {
        // Find the control tests belonging to the given control implementation(s)
        List<ControlTest> controlTestsToDelete;
        // IsT0 means a single parent id was passed. The list form matches only tests whose
        // nullable ParentControlId is set and contained in the list, so tests without a parent
        // never match.
        if (controlImplementationIds.IsT0)
        {
            controlTestsToDelete = await _dataRepository.ReadAllRecordsForUpdate<ControlTest>(
                x => x.ParentControlId == controlImplementationIds.AsT0, cancellationToken);
        }
        else
        {
            controlTestsToDelete = await _dataRepository.ReadAllRecordsForUpdate<ControlTest>(
                x => x.ParentControlId.HasValue && controlImplementationIds.AsT1.Contains(x.ParentControlId.Value), cancellationToken);
        }

		if (controlTestsToDelete != null)
		{
			return await DeleteRecords(controlTestsToDelete, cancellationToken);
		}
        _logger.LogWarning("ControlTestsService.DeleteByControlImplementation: No records found");
        return false;
	}

    public async Task<bool> Delete(int recordId)
    {
        // A missing record is logged and reported as a DbUpdateException instead of a false
        // return.
        var controlTestsToDelete = await _dataRepository.ReadRecordForUpdate<atlas.Models.ControlTest>(recordId);
        if (controlTestsToDelete is not null)
        {
            return await DeleteRecords(controlTestsToDelete);
        }
        _logger.LogWarning("ControlTestsService.Delete: Record #{Id} not found", recordId);
        throw new DbUpdateException("Record not found in the database");
    }

    private async Task<bool> DeleteRecords(OneOf<atlas.Models.ControlTest, List<atlas.Models.ControlTest>> recordsToDelete, CancellationToken cancellationToken = default)
    {
        if (!recordsToDelete.IsT0 && !recordsToDelete.IsT1)
        {
            _logger.LogWarning("No records found to delete ControlTestsServices.DeleteRecords");
            throw new DbUpdateException("Record not found in database");
        }

        // A single test is wrapped in a one-element list so both input forms share the same id
        // extraction and deletion steps.
        var controlTestsToDelete = recordsToDelete.IsT1 ? recordsToDelete.AsT1 : [recordsToDelete.AsT0];

        var controlTestIds = controlTestsToDelete.Select(x => x.Id).ToList();
        var deleted = false;

        // Results point to tests through ParentTestId, so they are deleted before their tests in
        // one transaction. The returned flag is the outcome of the second delete, the one on the
        // tests.
        await _dataRepository.ExecuteInTransactionAsync(async () =>
        {
            // Delete control test results
            var controlTestResultsToDelete = await _dataRepository.Read<atlas.Models.ControlTestResult>()
                .Where(x => controlTestIds.Contains(x.ParentTestId))
                .ToListAsync(cancellationToken);
            // Delete control tests
            deleted = await _dataRepository.Delete<atlas.Models.ControlTestResult>(controlTestResultsToDelete, cancellationToken);
            deleted = await _dataRepository.Delete<atlas.Models.ControlTest>(controlTestsToDelete, cancellationToken);
        });

        return deleted;
    }
}
