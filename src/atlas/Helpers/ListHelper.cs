using Atlas.Models;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

/// <summary>
/// Lists of a module's records read straight from the context (no role or tenant scoping: callers
/// add the tenant filter they need).
/// </summary>
public static class ListHelper
{
    /// <summary>
    /// The records under one parent record (ParentId and ParentModule), narrowed by the keyword
    /// search when one is given.
    /// </summary>
    public static IQueryable<T> GetList<T>(ATLASDbContext context, int parentId, string module, string search)
        where T : EntityBase, Atlas.Entities.EntityContracts.IAccessPermissions
    {
        return context.Set<T>().AsNoTracking()
            .BaseQueryWithParent(new SearchModel { ParentID = parentId, Module = module, SimpleSearch = search }, false);
    }

    /// <summary>
    /// The records linked under any record of the module with the given id (their ParentModule is
    /// that module's value, e.g. 12 → "projects").
    /// </summary>
    public static IQueryable<T> GetLinkList<T>(ATLASDbContext context, int moduleId)
        where T : EntityBase, Atlas.Entities.EntityContracts.IAccessPermissions
    {
        var moduleType = ModuleDefinition.GetModuleTypeForId(moduleId);
        var module = moduleType == null ? string.Empty : ModuleDefinition.GetModuleValueByType(moduleType);
        return context.Set<T>().AsNoTracking().Where(x => x.ParentModule == module);
    }
}
