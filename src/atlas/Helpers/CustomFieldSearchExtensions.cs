using System.Reflection;

namespace atlas.Helpers
{
    /// <summary>
    /// Partial match of one field over records already loaded (the risks' custom-field search).
    /// </summary>
    public static class CustomFieldSearchExtensions
    {
        /// <summary>
        /// The records whose field contains the value. The field is a property name or a dotted path
        /// through navigations ("Facility.FacilityName"), matched without regard to case; a record
        /// where the path is missing or null doesn't match.
        /// </summary>
        public static List<object> CustomFieldPartialSearch(this IEnumerable<object> records, string strFieldName, string strValue)
        {
            return records
                .Where(r => ValueAt(r, strFieldName)?.ToString()?.Contains(strValue) == true)
                .ToList();
        }

        private static object ValueAt(object record, string path)
        {
            object current = record;
            foreach (string segment in path.Split('.'))
            {
                if (current == null) return null;
                PropertyInfo property = current.GetType().GetProperty(segment.Trim(),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || QueryHelper.IsSecret(property)) return null;
                current = property.GetValue(current);
            }
            return current;
        }
    }
}
