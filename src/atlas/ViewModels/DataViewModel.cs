using System;
using System.Linq;

namespace atlas.ViewModels
{
    public class DataViewModel
    {
        public int Id { get; set; }

        public string CreatedBy { get; set; }

        public string CreatedById { get; set; }

        /// <summary>
        /// Nullable, so rows without audit data still bind.
        /// </summary>
        public DateTime? DateCreated { get; set; }

        public string LastUpdatedBy { get; set; }

        public string LastUpdatedById { get; set; }

        public bool IsPublic { get; set; }

        /// <summary>
        /// A description of where the data was sourced from.
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// Type of the data in RawData.
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// Raw data that is consumed by other systems.
        /// </summary>
        public string RawData { get; set; }

        /// <summary>
        /// The associated parent ID object.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The associated parent module object.
        /// </summary>
        public string ParentModule { get; set; }

        /// <summary>
        /// Null until the record is first edited.
        /// </summary>
        public DateTime? DateLastUpdated { get; set; }
    }
}
