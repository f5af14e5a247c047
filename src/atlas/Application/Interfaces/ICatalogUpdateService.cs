/*
 * Declares comparing a stored catalog with a new one, from an uploaded file or from wrapper
 * models. It can also apply updates, update UCF catalogs, and produce a difference report or CSV
 * from the result.
 */
using atlas.Models;
using Atlas.Application.Models;
using Microsoft.AspNetCore.Http;

namespace Atlas.Application.Interfaces;

public interface ICatalogUpdateService
{
    /// <summary>
    /// The applyUpdates flag selects whether differences are only reported or also applied.
    /// </summary>
    Task<DifferencesResult> GenerateAndProcessDifferences(int existingCatalogId,  IFormFile newCatalogFile, DifferenceMode mode, bool applyUpdates, CancellationToken cancellationToken = default);
    Task<DifferencesResult> GenerateAndProcessDifferences(CatalogExportWrapper existingCatalogModel, CatalogImportWrapper newCatalogModel, DifferenceMode mode, bool applyUpdates, CancellationToken cancellationToken = default);
    Task UpdateUcfCatalog(catalogues existingCatalogModel, CatalogCreationModel newCatalogModel, CancellationToken cancellationToken);
    Task<string> ConvertToCsv(DifferencesResult flatDifferences);
    DifferencesResult UcfUpdateReport(catalogues existingCatalogModel, CatalogCreationModel newCatalogModel);
}
