using System.Dynamic;

namespace atlas.Helpers
{
    public static class ApiResultFactory
    {
        /// <summary>
        /// A result built as an object with named members (an anonymous object, say) handed on as
        /// a dynamic object holding the same public members and values.
        /// </summary>
        public static dynamic DynamicObjectResult(object value)
        {
            IDictionary<string, object?> result = new ExpandoObject();
            foreach (var property in value.GetType().GetProperties())
            {
                result[property.Name] = property.GetValue(value);
            }
            return result;
        }
    }
}
