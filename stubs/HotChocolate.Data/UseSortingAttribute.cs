// Stand-in for [UseSorting] of HotChocolate.Data, which isn't served at any version. It gives a field that
// returns IQueryable<T> the `order: [{T}SortInput!]` argument the program's AtlasQL client sends
// (`order: [ { id: ASC } ]`): each stored scalar property takes ASC or DESC (SortEnumType), each object
// property its own nested sort input; the entries order the query in the sequence given.
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using HotChocolate.Resolvers;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Types;

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
public sealed class UseSortingAttribute : ObjectFieldDescriptorAttribute
{
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo member)
    {
        var itemType = QueryableFieldType.ItemType(member);
        descriptor.Argument("order", a => a.Type(typeof(ListType<>).MakeGenericType(
            typeof(NonNullType<>).MakeGenericType(typeof(SortInputType<>).MakeGenericType(itemType)))));
        var sort = typeof(Sorter<>).MakeGenericType(itemType).GetMethod(nameof(Sorter<object>.Apply))!;
        var apply = (Func<IMiddlewareContext, object>)sort.CreateDelegate(typeof(Func<IMiddlewareContext, object>));
        descriptor.Use(next => async ctx =>
        {
            await next(ctx).ConfigureAwait(false);
            ctx.Result = apply(ctx);
        });
    }

    private static class Sorter<T>
    {
        public static object Apply(IMiddlewareContext ctx)
        {
            // A result that is not an IQueryable<T> comes back unsorted in this stub, whereas
            // HotChocolate.Data also sorts IEnumerable<T> results in memory.
            if (ctx.Result is not IQueryable<T> query)
                return ctx.Result;
            var order = DataFields.Argument(ctx, "order") switch
            {
                IDictionary<string, object> one => new[] { one },
                IEnumerable many => many.Cast<IDictionary<string, object>>(),
                _ => Enumerable.Empty<IDictionary<string, object>>()
            };
            var row = Expression.Parameter(typeof(T), "x");
            var first = true;
            foreach (var entry in order)
                foreach (var (key, direction) in Keys(row, entry))
                {
                    var method = (first ? "OrderBy" : "ThenBy") + (direction == SortDirection.Desc ? "Descending" : "");
                    query = (IQueryable<T>)typeof(Queryable).GetMethods()
                        .First(m => m.Name == method && m.GetParameters().Length == 2)
                        .MakeGenericMethod(typeof(T), key.Type)
                        .Invoke(null, new object[] { query, Expression.Lambda(key, row) })!;
                    first = false;
                }
            return query;
        }

        private static IEnumerable<(Expression Key, SortDirection Direction)> Keys(Expression target, IDictionary<string, object> entry)
        {
            foreach (var (name, value) in entry)
            {
                if (value == null)
                    continue;
                var member = Expression.Property(target, DataFields.Property(target.Type, name));
                if (value is IDictionary<string, object> nested)
                    foreach (var key in Keys(member, nested))
                        yield return key;
                else
                    yield return (member, value is SortDirection d ? d : Enum.Parse<SortDirection>(value.ToString()!, true));
            }
        }
    }
}

public enum SortDirection
{
    Asc,
    Desc
}

public sealed class SortEnumType : EnumType<SortDirection>
{
    protected override void Configure(IEnumTypeDescriptor<SortDirection> descriptor)
    {
        descriptor.Name("SortEnumType");
        descriptor.Value(SortDirection.Asc).Name("ASC");
        descriptor.Value(SortDirection.Desc).Name("DESC");
    }
}

public sealed class SortInputType<T> : InputObjectType
{
    protected override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        var naming = descriptor.Extend().Context.Naming;
        descriptor.Name(naming.GetTypeName(typeof(T)) + "SortInput");
        foreach (var (name, property) in DataFields.Of(typeof(T), naming))
        {
            if (FilterExpressions.OperationInputType(property.PropertyType) != null)
                descriptor.Field(name).Type<SortEnumType>();
            else if (DataFields.IsObject(property.PropertyType)
                && DataFields.Of(property.PropertyType, naming).Any(f => FilterExpressions.OperationInputType(f.Property.PropertyType) != null))
                descriptor.Field(name).Type(typeof(SortInputType<>).MakeGenericType(property.PropertyType));
        }
    }
}
