/*
 * Output shape for an evidence mapping: the ids, type and audit fields of the create model, plus
 * CreatedBy and LastUpdatedBy display strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class EvidenceMappingViewModel
    {
        public int Id { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// EvidenceID and MappedID are non-nullable ints, so an unset one reads as 0.
        /// </summary>
        public int EvidenceID { get; set; }
        public int MappedID { get; set; }
        public string MappingType { get; set; }
    }
}
