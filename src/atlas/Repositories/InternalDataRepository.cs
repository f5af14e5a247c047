/*
 * Builds queries over the ATLASDbContext that are restricted to the current request's tenant.
 */
using System.Collections.Concurrent;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Atlas.Application.Entities;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.ServiceContracts;
using atlas.Models;
namespace Atlas.Repositories;

public static class InternalDataRepository
{
    public static IQueryable<T> GetAllRecords<T>(ATLASDbContext dbContext, 
        RequestContext requestContext, bool includeSoftDeleted = false) where T : class, IEntity
    {
        // A missing request context or a tenant id of 0 throws KeyNotFoundException.
        if (requestContext == null || requestContext.TenantId == 0) 
            throw new KeyNotFoundException();

        var queryableResults = dbContext.Set<T>().AsQueryable();

        // IgnoreQueryFilters lifts every global filter on T, not only soft delete. The tenant
        // condition is added afterwards, so results stay tenant-scoped, and the query is returned
        // unexecuted.
        if (includeSoftDeleted)
        {
            queryableResults = queryableResults.IgnoreQueryFilters();
        }
        queryableResults = queryableResults.Where(x => x.TenantsId == requestContext.TenantId);
        
        return queryableResults;
    }
}
