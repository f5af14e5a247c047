using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class implementationPartObjectives : IEntity
    {
        public int Id { get; set; }
        public int ImplementationPartId { get; set; }
        public int? ObjectiveId { get; set; }
        public string Statement { get; set; }
        public bool IsPublic { get; set; }
        public string Status { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
    }
}
