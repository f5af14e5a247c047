using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The catalogue fields the report builder offers; each takes the catalogue's member of the same name.
    /// </summary>
    public class CataloguesReportModel : IReportResponseModel
    {
        [Display(Name = "Catalogue Id")] public int Id { get; set; }
        public string Title { get; set; }
        [Display(Name = "Default Name")] public string DefaultName { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string Originator { get; set; }
        [Display(Name = "External Id")] public string ExternalId { get; set; }
        public bool Master { get; set; }
        [Display(Name = "Date Published")] public DateTime? DatePublished { get; set; }
        [Display(Name = "Last Revision Date")] public DateTime? LastRevisionDate { get; set; }
    }
}
