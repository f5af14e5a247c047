/*
 * Deletes Parameters records through the data repository, either by one record id or by the
 * control implementation id or ids they belong to. Both public methods first load the matching
 * records for update and log a warning and return false when that load yields null. Otherwise they
 * hand the result to DeleteRecords, which sends a single entity or a list to the matching
 * repository Delete call.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Linq.Expressions;
using OneOf;

namespace Atlas.Application.Services
{
    public class ParametersService : IParametersService
    {

        private readonly IAtlasDataRepository _dataRepository;
        private readonly ILogger<ParametersService> _logger;

        public ParametersService(IAtlasDataRepository dataRepository, ILogger<ParametersService> logger)
        {
            _dataRepository = dataRepository;
            _logger = logger; 
        }

        /// <summary>
        /// Callers can pass one control implementation id or a List&lt;int&gt; of them directly
        /// through the OneOf. The repository's delete result is returned.
        /// </summary>
        public async Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds, CancellationToken cancellationToken = default)
        {
            List<Parameters>? records;
            // Index 0 means an int was supplied (AsT0), and any other index is the list case,
            // filtered with Contains. For example, ids [3, 7] load every row whose
            // ControlImplementationId is 3 or 7.
            switch (controlImplementationIds.Index)
            {
                case 0:
                    records = await _dataRepository.ReadAllRecordsForUpdate<Parameters>(x => x.ControlImplementationId == controlImplementationIds.AsT0, cancellationToken);
                    break;
                default:
                    records = await _dataRepository.ReadAllRecordsForUpdate<Parameters>(x => controlImplementationIds.AsT1.Contains(x.ControlImplementationId), cancellationToken);
                    break;
            }

            // Only a null result stops here; an empty list is not null and still goes on to
            // DeleteRecords.
            if (records == null)
            {
                _logger.LogWarning("No records found to delete ParametersService.DeleteByControlImplementation");
                return false;
            }

            // The List<Parameters> converts implicitly to the list case of the OneOf parameter.
            return await DeleteRecords(records, cancellationToken);
        }

        public async Task<bool> Delete(int recordId, CancellationToken cancellationToken = default)
        {
            // Loads the row by its id for update; null means no row with that id was found.
            var record = await _dataRepository.ReadRecordForUpdate<Parameters>(recordId, cancellationToken: cancellationToken);

            if (record == null)
            {
                _logger.LogWarning("IssueService.Delete: Issue #{Id} not found", recordId);
                return false;
            }

            // A single Parameters value converts to the first OneOf case, so the single-entity
            // Delete overload runs.
            return await DeleteRecords(record, cancellationToken);
        }

        private async Task<bool> DeleteRecords(
            OneOf<Parameters, List<Parameters>> recordsToDelete,
            CancellationToken cancellationToken = default)
        {
            // Index 0 holds one entity and index 1 a list; the repository's Delete result is
            // returned unchanged.
            switch (recordsToDelete.Index)
            {
                case 0:
                    return await _dataRepository.Delete<Parameters>(recordsToDelete.AsT0, cancellationToken);
                case 1:
                    // The list goes to the repository overload for a sequence rather than the
                    // single-entity one.
                    return await _dataRepository.Delete<Parameters>(recordsToDelete.AsT1, cancellationToken);
                default:
                    _logger.LogWarning("No records found to delete IssueService.Delete");
                    return false;
            }
        }
    }
}
