using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using files = atlas.Models.files;

namespace Atlas.Application.Interfaces;

public interface IWayfinderSmartActivityService
{
    Task<WayfinderHeaderResponseModel> ProcessWayfinderSmartActivities(int parentId, string parentModule, CancellationToken cancellationToken);
    Task<WayfinderHeaderResponseModel> ProcessWayfinderSmartActivitiesWithInstance(WayfinderHeader wayfinder, WayfinderHeaderInstance wayfinderInstance);
    Task<IQueryable> BuildSmartActivityQuery(WayfinderSmartActivityConfig config);
    Task<bool> ApplySelectionToEntityList(IQueryable sourceQuery, List<FormField> selectedFields, string moduleName, List<FieldTypes> formBuilderFields);
}
