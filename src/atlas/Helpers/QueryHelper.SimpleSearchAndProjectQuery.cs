using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Atlas.Models;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

public static partial class QueryHelper
{
    /// <summary>
    /// The search box: a number finds the record with that Id; other text is looked for in every stored
    /// text column of the record.
    /// </summary>
    private static IQueryable<T> SimpleSearch<T>(IQueryable<T> query, SearchModel s) where T : EntityBase
    {
        if (string.IsNullOrWhiteSpace(s.SimpleSearch)) return query;

        if (int.TryParse(s.SimpleSearch, out var numericSearch))
            return query.Where(t => t.Id == numericSearch);

        var textColumns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.PropertyType == typeof(string) && p.CanWrite &&
                        p.GetCustomAttribute<NotMappedAttribute>() == null)
            .Select(p => $"({p.Name} != null && {p.Name}.Contains(@0))")
            .ToList();

        return textColumns.Count == 0 ? query.Where(t => false) : query.Where(string.Join(" || ", textColumns), s.SimpleSearch.Trim());
    }

    /// <summary>
    /// One condition of a saved query: the field compared with the value by the operator, the value read as
    /// the parameter's type (text, number, date, boolean, nullableBoolean). Operators: equals (=), notEquals
    /// (!=), contains, notContains, startsWith, endsWith, greaterThan (&gt;), greaterThanOrEqual (&gt;=),
    /// lessThan (&lt;), lessThanOrEqual (&lt;=), isEmpty, isNotEmpty. An unknown operator adds no condition.
    /// </summary>
    private static IQueryable<T> ProcessParameter<T>(IQueryable<T> query, string type, string op, string field, string value)
    {
        if (string.IsNullOrEmpty(field) || string.IsNullOrEmpty(op)) return query;

        var property = IsPropertyPath(typeof(T), ref field) ? typeof(T).GetProperty(field) : null;
        if (property == null) return query;
        var name = property.Name;
        var propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;

        switch (op.Trim().ToLowerInvariant())
        {
            case "isempty":
                return propertyType == typeof(string)
                    ? query.Where(ExactMembers, $"{name} == null || {name} == \"\"")
                    : query.Where(ExactMembers, $"{name} == null");
            case "isnotempty":
                return propertyType == typeof(string)
                    ? query.Where(ExactMembers, $"{name} != null && {name} != \"\"")
                    : query.Where(ExactMembers, $"{name} != null");
            case "contains":
                return query.Where(ExactMembers, $"{name} != null && {name}.Contains(@0)", value ?? "");
            case "notcontains":
                return query.Where(ExactMembers, $"{name} == null || !{name}.Contains(@0)", value ?? "");
            case "startswith":
                return query.Where(ExactMembers, $"{name} != null && {name}.StartsWith(@0)", value ?? "");
            case "endswith":
                return query.Where(ExactMembers, $"{name} != null && {name}.EndsWith(@0)", value ?? "");
        }

        var comparison = op.Trim().ToLowerInvariant() switch
        {
            "equals" or "=" or "==" or "eq" => "==",
            "notequals" or "!=" or "<>" or "ne" => "!=",
            "greaterthan" or ">" or "gt" => ">",
            "greaterthanorequal" or ">=" or "gte" => ">=",
            "lessthan" or "<" or "lt" => "<",
            "lessthanorequal" or "<=" or "lte" => "<=",
            _ => null
        };
        if (comparison == null) return query;

        var typed = ReadValue(type, propertyType, value);
        return query.Where(ExactMembers, $"{name} {comparison} @0", typed);
    }

    private static object ReadValue(string type, Type propertyType, string value)
    {
        if (string.IsNullOrEmpty(value)) return null;
        if (propertyType == typeof(string)) return value;

        switch (type)
        {
            case "boolean":
            case "nullableBoolean":
                return bool.Parse(value);
            case "date":
                var date = DateTime.Parse(value, CultureInfo.InvariantCulture);
                return propertyType == typeof(DateTimeOffset) ? new DateTimeOffset(date) : date;
            default:
                return Convert.ChangeType(value, propertyType, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The projects list (ProjectService.Filter): the project view's filters and the saved query's regular
    /// parameters, the count of every match, then one sorted page of the records as loaded with the caller's
    /// includes.
    /// </summary>
    public static async Task<atlas.Models.ListView<object>> ProjectQuery(IQueryable<atlas.Models.projects> query, SearchModel s)
    {
        query = query.ProjectBaseQuery(s).FilterQuery(s);
        var view = new atlas.Models.ListView<object> { TotalItems = await query.CountAsync() };
        view.Items = await query.SortAndPageQuery(s).ToListAsync();
        return view;
    }
}
