using Atlas.Application.Interfaces;
using Atlas.Launcher;

namespace atlas;

/// <summary>
/// The web API's start: configuration from the environment, the application, the database gate,
/// the post-startup processes, then the server.
/// </summary>
public class Program
{
    public static async Task Main(string[] args)
    {
        // The seed files (Launcher/Seed/...) and the web root are read relative to the working
        // directory: it is the program's own folder, wherever the program is started from.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        var atlasEnvironment = AtlasConfigurator.Configure();
        var app = await new AtlasBuilder().BuildForEnvironment(atlasEnvironment);
        await DatabaseValidator.PrepareDatabase(app.Services, app.Configuration);
        using (var scope = app.Services.CreateScope())
        {
            await scope.ServiceProvider.GetRequiredService<IPostStartupProcessesService>().InitPostStartupProcessesAsync();
        }
        await app.RunAsync();
    }
}
