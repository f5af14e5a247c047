/*
 * A single export strategy whose ExportData runs the export and yields a string result.
 */
namespace Atlas.Exports.Contracts;

public interface IExportStrategyService
{
    Task<string> ExportData();
}
