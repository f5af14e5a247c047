/*
 * Presents a risk color with the same Minimum and Maximum values as RiskColorCreateModel. It adds
 * who created and last updated it and when, and all of those audit fields are nullable.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class RiskColorViewModel
    {

        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Color { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }

        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }

}
