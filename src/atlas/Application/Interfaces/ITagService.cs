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

public interface ITagService
{
    Task<List<Tags>?> GetAllByParent(string parentId, string parentModule, CancellationToken cancellationToken);
    Task<List<Tags>?> GetList(CancellationToken cancellationToken);
    Task<List<Tags>> BulkCreate(List<TagCreateModel> records, CancellationToken cancellationToken);
    Task<Tags?> Create(TagCreateModel record, CancellationToken cancellationToken);
    Task<List<Tags>?> BulkUpdate(List<TagUpdateModel> records, CancellationToken cancellationToken);
    Task<Tags?> Update(TagUpdateModel record, CancellationToken cancellationToken);
    Task<int> Delete(int id, CancellationToken cancellationToken);
    Task<Tags?> Get(int id, CancellationToken cancellationToken);
    Task<List<TagsMapping>?> FindObjectsByTagName(string name, CancellationToken cancellationToken);
    Task<Tags?> FindByName(string name, CancellationToken cancellationToken);
    string Validate(TagBaseModel tagModel);
}
