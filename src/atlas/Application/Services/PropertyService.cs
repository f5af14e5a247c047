using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public sealed class PropertyService : IPropertyService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IIssueService _issuesService;

    /// <summary>
    /// PropertyService Constructor to initialize the repository.
    /// </summary>
    /// <param name="dataRepository"></param>
    /// <param name="issueService"></param>
    public PropertyService(IAtlasDataRepository dataRepository, IIssueService issueService)
    {
        _dataRepository = dataRepository;
        _issuesService = issueService;
    }

    /// <summary>
    /// This method returns a record where the ID = Search ID Paramater
    /// </summary>
    /// <param name="id"></param>
    /// <returns>Properties</returns>
    public async Task<Properties> Find(int id)
    {
        // Returns null when no property has this id.
        var property = await _dataRepository
            .Read<Properties>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync();
        return property;
    }

    /// <summary>
    /// This method returns all properties for a given security plan ID provided
    /// </summary>
    /// <param name="spId"></param>
    /// <returns>Properties</returns>
    public IQueryable<Properties> GetBySecurityPlan(int spId)
    {
        // Issues are filtered by this security plan, so the join below only reaches properties
        // hanging off those issues.
        var issueQuery = _issuesService.GetAllIssuesQuery(spId, "securityplans");
        var propertyQuery = _dataRepository.Read<Properties>();

        // The join matches issue id to property ParentId, and the ParentModule filter keeps only
        // properties whose parent is an issue, so a property from another module with the same
        // numeric id is not included.
        var securityPlanProperties = issueQuery.Join(
            propertyQuery,
            issue => issue.Id,
            property => property.ParentId,
            (issue, property) => new { issue, property })
            .Where(x => x.property.ParentModule == "issues")
            .Select(x => x.property);

        // The query is returned unexecuted, so callers can add filters, paging or projection
        // before it runs in the database.
        return securityPlanProperties;
    }

    /// <summary>
    /// This method returns records where the ParentId = Search ID Paramater
    /// </summary>
    /// <param name="parentId"></param>
    /// <param name="parentModule"></param>
    /// <returns>IQueryable<Properties></returns>
    public IQueryable<Properties> GetByParent(int parentId, string parentModule)
    {
        // Both the id and the module must match, since ParentId values can repeat across modules.
        var property = _dataRepository
            .Read<Properties>()
            .Where(x => x.ParentId == parentId && x.ParentModule == parentModule);
        return property;
    }
}
