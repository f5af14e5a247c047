/*
 * Presents a risk matrix entry with the same title, type, score and guidance as
 * RiskMatrixCreateModel. It adds nullable fields for who created and last updated it and when.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class RiskMatrixViewModel
    {

        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string MatrixType { get; set; }
        public int Score { get; set; }
        public string? Guidance { get; set; }

        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }

}
