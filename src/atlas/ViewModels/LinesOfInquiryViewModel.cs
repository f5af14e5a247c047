/*
 * Holds one line of inquiry for reading, with its inquiry and requirement text, its assessment
 * plan id and its audit fields. It has none of the create model's citation, weight,
 * responsibility, guidance, line type, data type, choice list or scoring properties.
 */
using System;

namespace atlas.ViewModels
{
    public class LinesOfInquiryViewModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; } = false;
        public string UUID { get; set; }
        public string Inquiry { get; set; }
        public string Requirement { get; set; }
        public int AssessmentPlanId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
