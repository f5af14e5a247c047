/*
 * Serves two project lists: a searched, sorted and paged grid of projects with their managers, and
 * a title-sorted list of ids and titles limited to the projects the user may see in their tenant.
 * The grid first resolves the matching ids and a total count, then reloads those ids to sort, page
 * and shape them.
 */
using Atlas.Application.Interfaces;
using Atlas.Helpers;
using static Atlas.Helpers.Constants;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MediatR;
using Microsoft.Net.Http.Headers;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
// ReSharper disable All

namespace atlas.Services;

public partial class ProjectService : IProjectService
{


    public async Task<ListView<object>> GetAllProjectsAsync(Atlas.ResponseModels.SearchModel search,
        CancellationToken cancellationToken)
    {
        var query = _dataRepository.Read<projects>().Include(project => project.ProjectManager).AsSplitQuery();
        query = query.ProjectBaseQuery(search);
        // The count is taken from the filtered query before any paging, so TotalItems reflects all
        // matches.
        var (ids, totalItems) = await query.ExecuteParamSearch(search, _dataRepository, "projects");
        var response = _dataRepository.Read<projects>().Include(project => project.ProjectManager)
            .Where(project => ids.Contains(project.Id));
        var view = new ListView<object>()
        {
            TotalItems = totalItems
        };
        // Sorting and paging run only on the reloaded id set, so page size limits Items but not
        // TotalItems.
        response = response.SortAndPageQuery(search);

        view.Items = await response.Select(x =>
            new
            {
                x.Id, x.Title, ProjectManager = x.ProjectManager.LastName + ", " + x.ProjectManager.FirstName,
                x.ProjectManagerId, x.Phase, x.EndDate, x.Budget, x.PercentComplete
            }).ToListAsync(cancellationToken);
        return view;
    }

    public async Task<IEnumerable<object>> GetProjectFkListAsync(CancellationToken cancellationToken)
    {
        var query = _rbacService.FindByUser<projects>().AsNoTracking();
        // The tenant comes from the request's user name and then narrows the access-filtered
        // projects.
        var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
        query = query.Where(x => x.TenantsId == tenantId).Where(c=>c.TenantsId == tenantId);
        // Rows are ordered by Title before only Id and Title are kept.
        return await query.Select(c => new { c, foo = new { c.Id, c.Title }, }).OrderBy(c => c.c.Title)
            .Select(c => c.foo).ToListAsync(cancellationToken);
    }
}
