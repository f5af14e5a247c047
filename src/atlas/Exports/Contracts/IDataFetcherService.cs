/*
 * Fetches export data for a file's metadata, returning it untyped for the caller to cast.
 */
using Atlas.Exports.Services;

namespace Atlas.Exports.Contracts;

public interface IDataFetcherService
{
    Task<object> FetchData(ExportService.FileMetaData fileMetaData);
}
