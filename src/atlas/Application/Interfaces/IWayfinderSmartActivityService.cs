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

public interface IWayfinderSmartActivityService
{
    Task<WayfinderHeaderResponseModel> ProcessWayfinderSmartActivities(int parentId, string parentModule, CancellationToken cancellationToken);
    Task<WayfinderHeaderResponseModel> ProcessWayfinderSmartActivitiesWithInstance(WayfinderHeader wayfinder, WayfinderHeaderInstance wayfinderInstance);
    Task<IQueryable> BuildSmartActivityQuery(WayfinderSmartActivityConfig config);
    Task<bool> ApplySelectionToEntityList(IQueryable sourceQuery, List<FormField> selectedFields, string moduleName, List<FieldTypes> formBuilderFields);
}
