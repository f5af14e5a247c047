using Atlas.Models;
using Atlas.Models.Contracts;
using System.Collections.Generic;

namespace atlas.Models
{
    public partial class FormField : IEntity
    {
        public int Id { get; set; }
        public string RenlaRenId { get; set; }
        public bool IsCustom { get; set; }
        public virtual List<FormFieldValue> FormFieldValues { get; set; } = new List<FormFieldValue>();
        public string FieldType { get; set; }
        public string DisplayName { get; set; }
        public string RenlaRenName { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public int Sequence { get; set; }
        public bool IsRequired { get; set; }
        public bool IsActive { get; set; }
        public bool IsEditable { get; set; }
        public string SelectType { get; set; }
        public string Pattern { get; set; }
        public virtual FormTab FormTab { get; set; }
        public string HelpText { get; set; }
        public virtual List<FormFieldChoice> FormFieldChoices { get; set; } = new List<FormFieldChoice>();
        public bool IsPublic { get; set; }
        public int? FormTabId { get; set; }
    }
}
