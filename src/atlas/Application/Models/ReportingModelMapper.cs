using atlas.Models;
using Atlas.ResponseModels;
using Newtonsoft.Json;

namespace Atlas.Application.Models
{
    /// <summary>
    /// Maps saved reports to the shape clients receive.
    /// </summary>
    public static class ReportingModelMapper
    {
        /// <summary>
        /// The report with its fields, filters, sorting and grouping read back from the JSON they are
        /// stored as; null for no report.
        /// </summary>
        public static ReportBuilderConfigResponseModel MapToResponseModel(ReportBuilderConfigs config)
        {
            if (config == null)
            {
                return null;
            }

            return new ReportBuilderConfigResponseModel
            {
                Id = config.Id,
                Title = config.Title,
                ChartType = config.ChartType,
                ModuleName = config.ModuleName,
                SelectedFields = Read<List<string>>(config.SelectedFields),
                FilterFields = Read<List<ReportFilterModel>>(config.FilterFields),
                FilterLogic = config.FilterLogic,
                SortingFields = Read<List<ReportSortModel>>(config.SortingFields),
                GroupingFields = Read<List<ReportGroupingTypeModel>>(config.GroupingFields),
                DateCreated = config.DateCreated,
                DateLastUpdated = config.DateLastUpdated
            };
        }

        private static T Read<T>(string json) where T : class =>
            string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<T>(json);
    }
}
