/*
 * Builds the web application from the configuration that AtlasConfigurator.Configure returns.
 * BuildForEnvironment reads the launch mode under CoreSettings:LaunchMode, which Configure writes
 * as the CoreSettings__LaunchMode variable. In any mode other than Standalone, it adds cloud
 * options read from the CoreSettings keys ahead of the environment values. It then registers
 * settings, logging, application services, a per-request RequestContext, API versioning, Swagger,
 * health checks, telemetry, compression and a GraphQL server, and builds the app. Finally it sets
 * up the middleware pipeline and endpoints in order and returns the app built but not started, for
 * the caller to run.
 */
using System.Collections.Concurrent;
using System.Reflection;
using System.Security.Claims;
using atlas.Helpers;
using Asp.Versioning;
using Asp.Versioning.ApiExplorer;
using Asp.Versioning.Conventions;
using Atlas.Application.Entities;
using Atlas.Application.Enums;
using Atlas.Mappings;
using Atlas.ModelLayer.For.ExportModels;
using Atlas.ModelLayer.Mappings;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using AutoMapper;
using Azure.Monitor.OpenTelemetry.Exporter;
using HotChocolate.Execution.Configuration;
using HotChocolate.Execution.Options;
using HotChocolate.Types;
using HotChocolate.Types.Pagination;
using MediatR;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics.HealthChecks;
using Microsoft.AspNetCore.HttpLogging;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.ResponseCompression;
using Microsoft.AspNetCore.SpaServices.StaticFiles;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.FeatureManagement;
using Microsoft.OpenApi.Models;
using OpenTelemetry;
using OpenTelemetry.Instrumentation.EntityFrameworkCore;
using OpenTelemetry.Instrumentation.SqlClient;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;
using Swashbuckle.AspNetCore.SwaggerGen;
using Swashbuckle.AspNetCore.SwaggerUI;
using System.IO.Compression;
using Atlas.Middlewares;
using Atlas.Logging;
using Serilog;
using atlas.Models;
using HealthChecks.UI.Client;
using HealthChecks.UI.Configuration;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;

namespace Atlas.Launcher;

/// <summary>
///     Main builder class for Atlas application
/// </summary>
public sealed class AtlasBuilder : IAtlasBuilder
{
    public async Task<WebApplication?> BuildForEnvironment(IConfiguration atlasEnvironment)
    {
        // Read from the incoming configuration before anything else is assembled; an empty or
        // missing value later skips building the trace exporter.
        var OtlpAzureConnectionString = atlasEnvironment["CoreSettings:OtlpAzureConnection"];

        // Collects the sources that are added to the builder below and read by the Configure and
        // Add calls that follow.
        ConfigurationManager configuration = new ConfigurationManager();
         
        // Configure stores the mode with LaunchMode.ToString(), so this compares enum names:
        // "Standalone" takes this branch and "SaaS" takes the cloud branch.
        if (atlasEnvironment["CoreSettings:LaunchMode"] == LaunchMode.Standalone.ToString())
        {
            configuration.AddConfiguration(atlasEnvironment);
        }
        else
        {
            // These four keys come from the CoreSettings__ variables that Configure writes in its
            // non-Standalone branch; any of them may be null when its source variable was not set.
            CloudOptions options = new()
            {
                AppConfigurationConnectionString = atlasEnvironment["CoreSettings:AzureAppConfigConn"],
                AppConfigurationUri = atlasEnvironment["CoreSettings:AzureAppConfigUri"],
                KeyVaultUri = atlasEnvironment["CoreSettings:VaultUri"],
                ManagedIdentityClientId = atlasEnvironment["CoreSettings:ManagedIdentityClientId"]
            };

            // The cloud options are added first and the environment configuration after them.
            configuration.AddConfiguration(options)
                .AddConfiguration(atlasEnvironment);
        }

        // Created with no arguments, so the assembled configuration is appended to the builder's
        // own default sources.
        var builder = WebApplication.CreateBuilder();
        builder.Configuration.AddConfiguration(configuration);
        var services = builder.Services;

        // --- Settings, logging and the registrations of the application's parts ---
        services.Configure<CoreSettings>(configuration.GetSection(CoreSettings.CoreSettingsIdentifier));
        services.Configure<ServiceLocator>(configuration.GetSection(nameof(ServiceLocator)));
        // The section path joins two names, giving ServiceSettings:AirflowSettings.
        services.Configure<AirflowSettings>(configuration.GetSection($"{nameof(ServiceSettings)}:{nameof(AirflowSettings)}"));
        // Created once at build time from the CoreSettings values and kept in a global, outside
        // the service container.
        Globals.Encryptor = new Singleton<Encryptor>(new Encryptor(configuration.TakeFrom<CoreSettings>()));
        builder.Host.UseSerilog(LoggingFactory.Configure(configuration));
        services.AddMemoryCache();
        services.AddFeatureManagement();
        services.AddHealthChecks();
        services.AddServices();
        services.AddInfrastructure(configuration);
        services.AddFileStore(configuration);
        services.AddIdentityBindings(configuration, configuration.GetSecurityKey());
        services.AddSchedulers();

        // --- Configure Services with AI Model Settings ---
        services.Configure<LanguageModelConfig>(aiModel =>
        {
            // The section is chosen by the regmlModelSelector value when the options are first
            // resolved; with a selector of ModelA the path is RegmlAiModelRegistry:Models:ModelA.
            configuration
                .GetSection($"RegmlAiModelRegistry:Models:{configuration["regmlModelSelector"]}")
                .Bind(aiModel); // Bind the selected model configuration
        });

        services.AddMediatR(cfg =>
        {
            // Scans only the assembly that contains this builder for request handlers.
            cfg.RegisterServicesFromAssembly(Assembly.GetExecutingAssembly());
        });

        services.AddAutoMapper(cfg =>
        {
            cfg.AddProfile<MappingProfile>();
            cfg.AddProfile<ReportBuilderMappingProfile>();
            cfg.AddProfile<ExportModelMappingProfile>();
        });

        services.AddHttpContextAccessor();
        
        // Scoped, so the factory runs at most once per request scope, the first time
        // RequestContext is resolved there, and that instance is shared within the scope.
        services.AddScoped<RequestContext>(sp =>
        {
            var httpContextAccessor = sp.GetRequiredService<IHttpContextAccessor>();
            var userName = httpContextAccessor.HttpContext?.User?.Identity?.Name;
            // A request with no user name gets an empty context with TenantId -1 and no roles, so
            // IsAdmin is false.
            if (string.IsNullOrEmpty(userName))
            {
                // Return safe defaults
                return new RequestContext
                {
                    UserName = "",
                    TenantId = -1,
                    UserId = "",
                    Roles = null,
                    IsAdmin = false,
                    RequestHost = "",
                    RequestScheme = "",
                    RequestHeaderOrigin = "",
                    RequestHostPort = null
                }; // No authenticated user
            }

            // When the identity is not a ClaimsIdentity, roles stays null and IsAdmin below comes
            // out false.
            var claimsIdentity = httpContextAccessor.HttpContext?.User?.Identity as ClaimsIdentity;

            // Extract roles from claims
            var roles = claimsIdentity?.Claims
                .Where(c => c.Type == ClaimTypes.Role)
                .Select(c => c.Value)
                .ToList();

            // Look up the user's tenant
            var userService = sp.GetRequiredService<IUserService>();
            // Waits on the lookup through Result, since the factory delegate is synchronous.
            var userTenantCache = userService.GetUserInfoByUserName(userName).Result;
            // A user name with no matching user record gets the same empty context as a request
            // with no user.
            if (userTenantCache == null)
            {
                return new RequestContext
                {
                    UserName = "",
                    TenantId = -1,
                    UserId = "",
                    Roles = null,
                    IsAdmin = false,
                    RequestHost = "",
                    RequestScheme = "",
                    RequestHeaderOrigin = "",
                    RequestHostPort = null
                }; // No authenticated user
            }
            // Past the null check the record exists, so tenant and id come from it. IsAdmin below
            // compares role claim values with the Administrator description text: claims of Reader
            // plus that text give true, and Reader alone gives false.
            var tenantId = userTenantCache?.TenantId ?? 0;
            var userId = userTenantCache == null ? "" : userTenantCache.Id ;
            // Construct RequestContext
            return new RequestContext
            
            {
                UserName = userName,
                TenantId = tenantId,
                UserId = userId,
                Roles = roles,
                IsAdmin = roles != null && roles.Contains(EnumDescriptionHelper<Roles>.GetEnumDescription(Roles.Administrator)), // Set IsAdmin based on roles
                RequestScheme = httpContextAccessor.HttpContext.Request.Scheme,
                RequestHost = httpContextAccessor.HttpContext.Request.Host.Host,
                RequestHeaderOrigin = httpContextAccessor.HttpContext.Request.Headers.Origin,
                RequestHostPort = httpContextAccessor.HttpContext.Request.Host.Port
            };
        });
        
        // Configure and add API versioning services to the container.
        services.AddApiVersioning(options =>
            {
                // A request with no x-api-version header is treated as version 1.0, and
                // ReportApiVersions lists the supported versions in response headers.
                options.AssumeDefaultVersionWhenUnspecified = true;
                options.DefaultApiVersion = new ApiVersion(majorVersion: 1, minorVersion: 0);
                options.ReportApiVersions = true;
                // The version is read only from this header, not from the query string or URL.
                options.ApiVersionReader = new HeaderApiVersionReader("x-api-version");
            })
            .AddApiExplorer(options =>
            {
                // Formats group names as v followed by the version, which DocInclusionPredicate
                // compares with the Swagger document names v1 and v2.
                options.GroupNameFormat = "'v'VVV";
                options.SubstituteApiVersionInUrl = true;
                options.AddApiVersionParametersWhenVersionNeutral = true;
            });

        services.AddSpaStaticFiles(cfg =>
        {
            // The built client files are served from this folder by UseSpaStaticFiles near the end
            // of the pipeline.
            cfg.RootPath = "ClientApp/dist";
        });

        services.AddControllersWithViews()
            .AddNewtonsoftJson(options =>
            {
                // Ignore skips a repeated reference instead of throwing on an object cycle, and
                // null properties are left out of responses.
                options.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
                options.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
            });

        services.Configure<Microsoft.FeatureManagement.FeatureManagementOptions>(
            configuration.GetSection("FeatureManagement"));

        // Configure Kestrel request limits
        builder.WebHost.ConfigureKestrel((context, options) =>
        {
            // Increase request body buffer size
            options.Limits.MaxRequestBodySize = 104857600; // 100MB
            // Idle keep-alive connections stay open for 5 minutes; the body limit above is 100 ×
            // 1024 × 1024 bytes.
            options.Limits.KeepAliveTimeout = TimeSpan.FromMinutes(5);
        });

        services.AddSwaggerGen(c =>
        {
            // The names v1 and v2 must match the API explorer's group names and the JSON paths
            // given to SwaggerEndpoint further down.
            c.SwaggerDoc("v1", new OpenApiInfo
            {
                Title = "RenlaRen API Documentation v1",
                Version = "v1"
            });

            c.SwaggerDoc("v2", new OpenApiInfo
            {
                Title = "RenlaRen API Documentation v2",
                Version = "v2"
            });

            c.DocInclusionPredicate((version, apiDescription) =>
            {
                // If the heades are not supplied, default to returning v1 and v2
                var versioningParameter = apiDescription.ParameterDescriptions
                    .FirstOrDefault(p => p.Name == "x-api-version");

                // For example, an action with no x-api-version parameter appears in both the v1
                // and v2 documents, while one with the parameter and group v2 appears only in v2.
                if (versioningParameter is null)
                {
                    return true;
                }

                // only apply the correct grouping to the swagger documentation. all will be included. Does NOT validate when the request is made, to ensure we're ready for
                // future versioning changes.
                return apiDescription.GroupName == version;
            });

            //register security definitions for swagger
            c.AddSecurityDefinition("Bearer", new OpenApiSecurityScheme
            {
                Description = "Please enter JWT with Bearer into field",
                Name = "Authorization",
                In = ParameterLocation.Header,
                Type = SecuritySchemeType.ApiKey
            });

            // The reference Id must equal the name Bearer used in AddSecurityDefinition for the
            // requirement to point at that scheme.
            c.AddSecurityRequirement(new OpenApiSecurityRequirement
            {
                {
                    new OpenApiSecurityScheme
                    {
                        Reference = new OpenApiReference { Type = ReferenceType.SecurityScheme, Id = "Bearer" }
                    },
                    Array.Empty<string>()
                }
            });

            // The XML file is looked for beside the assembly under the same name, so atlas.dll
            // gives atlas.xml.
            var xmlPath = Path.ChangeExtension(typeof(atlas.Program).Assembly.Location, ".xml");
            
            c.IncludeXmlComments(xmlPath);
        });

        // add healtcheck support
        services.AddHealthChecksUI(setup =>
            {
                // Health checks are re-run every 60 seconds and the last 50 results per endpoint
                // are kept; in-memory storage holds that history only while the process runs.
                setup.SetApiMaxActiveRequests(3); //1 api in api collection
                setup.SetEvaluationTimeInSeconds(60);
                // show this many health checks per endpoint
                setup.MaximumHistoryEntriesPerEndpoint(50);
            })
            .AddInMemoryStorage();

        // Can log information about application flow and requests.
        services.AddHttpLogging(options =>
        {
            // Customize HTTP logging here.
        });

        
        // Setup OpenTelemetry Directly
        
        services.AddOpenTelemetry()
            .WithMetrics(metrics =>
            {
                // These metrics go through the container-managed OpenTelemetry pipeline; no
                // exporter is added in this call.
                metrics
                    .AddAspNetCoreInstrumentation()
                    .AddMeter("Microsoft.AspNetCore.Hosting")
                    .AddMeter("Microsoft.AspNetCore.Server.Kestrel");
            });

        // This tracer provider is built outside the service container, so it is not disposed with
        // the host and exports for as long as the process runs. It exports to Azure Monitor, so it
        // is built only when that connection is given.
        if (!string.IsNullOrEmpty(OtlpAzureConnectionString))
        {
        var tracerProvider = Sdk.CreateTracerProviderBuilder()
            .AddAspNetCoreInstrumentation()
            // The instrumentations record the statement text themselves.
            .AddEntityFrameworkCoreInstrumentation()
            .AddSqlClientInstrumentation(options =>
            {
                // Exceptions thrown by SQL commands are recorded on their spans.
                options.RecordException = true;
            })
            .AddAzureMonitorTraceExporter(options =>
            {
                // Uses the value read at the top of the method, from the incoming configuration.
                options.ConnectionString = OtlpAzureConnectionString;
            })
            .Build();
        }

        services.AddResponseCompression(options =>
        {
            // Compression is also applied over HTTPS. SVG is added to the default MIME types, and
            // gzip runs at the optimal level, giving smaller output at more CPU cost.
            options.EnableForHttps = true;
            options.MimeTypes = ResponseCompressionDefaults.MimeTypes.Concat(
                ["image/svg+xml"]
            );
            options.Providers.Add<GzipCompressionProvider>();
        });
        services.Configure<GzipCompressionProviderOptions>(options =>
        {
            options.Level = CompressionLevel.Optimal;
        });

        // The query root is an empty type named Querier that the two type extensions fill in; a
        // GraphQL request running past 60 seconds is stopped.
        services.AddGraphQLServer()
            .AddQueryType(m => m.Name("Querier"))
            .AddTypeExtension<atlas.Graphql.GraphTypes.EntityQuery>()
            .AddTypeExtension<atlas.Graphql.GraphTypes.RbacEnforcedQuery>()
            .AddMutationType<atlas.Graphql.GraphTypes.Mutation>()
            .AddAuthorization()
            .ModifyRequestOptions(t => t.ExecutionTimeout = TimeSpan.FromSeconds(60));

        // Service registration ends here; below, the middleware is ordered, and each request
        // passes through it from top to bottom.
        var app = builder.Build();
        // Placed first, so exceptions thrown in any later middleware are caught and the request is
        // re-executed against /error.
        app.UseExceptionHandler("/error");

        // Adds a body to error status responses that would otherwise have none.
        app.UseStatusCodePages();

        app.UseRouting();

        // https://learn.microsoft.com/en-us/aspnet/core/fundamentals/static-files?view=aspnetcore-8.0#static-file-location
        // enable serving static files outside of wwwroot
        app.UseStaticFiles(new StaticFileOptions
        {
        });

        // add support for response compression
        app.UseResponseCompression();

        // add support for apiver redirection
        app.UseMiddleware<ApiVersionRedirectionMiddleware>();

        // add support for localization
        var supportedCultures = new[] { "en" };

        // English is the only culture offered, so every request resolves to en whatever its
        // Accept-Language header asks for.
        var localizationOptions = new RequestLocalizationOptions()
            .SetDefaultCulture(supportedCultures[0])
            .AddSupportedCultures(supportedCultures)
            .AddSupportedUICultures(supportedCultures);

        app.UseRequestLocalization(localizationOptions);

        // adds current-user handling controls
        app.UseMiddleware<CurrentUserMiddleware>();

        // MapSwagger exposes the generated documents. The route that follows maps
        // api/v1/Reports/List/5 to the Reports controller, List action and id 5, with the action
        // defaulting to Index.
        app.MapSwagger();

        // did it this way so only the Swagger docs had v1 and v2 to control which APIs are loaded.  can only add version to Mvc routing
        // as such there are v1 and v2 api routing controls. v1 is the default so no other API versions are loaded (only Swagger)
        app.MapControllerRoute(
            name: "V1",
            pattern: "api/v1/{controller}/{action=Index}/{id?}"
        );

        // hot chocolate Auth
        app.UseAuthentication();
        // Authorization comes after authentication so it sees the user established there; the
        // GraphQL authorization added at registration reads that user.
        app.UseAuthorization();
        
        app.MapGraphQL();

        app.MapControllers();

        app.UseSwagger();
        // The two JSON paths match the v1 and v2 documents. DocExpansion None starts every
        // operation collapsed, a models depth of -1 hides the schemas section, and requestTimeout
        // is in milliseconds.
        app.UseSwaggerUI(c =>
        {
            c.SwaggerEndpoint("/swagger/v1/swagger.json", "RenlaRen API Documentation v1");
            c.SwaggerEndpoint("/swagger/v2/swagger.json", "RenlaRen API Documentation v2");
            c.DocExpansion(DocExpansion.None);
            c.ConfigObject.AdditionalItems.Add("syntaxHighlight", false);
            c.ConfigObject.AdditionalItems.Add("requestTimeout", 60000); // 60 seconds
            c.DefaultModelsExpandDepth(-1);
        });

        // add support for health checks
        app.UseEndpoints(endpoints =>
        {
            // Writes the result in the JSON shape that HealthChecks UI reads, so the UI can poll
            // /health.
            endpoints.MapHealthChecks("/health", new HealthCheckOptions
            {
                ResponseWriter = UIResponseWriter.WriteHealthCheckUIResponse
            });

            endpoints.MapHealthChecksUI(setup =>
            {
                setup.AddCustomStylesheet("wwwroot/monitoring.css");
            });

            endpoints.MapControllers();
        });

        // A request that no endpoint matches is answered with index.html, so the client
        // application can handle its own routes.
        app.MapFallbackToFile("index.html");

        // Serves the built client from ClientApp/dist, the root set at registration; UseSpa then
        // takes ClientApp as its source path.
        app.UseSpaStaticFiles();

        app.UseSpa(spa =>
        {
            spa.Options.SourcePath = "ClientApp";
        });

        // Started without awaiting and its task discarded, so the method goes on while the files
        // are generated, and an error there does not reach this caller.
        _ = Task.Run(async () => await Atlas.Utilities.SwaggerGenerator.GenerateSwaggerFiles(app));

        Thread.Sleep(5000); //we need a 5 second delay otherwise sometimes it kills debugging spawns

        // The callback fires when the caller starts the returned app, not during this method.
        app.Lifetime.ApplicationStarted.Register(() =>
        {
            Console.WriteLine("RenlaRen startup completed.");
        });
        Console.WriteLine(">>RENLAREN_APP_READY<<"); // signals DCE launcher that app is fully started
        return app;
    }
}
