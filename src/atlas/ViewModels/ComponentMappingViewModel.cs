/*
 * Links one security plan to one component, holding both the loaded objects and their nullable ids
 * along with audit fields.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ComponentMappingViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? UUID { get; set; }
        /// <summary>
        /// Each loaded object and its id are set separately, and nothing here keeps them in step.
        /// </summary>
        public security_plans? SecurityPlan { get; set; }
        public int? SecurityPlanId { get; set; }
        public Components? Component { get; set; }
        public int? ComponentId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
