using System.Net;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using Atlas.Application.Models;
using Atlas.Launcher;
using Atlas.ResponseModels;
using Microsoft.Extensions.Options;

namespace Atlas.Application.Interfaces;

public interface IRegmlService
{
    string EmbeddedResourceFileFor(string resourceName);
    string HelperStripHtmlAndDecode(string html);
    string HelperExtractJsonFromBackticksInLanguageModelResponse(string response);
    Task<LanguageModelQueryResponse?> ProcessLanguageModelQueryAsync(LanguageModelQueryRequest request, CancellationToken cancellationToken = default);
    Task<VectorEmbeddingsModelResponse?> ProcessEmbeddingsModelAsync(VectorEmbeddingsModelRequest request, CancellationToken cancellationToken = default);
}
