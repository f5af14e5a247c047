/*
 * Queries a DbContext entity set chosen by a runtime Type, typed as IEntity.
 */
using Atlas.Models.Contracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Repositories;

public static class ConfigurationExtensions
{
    /// <summary>
    /// Finds a generic Set method by reflection and returns null if there is none; the cast fails
    /// unless t implements IEntity.
    /// </summary>
    public static IQueryable<IEntity>? Set(this DbContext context, Type t) =>
        (IQueryable<IEntity>?)context.GetType().GetMethods().FirstOrDefault(x => x.Name == "Set" && x.ContainsGenericParameters)?
            .MakeGenericMethod(t).Invoke(context, null);

}
