using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class TenantColorTheme : IEntity
    {
        public int Id { get; set; }
        public string ColorTheme { get; set; }
        public int TenantsId { get; set; }
        public string Name { get; set; }
        public bool GeneralIsCustom { get; set; }
        public bool IssueIsCustom { get; set; }
        public bool PerformanceIsCustom { get; set; }
        public string ClientColorTheme { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
