/*
 * Chooses an export strategy from file metadata; the returned strategy then runs the export
 * through ExportData.
 */
using Atlas.Exports.Services;

namespace Atlas.Exports.Contracts;

public interface IExportStrategyFactory
{
    IExportStrategyService CreateStrategy(ExportService.FileMetaData fileMetaData);
}
