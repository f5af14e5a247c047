/*
 * Base for export strategies: it holds the fetcher and request metadata given at construction.
 * FetchData hands that metadata to the fetcher and returns dynamic, so subclasses serialize
 * whatever runtime model comes back.
 */
using Atlas.Exports.Contracts;

namespace Atlas.Exports.Services
{
    public abstract class ExportStrategyBase
    {
        private readonly IDataFetcherService _dataFetcherService;
        private readonly ExportService.FileMetaData _fileMetaData;
        protected ExportStrategyBase(IDataFetcherService dataFetcherService, ExportService.FileMetaData fileMetaData)
        {
            _dataFetcherService = dataFetcherService; 
            _fileMetaData = fileMetaData;
        }

        public abstract Task<string> ExportData();

        protected async Task<dynamic> FetchData()
        {
            return await _dataFetcherService.FetchData(_fileMetaData);
        }
    }
}
