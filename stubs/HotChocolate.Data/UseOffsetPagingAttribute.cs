// Stand-in for [UseOffsetPaging] of HotChocolate.Types.OffsetPagination: that package is served only as
// 14.0.0-rc.1, an older line than the HotChocolate 15 the web API runs on. It does what the GraphQL types
// (atlas/Graphql) and the program's own AtlasQL client ask of it: `skip`/`take` arguments on a field that
// returns IQueryable<T>, answered with a {Field}CollectionSegment { items, pageInfo { hasNextPage
// hasPreviousPage }, totalCount }. As in HotChocolate, a missing `take` gives 10 rows and more than 50 is
// refused.
using System.Collections.Concurrent;
using System.Reflection;
using HotChocolate.Resolvers;
using HotChocolate.Types.Descriptors;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;

namespace HotChocolate.Types;

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
public sealed class UseOffsetPagingAttribute : ObjectFieldDescriptorAttribute
{
    public const int DefaultPageSize = 10;
    public const int MaxPageSize = 50;

    public bool IncludeTotalCount { get; set; }

    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo member)
    {
        var itemType = QueryableFieldType.ItemType(member);
        descriptor.Argument("skip", a => a.Type<IntType>());
        descriptor.Argument("take", a => a.Type<IntType>());
        // Named after the field, as HotChocolate 13 (the first commit's) names a segment: field
        // `securityPlans` answers a SecurityPlansCollectionSegment, the __typename the AtlasQL client checks.
        var fieldName = context.Naming.GetMemberName(member, MemberKind.ObjectField);
        var segmentName = char.ToUpperInvariant(fieldName[0]) + fieldName.Substring(1) + "CollectionSegment";
        descriptor.Type((IOutputType)Activator.CreateInstance(typeof(CollectionSegmentType<>).MakeGenericType(itemType), segmentName)!);
        var page = Pager.For(itemType);
        descriptor.Use(next => async ctx =>
        {
            await next(ctx).ConfigureAwait(false);
            ctx.Result = await page(ctx).ConfigureAwait(false);
        });
    }

    private static class Pager
    {
        private static readonly ConcurrentDictionary<Type, Func<IMiddlewareContext, Task<object>>> _pagers = new();

        public static Func<IMiddlewareContext, Task<object>> For(Type itemType) =>
            _pagers.GetOrAdd(itemType, t => (Func<IMiddlewareContext, Task<object>>)typeof(Pager)
                .GetMethod(nameof(Page), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(t)
                .CreateDelegate(typeof(Func<IMiddlewareContext, Task<object>>)));

        private static async Task<object> Page<T>(IMiddlewareContext ctx)
        {
            if (ctx.Result is not IEnumerable<T> source)
                return ctx.Result;
            var query = source as IQueryable<T> ?? source.AsQueryable();
            var skip = ctx.ArgumentValue<int?>("skip") ?? 0;
            var take = ctx.ArgumentValue<int?>("take") ?? DefaultPageSize;
            if (skip < 0 || take < 0)
                throw new GraphQLException("skip and take must not be negative.");
            if (take > MaxPageSize)
                throw new GraphQLException($"The maximum allowed items per page were exceeded ({MaxPageSize}).");

            // One row past the page tells whether a next page exists.
            var rows = await ToListAsync(query.Skip(skip).Take(take + 1), ctx.RequestAborted).ConfigureAwait(false);
            var hasNext = rows.Count > take;
            if (hasNext)
                rows.RemoveAt(take);

            // The total runs a second (count) query, only when the client selects it.
            var total = 0;
            if (QueryableFieldType.Selects(ctx, "totalCount"))
                total = query.Provider is IAsyncQueryProvider
                    ? await query.CountAsync(ctx.RequestAborted).ConfigureAwait(false)
                    : query.Count();

            return new CollectionSegment<T>(rows, new CollectionSegmentInfo(hasNext, skip > 0), total);
        }

        private static async Task<List<T>> ToListAsync<T>(IQueryable<T> query, CancellationToken cancellationToken) =>
            query.Provider is IAsyncQueryProvider
                ? await query.ToListAsync(cancellationToken).ConfigureAwait(false)
                : query.ToList();
    }
}

/// <summary>One page of a field's rows.</summary>
public sealed class CollectionSegment<T>
{
    public CollectionSegment(IReadOnlyList<T> items, CollectionSegmentInfo pageInfo, int totalCount)
    {
        Items = items;
        PageInfo = pageInfo;
        TotalCount = totalCount;
    }

    public IReadOnlyList<T> Items { get; }
    public CollectionSegmentInfo PageInfo { get; }
    public int TotalCount { get; }
}

public sealed class CollectionSegmentInfo
{
    public CollectionSegmentInfo(bool hasNextPage, bool hasPreviousPage)
    {
        HasNextPage = hasNextPage;
        HasPreviousPage = hasPreviousPage;
    }

    public bool HasNextPage { get; }
    public bool HasPreviousPage { get; }
}

public sealed class CollectionSegmentType<T> : ObjectType<CollectionSegment<T>>
{
    private readonly string _name;

    public CollectionSegmentType(string name)
    {
        _name = name;
    }

    protected override void Configure(IObjectTypeDescriptor<CollectionSegment<T>> descriptor)
    {
        descriptor.Name(_name);
        descriptor.BindFieldsExplicitly();
        descriptor.Field(x => x.Items);
        descriptor.Field(x => x.PageInfo).Type<NonNullType<CollectionSegmentInfoType>>();
        descriptor.Field(x => x.TotalCount).Type<NonNullType<IntType>>();
    }
}

public sealed class CollectionSegmentInfoType : ObjectType<CollectionSegmentInfo>
{
    protected override void Configure(IObjectTypeDescriptor<CollectionSegmentInfo> descriptor)
    {
        descriptor.Name("CollectionSegmentInfo");
        descriptor.BindFieldsExplicitly();
        descriptor.Field(x => x.HasNextPage).Type<NonNullType<BooleanType>>();
        descriptor.Field(x => x.HasPreviousPage).Type<NonNullType<BooleanType>>();
    }
}

/// <summary>What the four data attributes share: the row type of a field and what the client selected.</summary>
internal static class QueryableFieldType
{
    public static Type ItemType(MemberInfo member)
    {
        var type = member switch
        {
            MethodInfo m => m.ReturnType,
            PropertyInfo p => p.PropertyType,
            _ => throw new InvalidOperationException($"{member} returns no rows.")
        };
        if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Task<>) || type.GetGenericTypeDefinition() == typeof(ValueTask<>)))
            type = type.GetGenericArguments()[0];
        var enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
            ? type
            : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
        return enumerable?.GetGenericArguments()[0]
            ?? throw new InvalidOperationException($"{member.DeclaringType?.Name}.{member.Name} must return IQueryable<T>.");
    }

    public static bool Selects(IResolverContext ctx, string fieldName)
    {
        if (ctx.Selection.Type.NamedType() is not IObjectType objectType)
            return false;
        return ctx.GetSelections(objectType, ctx.Selection, true).Any(s => s.Field.Name == fieldName);
    }

    /// <summary>The selection whose type is the row type: `items` under a paged field, else the field itself.</summary>
    public static Execution.Processing.ISelection RowSelection(IResolverContext ctx)
    {
        if (ctx.Selection.Type.NamedType() is IObjectType objectType && objectType.RuntimeType.IsGenericType
            && objectType.RuntimeType.GetGenericTypeDefinition() == typeof(CollectionSegment<>))
            return ctx.GetSelections(objectType, ctx.Selection, true).FirstOrDefault(s => s.Field.Name == "items");
        return ctx.Selection;
    }
}
