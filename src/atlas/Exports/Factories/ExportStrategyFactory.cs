/*
 * Picks an export strategy from the file's format. The format is lowercased first, so "JSON" and
 * "json" choose the same strategy. Each call builds a new strategy from a data fetcher resolved
 * from the service provider and the file metadata.
 */
using Atlas.Exports.Contracts;
using Atlas.Exports.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Atlas.Exports.Factories
{
    public class ExportStrategyFactory : IExportStrategyFactory
    {
        private readonly IServiceProvider _provider;

        public ExportStrategyFactory(IServiceProvider provider)
        {
            _provider = provider;
        }

        public IExportStrategyService CreateStrategy(ExportService.FileMetaData fileMetaData)
        {
            switch (fileMetaData.Format.ToLower())
            {
                case "json":
                    return new JsonExportStrategy(_provider.GetRequiredService<IDataFetcherService>(), fileMetaData);
                case "xml":
                    return new XmlExportStrategy(_provider.GetRequiredService<IDataFetcherService>(), fileMetaData);
                default:
                    // Any format other than json or xml, after lowercasing, ends here with an
                    // exception; there is no fallback strategy.
                    throw new ArgumentException("No export strategy for format: " + fileMetaData.Format);
            }
        }
    }
}
