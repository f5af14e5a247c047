using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The categorization fields the report builder offers; each takes the categorization's member of the same name.
    /// </summary>
    public class CategorizationReportModel : IReportResponseModel
    {
        [Display(Name = "Categorization Id")] public int Id { get; set; }
        public string Name { get; set; }
        [Display(Name = "Selected Impact")] public string SelectedImpact { get; set; }
        [Display(Name = "Confidentiality Level")] public int ConfidentialityLevel { get; set; }
        [Display(Name = "Integrity Level")] public int IntegrityLevel { get; set; }
        [Display(Name = "Service Provider")] public string ServiceProvider { get; set; }
        public bool Archived { get; set; }
        [Display(Name = "Date Created")] public DateTime DateCreated { get; set; }
    }
}
