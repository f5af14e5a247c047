/*
 * Converts between Word documents and HTML and fills policy templates: exports an SSP document
 * from metadata, reads an uploaded form file or raw stream into HTML, writes a policy's parameters
 * into a template stream, and turns HTML back into a form file tied to a file record or a Word
 * document stream.
 */
using Atlas.Application.Models;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace Atlas.ServiceContracts;

public interface IDocumentEngineService
{
    Task<bool> ExportSspAsDocument(ExportFileMetaData exportFileMetaData, CancellationToken cancellationToken);

    Task<string> GetHTMLFromDocument(IFormFile file, CancellationToken cancellationToken);

    Task<string> GetHTMLFromDocumentStream(Stream fileStream, CancellationToken cancellationToken);

    Task<Stream> SetPolicyTemplateParameters(Stream fileStream, policies policy, CancellationToken cancellationToken);
    /// <summary>
    /// Only synchronous member here, and the only one without a cancellation token.
    /// </summary>
    IFormFile CreatePolicyTemplateFileFromHTMLString(files file, string htmlString);
    Task<Stream> GenerateWordDocStreamFromHTMLString(string htmlString, CancellationToken cancellationToken);
}
