/*
 * Produces an OSCAL XML file for a request. A factory picks an export strategy from the metadata,
 * the strategy's text is parsed as XML and saved, and the saved file is validated on request.
 */
using atlas.Models;
using Atlas.Exports.Contracts;
using System.Xml.Linq;

namespace Atlas.Exports.Services;
public sealed class ExportService : IExportService
{
    private readonly IExportStrategyFactory _exportStrategyFactory;
    private readonly ISaverService _saverService;
    private readonly IOscalValidatorService _oscalValidator;

    public ExportService(IExportStrategyFactory exportStrategyFactory, ISaverService saverService, IOscalValidatorService oscalValidator)
    {
        _exportStrategyFactory = exportStrategyFactory;
        _saverService = saverService;
        _oscalValidator = oscalValidator;
    }
    public async Task<string> ExportDataAsync(FileMetaData fileMetaData)
    {
        var exportStrategyService = _exportStrategyFactory.CreateStrategy(fileMetaData);
        return await exportStrategyService.ExportData();
    }
    /// <summary>
    /// Returns false when saving yields nothing or validation fails. With Validate off, it returns
    /// true as soon as the file is saved.
    /// </summary>
    public async Task<bool> ExportOscal(FileMetaData fileMetaData, CancellationToken cancellationToken) {
        var contents = await ExportDataAsync(fileMetaData);
        // Trimming matters because XDocument.Parse rejects whitespace before an XML declaration.
        // Contents that are not XML make it throw.
        contents = contents.Trim();
        XDocument oscalXmlDocument = XDocument.Parse(contents);
        var saveResult = await _saverService.SaveXmlFileAsync(oscalXmlDocument, fileMetaData, cancellationToken);
        if (saveResult is null)
            return false;
        if (!fileMetaData.Validate)
            return true;
        Console.WriteLine("Validating {0}...", saveResult.TrustedDisplayName);
        return await _oscalValidator.ValidateOscalFileAsync(saveResult, fileMetaData, cancellationToken);
    }

    /// <summary>
    /// A struct, so each strategy keeps its own copy, and setting Validate on one copy leaves the
    /// others unchanged.
    /// </summary>
    public struct FileMetaData
    {
        public string Module { get; init; }
        public string Type { get; init; }
        public string Format { get; init; }
        public string[] ExportOptions { get; init; }
        public string Version { get; init; }
        public string OscalVersion { get; init; }
        public bool Validate { get; set; }
        public int Id { get; init; }
    }
}
