using atlas.Models;
using Atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using System.Security.Claims;
using OneOf;

namespace Atlas.Application.Interfaces;

public interface IRisksService
{
    IQueryable<risks> GetAllByRecordQuery(int recordId, string moduleName);
    Task<ListView<dynamic>> Filter(ResponseModels.SearchModel search, CancellationToken cancellationToken = default);
}
