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

public interface IWayfinderTemplateService
{
    Task<WayfinderTemplateResponseModel> CreateWayfinderTemplate(WayfinderTemplateCreateModel template);
    Task<WayfinderTemplateResponseModel> UpdateWayfinderTemplate(WayfinderTemplateUpdateModel templateToUpdate);
    Task<bool> Delete(int id, CancellationToken cancellationToken = default);
    Task<WayfinderTemplateResponseModel> GetWayfinderTemplateById(int wayfinderTemplateId);
    IQueryable<WayfinderTemplate> GetWayfinderTemplatesBySearch(SearchModel searchOpt);
    IQueryable<WayfinderTemplate> GetWayfinderTemplatesForUser();
}
