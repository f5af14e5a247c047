using System.Linq.Dynamic.Core;
using Atlas.Models;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class QueryHelper
{
    /// <summary>
    /// A list straight from the context (AssessmentService.Filter): the rows of the example's entity with
    /// the caller's includes, narrowed by the search box, the workbench and the saved query's regular
    /// parameters, the count of every match, then one sorted page.
    /// </summary>
    public static async Task<atlas.Models.ListView<object>> GetQueryFilterAsync<T>(this atlas.Models.ATLASDbContext context, T example, SearchModel s,
        Func<IQueryable<T>, IQueryable<T>> include, CancellationToken cancellationToken = default) where T : EntityBase
    {
        IQueryable<T> query = context.Set<T>();
        if (include != null) query = include(query);
        query = query.BaseQuery(s).FilterQuery(s);
        var view = new atlas.Models.ListView<object> { TotalItems = await query.CountAsync(cancellationToken) };
        view.Items = await query.SortAndPageQuery(s).ToListAsync<object>(cancellationToken);
        return view;
    }

    /// <summary>
    /// A Search's sort clauses (atlas.Models.Search.Sort), each a property path with an optional
    /// direction ("Title", "PlannedFinish desc"), applied in order; a bad clause throws ArgumentException.
    /// </summary>
    public static void Apply<T>(this List<string> sort, ref IQueryable<T> query)
    {
        var ordering = string.Join(", ", sort);
        query = query.OrderBy(ExactMembers, EnsureSortableMembers<T>(ordering));
    }

    /// <summary>
    /// A Search's filter conditions (atlas.Models.Search.Filter), each field compared with its value by
    /// its operator as a saved query's parameter is; all must hold.
    /// </summary>
    public static void Apply<T>(this List<atlas.Models.QueryParameter> filter, ref IQueryable<T> query)
    {
        foreach (var condition in filter)
            query = ProcessParameter(query, condition.Type, condition.Operator, condition.Field, condition.Value);
    }
}
