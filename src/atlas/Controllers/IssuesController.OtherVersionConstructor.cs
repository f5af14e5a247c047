using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.PowerBI.Api.Models;
using Asp.Versioning;
using System.Dynamic;
using System.IO.Compression;
using System.Text.Json;
using atlas.Extensions;
using atlas.Models;
using atlas.Models.DTO;
using atlas.Services;
using atlas.Services.QuestionnaireExtraction;
using atlas.UnitOfWorks;
using atlas.Utilities;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using MediatR;
using atlas.Commands.Issues;
using atlas.Queries.Issues;
using Microsoft.FeatureManagement;
using Microsoft.FeatureManagement.Mvc;

namespace atlas.Controllers
{
    [ApiController]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    [Authorize]
    [Route("/api/issues")]
    public partial class IssuesController(
        ILogger<GlobalProjectSettingsController> logger,
        AtlasRelODataContext atlasRelODataContext,
        IMapper mapper,
        IVariablesService variablesService,
        IConfiguration config,
        UserManager<AtlasUsers> userManager,
        AtlasContext atlasContext,
        ILegacyCalculationService legacyService,
        IOptions<AtlasPathsOptions> atlasPathsOptions,
        IGlobalModelSettingsVersionContext globalModelContext,
        IMediator mediator,
        IUserService userService,
        ICrudFactory _crudFactory,
        AtlasReplicaContext atlasReplicaContext,
        IDocxSanitizer docxSanitizer,
        ISweepGenerationService sweepGenerationService,
        ISweepValuesService sweepValuesService,
        IBlobStorageService blobStorageService,
        IFeatureManager featureManager,
        IDateTimeProvider dateTimeProvider,
        IBlobNameGeneratorService blobNameGeneratorService) : Controller
    {
    }
}
