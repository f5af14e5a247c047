/*
 * Holds one ports and protocols entry for display: a start and end port, protocol and service, a
 * list of boundary names, purpose and users, the parent record by ParentId and ParentModule, and
 * audit fields.
 */
using atlas.Models;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class PortsProtocolsViewModel
    {

        [Key]
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        /// <summary>
        /// The model puts no bound or order on StartPort and EndPort.
        /// </summary>
        public int StartPort { get; set; }
        public int EndPort { get; set; }
        public string Protocol { get; set; }
        public string? Service { get; set; }
        /// <summary>
        /// Boundaries has no initializer, so it is null until assigned.
        /// </summary>
        public List<string> Boundaries { get; set; }
        public string? Purpose { get; set; }
        public string? UsedBy { get; set; }
        public string UUID { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
