/*
 * Input fields for an implementation option. It adds an id, UUID, other id, restriction settings
 * and an archive flag to the members of ImplementationOptionBaseModel.
 */
namespace atlas.ViewModels
{
    public class ImplementationOptionCreateModel : Atlas.Application.Models.ImplementationOptionBaseModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string OtherId { get; set; }
        public bool Restricted { get; set; }
        public int? RestrictedSecurityPlanId { get; set; }
        public bool Archived { get; set; }
    }
}
