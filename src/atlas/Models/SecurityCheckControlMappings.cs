using Atlas.Models.Contracts;

namespace Atlas.Models
{
    public partial class SecurityCheckControlMappings : IEntity
    {
        public int Id { get; set; }
        public string SecurityCheckId { get; set; }
        public int SecurityPlanId { get; set; }
        public List<string> JsonList { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
