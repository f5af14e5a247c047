using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class customFieldsSelectItems : IEntity
    {
        public int Id { get; set; }
        public int parentId { get; set; }
        public int moduleId { get; set; }
        public bool disabled { get; set; }
        public string fieldValue { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
