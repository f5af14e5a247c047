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

public interface ITagMappingService
{
    Task<TagsMapping> Get(int id, CancellationToken cancellationToken);
    IQueryable<TagsMapping> GetAllByParentQuery(string parentId, string parentModule, CancellationToken cancellationToken);
    Task<List<TagsMapping>> GetAllByParent(string parentId, string parentModule, CancellationToken cancellationToken);
    Task<TagsMapping> Create(TagMappingCreateModel tagMapping, CancellationToken cancellationToken);
    Task<bool> Delete(int id, CancellationToken cancellationToken);
    Task<TagsMapping> Update(TagMappingUpdateModel tagMapping, CancellationToken cancellationToken);
    Task<List<TagsMapping>> BulkCreate(List<TagMappingCreateModel> tagMappings, CancellationToken cancellationToken);
    Task<int> BulkDelete(List<int> ids, CancellationToken cancellationToken);
    Task<List<TagsMapping>> BulkUpdate(List<TagMappingUpdateModel> tagMappings, CancellationToken cancellationToken);
    Task<List<TagsMapping>> FindByTagId(int tagId, CancellationToken cancellationToken);
}
