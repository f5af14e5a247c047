using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class SecurityControlAssessment : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool Disabled { get; set; }
        public int StigAssessmentId { get; set; }
        public string Status { get; set; }
        public string LastAssessed { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
