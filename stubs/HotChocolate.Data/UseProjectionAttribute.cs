// Stand-in for [UseProjection] of HotChocolate.Data, which isn't served at any version. The rows the client
// selected (the field's own selection, or `items` under a paged field) become one Select over the field's
// IQueryable<T>: the selected columns, each selected object (null where the row has none) and each selected
// list of objects, to any depth, so the store reads what the query asks for and nothing is left unloaded.
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Reflection;
using HotChocolate.Execution.Processing;
using HotChocolate.Resolvers;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Types;

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
public sealed class UseProjectionAttribute : ObjectFieldDescriptorAttribute
{
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo member)
    {
        var project = Projector.For(QueryableFieldType.ItemType(member));
        descriptor.Use(next => async ctx =>
        {
            await next(ctx).ConfigureAwait(false);
            ctx.Result = project(ctx);
        });
    }

    private static class Projector
    {
        private static readonly ConcurrentDictionary<Type, Func<IMiddlewareContext, object>> _projectors = new();
        private static readonly MethodInfo _select = typeof(Enumerable).GetMethods()
            .First(m => m.Name == nameof(Enumerable.Select) && m.GetParameters()[1].ParameterType.GetGenericArguments().Length == 2);
        private static readonly MethodInfo _toList = typeof(Enumerable).GetMethod(nameof(Enumerable.ToList))!;

        public static Func<IMiddlewareContext, object> For(Type itemType) =>
            _projectors.GetOrAdd(itemType, t => (Func<IMiddlewareContext, object>)typeof(Projector)
                .GetMethod(nameof(Project), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(t)
                .CreateDelegate(typeof(Func<IMiddlewareContext, object>)));

        private static object Project<T>(IMiddlewareContext ctx)
        {
            if (ctx.Result is not IQueryable<T> query)
                return ctx.Result;
            var rows = QueryableFieldType.RowSelection(ctx);
            var row = Expression.Parameter(typeof(T), "x");
            var body = rows == null ? row : Object(ctx, rows, row);
            return body == row ? query : query.Select(Expression.Lambda<Func<T, T>>(body, row));
        }

        private static Expression Object(IResolverContext ctx, ISelection selection, Expression source)
        {
            var type = source.Type;
            if (selection.Type.NamedType() is not IObjectType objectType || type.GetConstructor(Type.EmptyTypes) == null)
                return source;
            var bindings = new List<MemberBinding>();
            var bound = new HashSet<PropertyInfo>();
            foreach (var child in ctx.GetSelections(objectType, selection, true))
            {
                if (child.Field.Member is not PropertyInfo selected)
                    continue;
                var property = Stored(type, selected);
                if (!property.CanWrite
                    || !property.DeclaringType!.IsAssignableFrom(type)
                    || property.GetCustomAttribute<NotMappedAttribute>() != null || !bound.Add(property))
                    continue;
                var member = Expression.Property(source, property);
                var value = child.SelectionSet == null ? member : Nested(ctx, child, member);
                if (value != null)
                    bindings.Add(Expression.Bind(property, value));
            }
            return Expression.MemberInit(Expression.New(type), bindings);
        }

        /// <summary>
        /// An alias of the key (`ID { get => Id; set => Id = value; }`, the field `id` of several models)
        /// holds no column of its own: its auto-property twin is read and set instead, else every row's
        /// id read 0.
        /// </summary>
        private static PropertyInfo Stored(Type type, PropertyInfo property) =>
            IsAuto(property)
                ? property
                : type.GetProperties().FirstOrDefault(p => p != property && IsAuto(p)
                      && string.Equals(p.Name, property.Name, StringComparison.OrdinalIgnoreCase)) ?? property;

        private static bool IsAuto(PropertyInfo property) =>
            property.DeclaringType!.GetField($"<{property.Name}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic) != null;

        private static Expression Nested(IResolverContext ctx, ISelection selection, MemberExpression member)
        {
            var type = member.Type;
            if (DataFields.IsObject(type))
                return Expression.Condition(
                    Expression.Equal(member, Expression.Constant(null, type)),
                    Expression.Constant(null, type),
                    Object(ctx, selection, member));
            var element = type.IsGenericType ? type.GetGenericArguments()[0] : null;
            if (element == null || !DataFields.IsObject(element) || !type.IsAssignableFrom(typeof(List<>).MakeGenericType(element)))
                return member;
            var item = Expression.Parameter(element, "i");
            var select = Expression.Call(_select.MakeGenericMethod(element, element), member,
                Expression.Lambda(Object(ctx, selection, item), item));
            return Expression.Call(_toList.MakeGenericMethod(element), select);
        }
    }
}
