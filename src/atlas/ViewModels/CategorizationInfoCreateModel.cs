/*
 * Holds Confidentiality, Integrity and Availability as free strings for one InfoTypeId within one
 * categorization instance.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class CategorizationInfoCreateModel
    {
        public int Id { get; set; }
        public int InstanceId { get; set; }
        public int InfoTypeId { get; set; }

        public string? Confidentiality { get; set; }

        public string? Integrity { get; set; }

        public string? Availability { get; set; }
    }
}
