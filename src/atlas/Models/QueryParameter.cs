using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class QueryParameter : IEntity
    {
        public int Id { get; set; }
        public int ParentQueryId { get; set; }
        public bool IsCustom { get; set; }
        public string Type { get; set; }
        public string Operator { get; set; }
        public string Field { get; set; }
        public string Value { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
