using System;

namespace atlas.ViewModels
{
    /// <summary>
    /// The data type that is returned for inheritances
    /// </summary>
    public class InheritanceViewModel
    {
        public int Id { get; set; }
        public int RecordId { get; set; }
        public string RecordModule { get; set; }
        /// <summary>
        /// Policy and Plan are display names for the ids next to them.
        /// </summary>
        public string Policy { get; set; }
        public int? PolicyId { get; set; }
        public string Plan { get; set; }
        public int? PlanId { get; set; }
        /// <summary>
        /// Null when the inheritance date is unknown.
        /// </summary>
        public DateTime? DateInherited { get; set; }
    }
}
