using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class NIST800_53R5_MAPPING : IEntity
    {
        public int Id { get; set; }
        public string control_identifier { get; set; }
        public string title { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
