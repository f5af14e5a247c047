/*
 * Writes OpenAPI JSON for the "v1" and "v2" documents to wwwroot/swagger/v1/swagger.json and
 * wwwroot/swagger/v2/swagger.json under the executable's base directory. When an app is passed in,
 * that app's ISwaggerProvider is used, so the app must already register both document names.
 * Otherwise a standalone app is built that registers controllers, the API explorer, both documents
 * and a Bearer header scheme; it is built but never run, and only its services are read. Each
 * document is serialized as OpenAPI 3 into a string and then written, replacing any existing file.
 * Any exception is written to the console and swallowed, so the caller cannot detect a failure.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi.Models;
using Microsoft.OpenApi.Writers;
using Swashbuckle.AspNetCore.Swagger;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Atlas.Utilities
{
    public static class SwaggerGenerator
    {
        public static async Task GenerateSwaggerFiles(WebApplication? app = null)
        {
            try
            {
                // Get current executable directory
                string executableDir = AppDomain.CurrentDomain.BaseDirectory;

                // Create wwwroot/swagger directory
                string swaggerRootDirectory = Path.Combine(executableDir, "wwwroot", "swagger");
                // CreateDirectory does nothing when the directory already exists, so repeated runs
                // are harmless.
                Directory.CreateDirectory(swaggerRootDirectory);
                
                // Create v1 directory in wwwroot/swagger
                string swaggerOutputDirectory = Path.Combine(swaggerRootDirectory, "v1");
                Directory.CreateDirectory(swaggerOutputDirectory);
                
                // Create v2 directory in wwwroot/swagger
                string swaggerV2OutputDirectory = Path.Combine(swaggerRootDirectory, "v2");
                Directory.CreateDirectory(swaggerV2OutputDirectory);
                
                // A caller-supplied app skips this setup entirely, and its own Swagger
                // registration decides what the documents contain.
                if (app == null)
                {
                // Create a new WebApplication instance if not provided
                var builder = WebApplication.CreateBuilder();
                
                // Add services from the project
                builder.Services.AddControllers();
                // Lets minimal-API endpoints, not only controllers, appear in the generated
                // documents.
                builder.Services.AddEndpointsApiExplorer();
                // The names "v1" and "v2" registered here must match the names passed to
                // GetSwagger below.
                builder.Services.AddSwaggerGen(c =>
                {
                    // Add v1 document
                    c.SwaggerDoc("v1", new OpenApiInfo 
                    { 
                        Title = "RenlaRen API Documentation v1", 
                        Version = "v1" 
                    });
                    
                    // Add v2 document
                    c.SwaggerDoc("v2", new OpenApiInfo 
                    { 
                        Title = "RenlaRen API Documentation v2", 
                        Version = "v2" 
                    });
                    
                    // Resolve conflicting actions by choosing the first one
                    c.ResolveConflictingActions(apiDescriptions => apiDescriptions.First());
                
                    // Add authentication if needed
                    c.AddSecurityDefinition("Bearer", new OpenApiSecurityScheme
                    {
                        Description = "Please enter JWT with Bearer into field",
                        Name = "Authorization",
                        In = ParameterLocation.Header,
                        Type = SecuritySchemeType.ApiKey,
                        Scheme = "Bearer"
                    });
                    // Applies the Bearer requirement to every operation, so the Swagger UI sends
                    // the Authorization header on all calls.
                    c.AddSecurityRequirement(new OpenApiSecurityRequirement
                    {
                        {
                            new OpenApiSecurityScheme
                            {
                                // The Id must equal the name given to AddSecurityDefinition
                                // ("Bearer") for the reference to resolve.
                                Reference = new OpenApiReference
                                {
                                    Type = ReferenceType.SecurityScheme,
                                    Id = "Bearer"
                                }
                            },
                            Array.Empty<string>()
                        }
                    });
                });
            
                // Only the service provider of this app is used afterwards.
                app = builder.Build();
                app.UseSwagger();
            }
            
            // Get the ISwaggerProvider
            var swaggerProvider = app.Services.GetRequiredService<ISwaggerProvider>();
            
            // Generate v1 swagger document
            var swaggerDoc = swaggerProvider.GetSwagger("v1");
            // Serialize to string first for better control
            await using var v1Writer = new StringWriter();
            // The JSON writer fills the StringWriter in memory; nothing reaches disk until
            // WriteAllTextAsync.
            var v1Json = new OpenApiJsonWriter(v1Writer);
            // Produces OpenAPI 3.0 JSON regardless of how the document was registered.
            swaggerDoc.SerializeAsV3(v1Json);
            // v1 is written before v2 is generated, so if GetSwagger("v2") throws, the v1 file
            // stays on disk and only the console message reports the failure.
            await File.WriteAllTextAsync(Path.Combine(swaggerOutputDirectory, "swagger.json"), v1Writer.ToString());
            
            // Generate v2 swagger document
            var swaggerV2Doc = swaggerProvider.GetSwagger("v2");
            // Serialize to string first for better control
            await using var v2Writer = new StringWriter();
            var v2Json = new OpenApiJsonWriter(v2Writer);
            swaggerV2Doc.SerializeAsV3(v2Json);
            // Overwrites any earlier v2 file with the newly generated content.
            await File.WriteAllTextAsync(Path.Combine(swaggerV2OutputDirectory, "swagger.json"), v2Writer.ToString());
        }
        catch (Exception ex)
        {
            // Only the exception message is printed; the stack trace and inner exceptions are
            // discarded.
            Console.WriteLine($"Error generating Swagger JSON files: {ex.Message}");
        }
    }
    }
}
