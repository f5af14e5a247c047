using atlas.Models;
using Atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using System.Security.Claims;
using OneOf;

namespace Atlas.Application.Interfaces;

public interface IRegmlService
{
    string EmbeddedResourceFileFor(string resourceName);
    string HelperStripHtmlAndDecode(string html);
    string HelperExtractJsonFromBackticksInLanguageModelResponse(string response);
    Task<LanguageModelQueryResponse?> ProcessLanguageModelQueryAsync(LanguageModelQueryRequest request, CancellationToken cancellationToken = default);
    Task<VectorEmbeddingsModelResponse?> ProcessEmbeddingsModelAsync(VectorEmbeddingsModelRequest request, CancellationToken cancellationToken = default);
}
