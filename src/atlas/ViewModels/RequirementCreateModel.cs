/*
 * Carries the fields for creating a requirement, on top of those inherited from
 * RequirementBaseModel. ControlID and ParentRequirementId are nullable, so a requirement need not
 * point to a control or a parent requirement.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class RequirementCreateModel : Atlas.Application.Models.RequirementBaseModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }


        public string Description { get; set; }




        public string? AssessmentPlan { get; set; }


        public DateTime? DateLastAssessed { get; set; }

        public string? LastAssessmentResult { get; set; }
        public int? ControlID { get; set; }
        public int? ParentRequirementId { get; set; }
        public bool IsPublic { get; set; }


    }
}
