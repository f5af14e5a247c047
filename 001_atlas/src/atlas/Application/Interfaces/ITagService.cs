using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using AutoMapper;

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
