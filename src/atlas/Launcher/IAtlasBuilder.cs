/*
 * Asynchronously builds and returns the ASP.NET Core WebApplication from a configuration supplied
 * for the target environment.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using IConfigurationProvider = Microsoft.Extensions.Configuration.IConfigurationProvider;

namespace Atlas.Launcher;

public interface IAtlasBuilder
{
    Task<WebApplication> BuildForEnvironment(IConfiguration atlasEnvironment);
}
