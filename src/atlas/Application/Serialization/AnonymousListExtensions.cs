using System.Dynamic;

namespace Atlas.Application.Serialization;

/// <summary>
/// Turns report builder rows (field name to value) into objects whose members are those fields.
/// </summary>
public static class AnonymousListExtensions
{
    /// <summary>
    /// One ExpandoObject per row, holding the row's fields in order; a null row stays null.
    /// </summary>
    public static IEnumerable<object> ConvertToAnonymousList(this IEnumerable<IDictionary<string, object>> rows)
    {
        foreach (var row in rows)
        {
            if (row == null)
            {
                yield return null;
                continue;
            }

            IDictionary<string, object> item = new ExpandoObject();
            foreach (var field in row)
            {
                item[field.Key] = field.Value;
            }
            yield return item;
        }
    }
}
