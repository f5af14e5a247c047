using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Interconnections : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser InterconnectOwner { get; set; }
        public string Status { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string InterconnectOwnerId { get; set; }
        public string AOId { get; set; }
        public string Name { get; set; }
        public string CreatedById { get; set; }
        public string ConnectionType { get; set; }
        public DateTime? AgreementDate { get; set; }
        public DateTime DateCreated { get; set; }
        public bool IsPublic { get; set; }
    }
}
