/*
 * Validates a stored file record as OSCAL, guided by its export metadata, returning whether it
 * passed.
 */
using atlas.Models;
using Atlas.Exports.Services;

namespace Atlas.Exports.Contracts;

public interface IOscalValidatorService
{
    Task<bool> ValidateOscalFileAsync(files file, ExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    
}
