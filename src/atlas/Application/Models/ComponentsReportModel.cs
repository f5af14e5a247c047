using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The component fields the report builder offers; each takes the component's member of the same name.
    /// </summary>
    public class ComponentsReportModel : IReportResponseModel
    {
        [Display(Name = "Component Id")] public int Id { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        [Display(Name = "Component Type")] public string ComponentType { get; set; }
        public string Version { get; set; }
        public string Purpose { get; set; }
        [Display(Name = "External Id")] public string ExternalId { get; set; }
        [Display(Name = "Risk Categorization")] public string RiskCategorization { get; set; }
        [Display(Name = "Component Owner")] public PersonReportModel ComponentOwner { get; set; }
    }
}
