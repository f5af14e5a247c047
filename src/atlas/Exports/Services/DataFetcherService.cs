/*
 * Turns an export request into a mapped OSCAL object model, chosen by document type. FetchData
 * lower-cases the type and sends the request to one fetch method for each kind of document. Each
 * fetch method passes the id and OSCAL version to the mapping service, which builds the object
 * that is returned. The assessment plan, assessment results and POA&M paths first run a fixed set
 * of named queries concurrently and wait for them before mapping. The query service may be absent,
 * and then that query step returns at once.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Atlas.Exports.Contracts;
using Atlas.Application.Interfaces;

namespace Atlas.Exports.Services
{
    public class DataFetcherService : IDataFetcherService
    {
        protected ISecurityPlanService _securityPlanService;

        protected readonly IGraphQlQueryService _queryService;
        protected readonly IMappingService _mappingService;

        /// <summary>
        /// The query service is the AtlasQL client's; where it isn't registered the prefetch below
        /// is skipped (its results were never used by the mappers).
        /// </summary>
        public DataFetcherService(IMappingService mappingService, ISecurityPlanService securityPlanService, IGraphQlQueryService queryService = null)
        {
            _queryService = queryService;
            _mappingService = mappingService;
            _securityPlanService = securityPlanService;
        }
        public async Task<object> FetchData(ExportService.FileMetaData fileMetaData)
        {
            // Matching ignores case because of ToLower, so "SAP" becomes "sap" and goes to
            // FetchSapData. "ssp" and "securityplans" reach the same method, and a null Type
            // throws before any case is checked.
            switch (fileMetaData.Type.ToLower())
            {
                case "ssp":
                    return await FetchSspData(fileMetaData);
                case "securityplans":
                    return await FetchSspData(fileMetaData);
                case "sap":
                    return await FetchSapData(fileMetaData);
                case "sar":
                    return await FetchSarData(fileMetaData);
                case "poam":
                    return await FetchPoamData(fileMetaData);
                case "profile":
                    return await FetchPrfData(fileMetaData);
                case "catalog":
                    return await FetchCatData(fileMetaData);
                default:
                    // Any other type, for example "component", ends here with ArgumentException
                    // and nothing is fetched.
                    throw new ArgumentException($"Invalid strategyIdentifier: {fileMetaData.Type}");
            }
        }
        /// <summary>
        /// Only the system security plan mapping also receives the file's own version alongside the
        /// OSCAL version.
        /// </summary>
        protected async Task<OSCAL_1_0_4_system_security_plan_v2.Oscal_Ssp_System_Security_Plan_ASSEMBLY> FetchSspData(ExportService.FileMetaData fileMetaData) {
            var oscalVersion = fileMetaData.OscalVersion;
            var fileVersion = fileMetaData.Version;
            return await _mappingService.MapSspData(fileMetaData.Id, oscalVersion, fileVersion);
        }
        /// <summary>
        /// Mapping starts only after every query has completed, and a failing query stops the
        /// export before mapping begins.
        /// </summary>
        protected async Task<OSCAL_1_1_1_assessment_plan.OscalApAssessmentPlanAssembly> FetchSapData(ExportService.FileMetaData fileMetaData) {
            // get basic data like components and control implementations
            var queries = new List<string> { 
                "GetComponents", 
                "GetControlImplementations",
                "GetSecurityPlanInfo",
            };

            // Parallel query processing
            var queryResultsDictionary = await QueryAndCollectResults(queries, fileMetaData.Id);
            var oscalVersion = fileMetaData.OscalVersion;
            return await _mappingService.MapSapData(fileMetaData.Id, oscalVersion);
        }
        protected async Task<OSCAL_1_1_1_assessment_results.OscalArAssessmentResultsAssembly> FetchSarData(ExportService.FileMetaData fileMetaData) {
            // get basic data like components and control implementations
            var queries = new List<string> { 
                "GetComponents", 
                "GetControlImplementations",
                "GetSecurityPlanInfo",
            };

            // Parallel query processing
            var queryResultsDictionary = await QueryAndCollectResults(queries, fileMetaData.Id);
            var oscalVersion = fileMetaData.OscalVersion;
            return await _mappingService.MapSarData(fileMetaData.Id, oscalVersion);
        }
        protected async Task<OSCAL_1_1_1_poam.OscalPoamPlanOfActionAndMilestonesAssembly> FetchPoamData(ExportService.FileMetaData fileMetaData) {
            // get basic data like components and control implementations
            var queries = new List<string> { 
                "GetComponents", 
                "GetControlImplementations",
                "GetSecurityPlanInfo",
            };

            // Parallel query processing
            var queryResultsDictionary = await QueryAndCollectResults(queries, fileMetaData.Id);
            var oscalVersion = fileMetaData.OscalVersion;
            return await _mappingService.MapPoamData(fileMetaData.Id, oscalVersion);
        }
        protected async Task<OSCAL_1_0_0_complete_schema.Oscal_Catalog_Catalog_ASSEMBLY> FetchCatData(ExportService.FileMetaData fileMetaData) {
            
            var oscalVersion = fileMetaData.OscalVersion;
            return await _mappingService.MapCatalogData(fileMetaData.Id, oscalVersion);
        }
        protected async Task<OSCAL_1_0_0_complete_schema.Oscal_Profile_Profile_ASSEMBLY> FetchPrfData(ExportService.FileMetaData fileMetaData) {
            
            var oscalVersion = fileMetaData.OscalVersion;
            return await _mappingService.MapProfileData(fileMetaData.Id, oscalVersion);
        }
        /// <summary>
        /// Runs every named query concurrently and returns a dictionary keyed by query name. With
        /// no query service it returns an empty dictionary and runs nothing. If a name appears
        /// twice, both queries run and whichever finishes last keeps the entry.
        /// </summary>
        protected async Task<Dictionary<string, JObject>> QueryAndCollectResults(IEnumerable<string> queries, int id) {
            var results = new Dictionary<string, JObject>();
            if (_queryService is null)
                return results;

            // Task.Run puts each query on the thread pool, so several tasks can write to results
            // at once. That is why each write is locked, since Dictionary is not safe for
            // concurrent writers.
            var queryTasks = queries.Select(query => Task.Run(async () =>
            {
                var result = await _queryService.ExecuteGraphQlQueryAsync(query, id, null);

                if (result != null)
                {
                    // The result goes through JSON and is parsed as an array under a "data"
                    // property, so it must serialize to a JSON array. An object or scalar makes
                    // JArray.Parse throw.
                    var queryResult = new JObject(new JProperty("data", JArray.Parse(JsonConvert.SerializeObject(result))));
                    lock (results)
                    {
                        results[query] = queryResult;
                    }
                }
                else
                {
                    lock (results)
                    {
                        // A null result still gets its key, with a null value, so a query that
                        // returned nothing differs from one never asked.
                        results[query] = null;
                    }
                    Console.WriteLine($"DataFetcherService.QueryAndCollectResults: No data returned for {query}");
                }
            }));

            // An exception from any query is rethrown here once all tasks have ended, and no
            // dictionary is returned.
            await Task.WhenAll(queryTasks);

            return results;
        }
    }
}
