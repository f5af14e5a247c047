using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Query : IEntity
    {
        public int Id { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        [ForeignKey(nameof(QueryParameter.ParentQueryId))]
        public virtual List<QueryParameter> Parameters { get; set; } = new List<QueryParameter>();
        public string Scope { get; set; }
        public string Module { get; set; }
        public string ViewName { get; set; }
        public bool IsPublic { get; set; }
    }
}
