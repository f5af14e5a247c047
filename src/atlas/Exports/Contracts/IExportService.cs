/*
 * Export entry points: one yields a string result for exported data, the other reports OSCAL
 * export success as a boolean and accepts cancellation.
 */
using System.Threading;
using Atlas.Exports.Services;

namespace Atlas.Exports.Contracts;

public interface IExportService
{
    Task<string> ExportDataAsync(ExportService.FileMetaData fileMetaData);
    Task<bool> ExportOscal(ExportService.FileMetaData fileMetaData, CancellationToken cancellationToken);
}
