using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class customFields : IEntity
    {
        public int Id { get; set; }
        public int moduleId { get; set; }
        public int TenantsId { get; set; }
        public bool fieldRequired { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Options { get; set; }
        public string Categories { get; set; }
        public string DefaultValue { get; set; }
        public string Hint { get; set; }
        public string fieldName { get; set; }
        public string fieldDataType { get; set; }
        public bool disabled { get; set; }
        public int order { get; set; }
        public int CustomFormId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
