using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class system_security_plans : IEntity
    {
        public int Id { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
        public int ParentId { get; set; }
        public string ControlUid { get; set; }
        public DispositionType? Disposition { get; set; }
        public int? ControlId { get; set; }
        public virtual security_controls Control { get; set; }
        public virtual List<ControlSummaries> ControlSummaries { get; set; } = new List<ControlSummaries>();
        public virtual List<system_implementations> ControlImplementations { get; set; } = new List<system_implementations>();
    }
}
