using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Interfaces
{

    /// <summary>
    /// Change management service
    /// </summary>
    public interface IChangeService
    {
        /// <summary>
        /// Paginated filtered results
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);

        /// <summary>
        /// Changes the user may see whose custom field holds the value
        /// </summary>
        Task<IEnumerable<atlas.ViewModels.ChangesViewModel>> GetByCustomField(string strFieldName, string strValue, string? strUserName, CancellationToken cancellationToken = default);
    }
}
