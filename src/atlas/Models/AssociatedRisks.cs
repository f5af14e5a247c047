using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class AssociatedRisks : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public string RiskDescription { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
