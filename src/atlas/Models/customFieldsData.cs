using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class customFieldsData : IEntity
    {
        public int Id { get; set; }
        public int parentId { get; set; }
        public virtual customFields field { get; set; }
        public int moduleId { get; set; }
        public string fieldName { get; set; }
        public string fieldValue { get; set; }
        public int? fieldId { get; set; }
        public DateTime DateCreated { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
