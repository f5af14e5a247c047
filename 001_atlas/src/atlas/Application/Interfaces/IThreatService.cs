using atlas.Models;
using System.Linq.Expressions;
using Atlas.Helpers;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Atlas.RepositoryContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Interfaces;

public interface IThreatService
{
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = new CancellationToken());
}
