/*
 * Declares reads of properties by parent id and module, by security plan id, or by a single id.
 */
using atlas.Models;

namespace Atlas.Application.Interfaces;

public interface IPropertyService
{
    IQueryable<Properties?> GetByParent(int parentId, string parentModule);
    IQueryable<Properties?> GetBySecurityPlan(int spId);
    Task<Properties?> Find(int id);
}
