using Atlas.Models.Contracts;

namespace atlas.Models
{
    /// <summary>
    /// A control a policy relates to (PoliciesController.GetRelatedControls), under the safeguard it
    /// belongs to.
    /// </summary>
    public partial class safeguards : IEntity
    {
        public int Id { get; set; }
        public int? SafeguardsId { get; set; }
        public virtual safeguards Safeguards { get; set; }
        public int PolicyId { get; set; }
        public virtual security_controls Control { get; set; }
        public string Status { get; set; }
        public string Note { get; set; }
        public string Title { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
