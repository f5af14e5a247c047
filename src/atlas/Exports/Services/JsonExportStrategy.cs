/*
 * Serializes the model from the shared fetch as indented JSON text with Newtonsoft.
 */
using Newtonsoft.Json;
using Atlas.Exports.Contracts;

namespace Atlas.Exports.Services
{
    public class JsonExportStrategy : ExportStrategyBase, IExportStrategyService
    {
        public JsonExportStrategy(IDataFetcherService dataFetcherService, ExportService.FileMetaData fileMetaData)
            : base(dataFetcherService, fileMetaData)
        {
        }

        public override async Task<string> ExportData()
        {
            Console.WriteLine("At JsonExportStrategy");

            // finalObject is dynamic, so SerializeObject works from its runtime type, whatever
            // kind of document was fetched.
            var finalObject = await FetchData();
            // Prettify the output as JSON
            return JsonConvert.SerializeObject(finalObject, Formatting.Indented);
        }
    }
}
