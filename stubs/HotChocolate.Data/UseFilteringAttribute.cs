// Stand-in for [UseFiltering] of HotChocolate.Data, which isn't served at any version. It gives a field that
// returns IQueryable<T> the `where: {T}FilterInput` argument the program's AtlasQL client sends
// (`where: { and: [ { parentId: { eq: $id } }, { asset: { id: { eq: $id } } }, { referenceType: { in: [...] } } ] }`):
// and/or, a {Scalar}OperationFilterInput (eq, neq, in, nin; gt/gte/lt/lte and their negations on numbers and
// dates; contains/startsWith/endsWith and their negations on strings) for each stored scalar property, and the
// same input nested for each object property. The filter becomes one Where over the query; values travel as
// parameters, never as SQL text.
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using HotChocolate.Language;
using HotChocolate.Resolvers;
using HotChocolate.Types.Descriptors;

namespace HotChocolate.Types;

/// <summary>
/// Unlike HotChocolate's attribute, this one takes no filter type to use instead of the generated
/// one, and it needs no AddFiltering() on the schema: the `where` argument and its middleware are
/// added here.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
public sealed class UseFilteringAttribute : ObjectFieldDescriptorAttribute
{
    protected override void OnConfigure(IDescriptorContext context, IObjectFieldDescriptor descriptor, MemberInfo member)
    {
        var itemType = QueryableFieldType.ItemType(member);
        descriptor.Argument("where", a => a.Type(typeof(FilterInputType<>).MakeGenericType(itemType)));
        var filter = typeof(Filter<>).MakeGenericType(itemType).GetMethod(nameof(Filter<object>.Apply))!;
        var apply = (Func<IMiddlewareContext, object>)filter.CreateDelegate(typeof(Func<IMiddlewareContext, object>));
        descriptor.Use(next => async ctx =>
        {
            await next(ctx).ConfigureAwait(false);
            ctx.Result = apply(ctx);
        });
    }

    private static class Filter<T>
    {
        public static object Apply(IMiddlewareContext ctx)
        {
            // Only an IQueryable<T> result is filtered, and a result with no `where` argument is
            // returned as is; a list or other plain IEnumerable<T> passes through unfiltered,
            // whereas HotChocolate also filters in-memory enumerables.
            if (ctx.Result is not IQueryable<T> query || DataFields.Argument(ctx, "where") is not IDictionary<string, object> where)
                return ctx.Result;
            var row = Expression.Parameter(typeof(T), "x");
            return query.Where(Expression.Lambda<Func<T, bool>>(FilterExpressions.Object(row, where), row));
        }
    }
}

public sealed class FilterInputType<T> : InputObjectType
{
    protected override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        var naming = descriptor.Extend().Context.Naming;
        descriptor.Name(naming.GetTypeName(typeof(T)) + "FilterInput");
        descriptor.Field("and").Type<ListType<NonNullType<FilterInputType<T>>>>();
        descriptor.Field("or").Type<ListType<NonNullType<FilterInputType<T>>>>();
        // Enum and collection properties get no field here, since neither maps to an operation
        // input nor counts as an object; HotChocolate gives enums an {Enum}OperationFilterInput
        // and lists a ListFilterInput with all, none, some and any.
        foreach (var (name, property) in DataFields.Of(typeof(T), naming))
        {
            var operations = FilterExpressions.OperationInputType(property.PropertyType);
            if (operations != null)
                descriptor.Field(name).Type(operations);
            else if (DataFields.IsObject(property.PropertyType))
                descriptor.Field(name).Type(typeof(FilterInputType<>).MakeGenericType(property.PropertyType));
        }
    }
}

/// <summary>eq/neq/in/nin (and the comparisons that fit) on one scalar: {Scalar}OperationFilterInput.</summary>
public sealed class OperationFilterInputType<TScalar> : InputObjectType where TScalar : ScalarType
{
    protected override void Configure(IInputObjectTypeDescriptor descriptor)
    {
        var scalar = typeof(TScalar).Name[..^"Type".Length];
        descriptor.Name((scalar == "Uuid" ? "Uuid" : scalar) + "OperationFilterInput");
        foreach (var op in new[] { "eq", "neq" })
            descriptor.Field(op).Type<TScalar>();
        // Boolean fields also get in and nin here, which HotChocolate's
        // BooleanOperationFilterInput does not offer.
        foreach (var op in new[] { "in", "nin" })
            descriptor.Field(op).Type<ListType<TScalar>>();
        var ops = typeof(TScalar) == typeof(StringType) ? FilterExpressions.StringOperations
            : typeof(TScalar) == typeof(BooleanType) || typeof(TScalar) == typeof(UuidType) ? Array.Empty<string>()
            : FilterExpressions.ComparableOperations;
        foreach (var op in ops)
            descriptor.Field(op).Type<TScalar>();
    }
}

/// <summary>The stored properties of a row type under their GraphQL names (shared by filtering and sorting).</summary>
internal static class DataFields
{
    private static readonly ConcurrentDictionary<Type, IReadOnlyList<(string Name, PropertyInfo Property)>> _fields = new();

    public static IReadOnlyList<(string Name, PropertyInfo Property)> Of(Type type, INamingConventions naming) =>
        _fields.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0
                && p.GetCustomAttribute<NotMappedAttribute>() == null
                && p.GetCustomAttribute<GraphQLIgnoreAttribute>() == null)
            .Select(p => (naming.GetMemberName(p, MemberKind.InputObjectField), p))
            .ToList());

    public static PropertyInfo Property(Type type, string name) =>
        _fields.TryGetValue(type, out var fields)
            ? fields.FirstOrDefault(f => f.Name == name).Property ?? throw new GraphQLException($"{type.Name} has no field {name}.")
            : throw new GraphQLException($"{type.Name} has no fields.");

    /// <summary>
    /// An argument as the client wrote it (variables filled in): objects as dictionaries holding only the
    /// fields given, lists as lists, scalars as decimal/string/bool, enum values as their names.
    /// </summary>
    public static object Argument(IResolverContext ctx, string name) => Value(ctx.ArgumentLiteral<IValueNode>(name));

    private static object Value(IValueNode node) => node switch
    {
        ObjectValueNode o => o.Fields.ToDictionary(f => f.Name.Value, f => Value(f.Value)),
        ListValueNode l => l.Items.Select(Value).ToList(),
        IntValueNode i => i.ToDecimal(),
        FloatValueNode f => f.ToDecimal(),
        StringValueNode s => s.Value,
        BooleanValueNode b => b.Value,
        EnumValueNode e => e.Value,
        _ => null
    };

    public static bool IsObject(Type type) =>
        type.IsClass && type != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(type);
}

internal static class FilterExpressions
{
    public static readonly string[] ComparableOperations = { "gt", "ngt", "gte", "ngte", "lt", "nlt", "lte", "nlte" };
    public static readonly string[] StringOperations = { "contains", "ncontains", "startsWith", "nstartsWith", "endsWith", "nendsWith" };

    public static Type OperationInputType(Type clrType)
    {
        var t = Nullable.GetUnderlyingType(clrType) ?? clrType;
        // short and byte share IntOperationFilterInput here, where HotChocolate has separate
        // ShortOperationFilterInput and ByteOperationFilterInput types.
        var scalar = t == typeof(string) ? typeof(StringType)
            : t == typeof(int) || t == typeof(short) || t == typeof(byte) ? typeof(IntType)
            : t == typeof(long) ? typeof(LongType)
            : t == typeof(bool) ? typeof(BooleanType)
            : t == typeof(decimal) ? typeof(DecimalType)
            : t == typeof(double) || t == typeof(float) ? typeof(FloatType)
            : t == typeof(DateTime) || t == typeof(DateTimeOffset) ? typeof(DateTimeType)
            : t == typeof(Guid) ? typeof(UuidType)
            : null;
        return scalar == null ? null : typeof(OperationFilterInputType<>).MakeGenericType(scalar);
    }

    /// <summary>All entries of one filter object hold (and); `and`/`or` combine lists of filter objects.</summary>
    public static Expression Object(Expression target, IDictionary<string, object> filter)
    {
        Expression result = null;
        foreach (var (name, value) in filter)
        {
            if (value == null)
                continue;
            Expression part = name switch
            {
                "and" => Combine(((IEnumerable)value).Cast<IDictionary<string, object>>().Select(f => Object(target, f)), Expression.AndAlso),
                "or" => Combine(((IEnumerable)value).Cast<IDictionary<string, object>>().Select(f => Object(target, f)), Expression.OrElse),
                _ => Field(target, DataFields.Property(target.Type, name), (IDictionary<string, object>)value)
            };
            result = result == null ? part : Expression.AndAlso(result, part);
        }
        return result ?? Expression.Constant(true);
    }

    private static Expression Combine(IEnumerable<Expression> parts, Func<Expression, Expression, BinaryExpression> join) =>
        parts.Aggregate((Expression)null, (a, b) => a == null ? b : join(a, b)) ?? Expression.Constant(true);

    private static Expression Field(Expression target, PropertyInfo property, IDictionary<string, object> operations)
    {
        var member = Expression.Property(target, property);
        if (OperationInputType(property.PropertyType) == null)
            return Expression.AndAlso(Expression.NotEqual(member, Expression.Constant(null, member.Type)), Object(member, operations));
        Expression result = null;
        foreach (var (op, value) in operations)
        {
            // The input gives every operation of the type; those the client left out come as null.
            if (value == null)
                continue;
            var part = Operation(member, op, value);
            result = result == null ? part : Expression.AndAlso(result, part);
        }
        return result ?? Expression.Constant(true);
    }

    private static Expression Operation(MemberExpression member, string op, object value)
    {
        var type = member.Type;
        switch (op)
        {
            case "eq": return Equal(member, value);
            case "neq": return Expression.Not(Equal(member, value));
            case "in": return In(member, value);
            case "nin": return Expression.Not(In(member, value));
            case "gt": return Expression.GreaterThan(member, Parameter(value, type));
            case "ngt": return Expression.Not(Expression.GreaterThan(member, Parameter(value, type)));
            case "gte": return Expression.GreaterThanOrEqual(member, Parameter(value, type));
            case "ngte": return Expression.Not(Expression.GreaterThanOrEqual(member, Parameter(value, type)));
            case "lt": return Expression.LessThan(member, Parameter(value, type));
            case "nlt": return Expression.Not(Expression.LessThan(member, Parameter(value, type)));
            case "lte": return Expression.LessThanOrEqual(member, Parameter(value, type));
            case "nlte": return Expression.Not(Expression.LessThanOrEqual(member, Parameter(value, type)));
            case "contains": return StringCall(member, nameof(string.Contains), value);
            case "ncontains": return Expression.Not(StringCall(member, nameof(string.Contains), value));
            case "startsWith": return StringCall(member, nameof(string.StartsWith), value);
            case "nstartsWith": return Expression.Not(StringCall(member, nameof(string.StartsWith), value));
            case "endsWith": return StringCall(member, nameof(string.EndsWith), value);
            case "nendsWith": return Expression.Not(StringCall(member, nameof(string.EndsWith), value));
            default: throw new GraphQLException($"Unknown filter operation {op}.");
        }
    }

    private static Expression Equal(Expression member, object value)
    {
        if (value != null)
            return Expression.Equal(member, Parameter(value, member.Type));
        if (member.Type.IsValueType && Nullable.GetUnderlyingType(member.Type) == null)
            return Expression.Constant(false);
        return Expression.Equal(member, Expression.Constant(null, member.Type));
    }

    private static Expression In(Expression member, object value)
    {
        var values = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(member.Type));
        foreach (var v in (IEnumerable)value ?? Array.Empty<object>())
            values.Add(Coerce(v, member.Type));
        var contains = typeof(Enumerable).GetMethods()
            .First(m => m.Name == nameof(Enumerable.Contains) && m.GetParameters().Length == 2)
            .MakeGenericMethod(member.Type);
        return Expression.Call(contains, Boxed(values, values.GetType()), member);
    }

    private static Expression StringCall(Expression member, string method, object value) =>
        Expression.AndAlso(
            Expression.NotEqual(member, Expression.Constant(null, typeof(string))),
            Expression.Call(member, typeof(string).GetMethod(method, new[] { typeof(string) })!, Parameter(value, typeof(string))));

    private static Expression Parameter(object value, Type type) => Boxed(Coerce(value, type), type);

    // A value read from a field of a constant object is sent by the store as a query parameter.
    private static Expression Boxed(object value, Type type)
    {
        var box = Activator.CreateInstance(typeof(Box<>).MakeGenericType(type), value);
        return Expression.Field(Expression.Constant(box), nameof(Box<object>.Value));
    }

    private static object Coerce(object value, Type type)
    {
        if (value == null)
            return null;
        var t = Nullable.GetUnderlyingType(type) ?? type;
        if (t.IsInstanceOfType(value))
            return value;
        if (value is string text && (t == typeof(DateTime) || t == typeof(DateTimeOffset)))
        {
            var at = DateTimeOffset.Parse(text, CultureInfo.InvariantCulture);
            return t == typeof(DateTime) ? at.UtcDateTime : at;
        }
        if (t.IsEnum)
            return value is string s ? Enum.Parse(t, s, true) : Enum.ToObject(t, value);
        if (t == typeof(Guid))
            return Guid.Parse(value.ToString()!);
        return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
    }

    private sealed class Box<TValue>
    {
        public Box(TValue value) => Value = value;
        public readonly TValue Value;
    }
}
