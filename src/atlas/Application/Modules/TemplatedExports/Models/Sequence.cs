/*
 * Plain model of one sequence's placement settings together with its data objects and data
 * elements. Both lists start empty and Iterate may be null.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class Sequence
    {
        public string Name { get; set; } = "Missing Name";
        public int WorksheetIndex { get; set; }
        public int WordSectionIndex { get; set; }
        public int WordSectionTableIndex { get; set; }

        /// <summary>
        /// OffsetTop starts at zero while OffsetLeft starts at one; both steps default to one.
        /// </summary>
        public int OffsetTop { get; set; }
        public int OffsetTopStep { get; set; } = 1;

        public int OffsetLeft { get; set; } = 1;
        public int OffsetLeftStep { get; set; } = 1;

        public List<DataObject> DataObjects { get; set; } = new List<DataObject>();
        public List<DataElement> DataElements { get; set; } = new List<DataElement>();

        public string? Iterate { get; set; }
    }
}
