using atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using static atlas.Helpers.QueryHelper;
using Atlas.Models;

namespace Atlas.Application.Interfaces;

public interface IRisksService
{
    IQueryable<risks> GetAllByRecordQuery(int recordId, string moduleName);
    Task<ListView<dynamic>> Filter(ResponseModels.SearchModel search, CancellationToken cancellationToken = default);
}
