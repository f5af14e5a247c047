/*
 * Plain data shapes with no behavior: a ByotMap names itself, optionally carries a version and
 * comment, and lists Sequence entries, each with a worksheet index, top and left offsets plus step
 * sizes, entity names, an iterate string and DataCall items; a DataCall names a function and its
 * parameters with fallback strings, allowed values and a value map.
 */
namespace atlas.Services
{
    public class ByotMap
    {
        public string ByotName { get; set; }

        public string? Version { get; set; }

        public string? Comment { get; set; }

        public List<Sequence> Sequences { get; set; }
    }

    public class Sequence
    {
        public string Name { get; set; }

        public int WsIndex { get; set; }

        public int OffsetTop { get; set; }

        public int OffsetTopStep { get; set; }

        public int OffsetLeft { get; set; }

        public int OffsetLeftStep { get; set; }

        public string[] Entities { get; set; }

        public string Iterate { get; set; }

        /// <summary>
        /// A public field rather than a property, and it starts as an empty string rather than
        /// null.
        /// </summary>
        public string DefaultZeroLengthMessage = string.Empty;
        public List<DataCall> SequenceData { get; set; }
    }

    public class CellColumnAndValue
    {
        public string Column { get; set; }
        public string Value { get; set; }
        public string Comment { get; set; }
        public bool AddComment { get; set; }
    }

    public class DataCall
    {
        public string Label { get; set; }

        public string Function { get; set; }

        public List<Object> Parameters { get; set; }

        public string DefaultNull { get; set; }

        public string DefaultZeroLength { get; set; }

        public string ReplaceValue { get; set; }

        public string[] ValidValues { get; set; }

        public Dictionary<string, string> MapValues { get; set; }

        public string Comment { get; set; }
    }
}
