using System;

namespace atlas.ViewModels
{
    /// <summary>
    ///     The data type that is returned for inheritances
    /// </summary>
    public class InheritanceCreateModel
    {
        public int Id { get; set; }
        /// <summary>
        /// RecordId with RecordModule names the record that inherits.
        /// </summary>
        public int RecordId { get; set; }
        public string RecordModule { get; set; }
        /// <summary>
        /// PolicyId and PlanId are nullable; an inheritance may come from either source.
        /// </summary>
        public int? PolicyId { get; set; }
        public int? PlanId { get; set; }
        public DateTime? DateInherited { get; set; }
    }
}
