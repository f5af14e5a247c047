using System;

namespace atlas.Models
{
    public partial class implementationPartObjectives
    {
        public int Id { get; set; }
        public int ImplementationPartId { get; set; }
        public int? ObjectiveId { get; set; }
        public string Statement { get; set; }
        public bool IsPublic { get; set; }
        public string Status { get; set; }
    }
}
