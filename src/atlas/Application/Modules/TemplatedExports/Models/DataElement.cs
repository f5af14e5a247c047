/*
 * Holds the settings of one templated-export element as settable properties. Each property has a
 * non-null default, so an instance built without values still carries placeholder text, empty
 * strings or empty collections.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class DataElement
    {
        public string Label { get; set; } = "Missing Label";
        public string TokenType { get; set; } = "text";
        public string Function { get; set; } = "Missing Function";
        public List<object> Parameters { get; set; } = new List<object>();
        public string DefaultNull { get; set; } = "NULL";
        public string DefaultZeroLength { get; set; } = "";
        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        public string[] ValidValues { get; set; } = { };
        public string ReplaceValue { get; set; } = "";
        public string DefaultInvalidValue { get; set; } = "";
        public Dictionary<string, string> MapValues { get; set; } = new();
        public string Comment { get; set; } = "";
    }
}
