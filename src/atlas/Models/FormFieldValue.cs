using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using atlas.Models;

namespace Atlas.Models
{
    public partial class FormFieldValue : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string Data { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public int? FormFieldId { get; set; }
        public int NumericData { get; set; }
        public decimal DecimalData { get; set; }
        public bool BooleanData { get; set; }
        public DateTime DateData { get; set; }
        public virtual FormField FormField { get; set; }
    }
}
