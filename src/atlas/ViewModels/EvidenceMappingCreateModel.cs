/*
 * Input fields mapping an EvidenceID to a MappedID under a MappingType string, with audit user ids
 * and nullable timestamps. Unlike the view model, it carries no user display strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class EvidenceMappingCreateModel
    {
            public int Id { get; set; }
            public string CreatedById { get; set; }
            public DateTime? DateCreated { get; set; }
            public string LastUpdatedById { get; set; }
            public DateTime? DateLastUpdated { get; set; }
            public bool IsPublic { get; set; }
            public int EvidenceID { get; set; }
            public int MappedID { get; set; }
            public string MappingType { get; set; }
    }
}
