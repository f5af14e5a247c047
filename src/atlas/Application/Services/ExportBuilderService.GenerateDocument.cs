using Atlas.Application.Models;
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;

namespace Atlas.Application.Services;

public partial class ExportBuilderService : IExportBuilderService
{
    /// <summary>
    /// Generates a Word document by processing template tags and data mappings.
    /// </summary>
    /// <param name="exportBuilderConfig">The configuration containing template file and mappings</param>
    /// <param name="recordId">The record ID to generate the document for</param>
    /// <returns>A document generation result containing the generated file and metadata</returns>
    /// <exception cref="InvalidOperationException">Thrown when data, the template file or its stream is not found</exception>
    public async Task<DocumentGenerationResultModel> GenerateDocumentAsync(ExportBuilderConfigs exportBuilderConfig,
        int recordId)
    {
        // Data is fetched before the template is downloaded, so a missing record fails without any
        // storage call.
        var data = await GetData(exportBuilderConfig.Module, recordId);
        if (data == null) throw new InvalidOperationException("No data found for the specified record ID.");

        if (exportBuilderConfig.TemplateFile == null)
            throw new InvalidOperationException("Template file not found for the export config.");

        var templateFileStream = await _fileStorageService.DownloadFile(exportBuilderConfig.TemplateFile.ParentId,
            exportBuilderConfig.TemplateFile.ParentModule, exportBuilderConfig.TemplateFile.TrustedStorageName,
            exportBuilderConfig.TemplateFile.FileHash);

        if (templateFileStream == null)
            throw new InvalidOperationException("Template file stream could not be retrieved.");

        // FormatType.Automatic lets DocIO detect the template's format, so .doc and .docx
        // templates both load.
        var document = new WordDocument(templateFileStream, FormatType.Automatic);

        var templateMappings =
            JsonConvert.DeserializeObject<List<TemplateMappingsModel>>(exportBuilderConfig.TemplateMappings);

        await ProcessDocument(document, templateMappings, data);

        // Update table of contents before saving
        try
        {
            // This runs after tag processing so the contents reflect the filled-in headings and
            // page numbers.
            document.UpdateTableOfContents();
        }
        catch (Exception ex)
        {
            // Log the error but don't fail the export - TOC update is not critical for document generation
            _logger.LogWarning("Failed to update table of contents: {Message}. Continuing with export.",
                ex.Message);
        }

        var memoryStream = new MemoryStream();
        document.Save(memoryStream, FormatType.Docx);
        // Save leaves the stream at its end; rewinding to 0 lets the FormFile and upload read the
        // whole document rather than zero bytes.
        memoryStream.Position = 0;

        document.Close();

        // The download name appends the UTC date, e.g. a display name "Report" on 5 March 2025
        // gives "Report_20250305.docx"; two exports on one day get the same name.
        var fileResult = new FileStreamResult(memoryStream, exportBuilderConfig.TemplateFile.MimeType)
        {
            FileDownloadName =
                $"{exportBuilderConfig.TemplateFile.TrustedDisplayName}_{DateTime.UtcNow:yyyyMMdd}.docx"
        };

        // The same MemoryStream backs both the FileStreamResult and the FormFile, so it must stay
        // open until the upload and storage save finish.
        var formFile = new FormFile(memoryStream, 0, memoryStream.Length, fileResult.FileDownloadName,
            fileResult.FileDownloadName)
        {
            Headers = new HeaderDictionary(),
            ContentType = fileResult.ContentType
        };

        // The generated file is stored under the record and its module name, not under the
        // template's parent.
        var uploadCompletion = await _fileStorageService.UploadFile(recordId,
            exportBuilderConfig.Module.RenlaRenInformalName, formFile, true);
        await _fileStorageService.SaveFileToStorage(uploadCompletion, recordId,
            exportBuilderConfig.Module.RenlaRenInformalName, formFile.Length, formFile.ContentType);

        return new DocumentGenerationResultModel
        {
            File = formFile,
            ModuleName = exportBuilderConfig.Module.RenlaRenInformalName
        };
    }
}
