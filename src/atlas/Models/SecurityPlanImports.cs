using Atlas.Models.Contracts;

namespace atlas.Models
{
    /// <summary>
    /// The import a security plan came from (security_plans.SecurityPlanImportsId), holding the
    /// plan it brought in.
    /// </summary>
    public partial class SecurityPlanImports : IEntity
    {
        public int Id { get; set; }
        public int? SecurityPlanId { get; set; }
        public virtual security_plans SecurityPlan { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
