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

public interface IWayfinderService
{
    Task<WayfinderHeaderResponseModel> CreateWayfinderFromImportedFile(int parentId, string parentModule, IFormFile file);
    Task<WayfinderHeaderResponseModel> CreateWayfinderFromTemplate(int parentId, string parentModule, WayfinderTemplateResponseModel file);
    Task<WayfinderHeaderResponseModel> CreateWayfinder(WayfinderHeaderCreateModel createWayfinder);
    Task<IList<WayfinderHeader>> GetWayfindersByParent(int parentId, string parentModule, CancellationToken cancellationToken);
    Task<WayfinderHeaderResponseModel> GetWayfinderInstanceById(int wayfinderId);
    Task<WayfinderInstanceResponseModel> UpdateInstanceActivity(int templateId, ActivityData activityData);
    Task<WayfinderHeader> GetWayfinderById(int id);
    Task<JArray> GetWayfinderHeaderOptionsAsync();
    List<string> GetPossibleWayfinderPathsForFile(string filePath);
    Task<WayfinderHeaderResponseModel> CreateWayfinderFromPathAsync(string path, int parentId, string parentModule);
    Task<WayfinderHeaderInstance> GetInstanceById(int id);
    Task<bool> DeleteWayfinder(ClaimsPrincipal user, int id, CancellationToken cancellationToken);
}
