using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ReportBuilderConfigs : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string ChartType { get; set; }
        public string ModuleName { get; set; }
        public string SelectedFields { get; set; }
        public string FilterFields { get; set; }
        public string FilterLogic { get; set; }
        public string SortingFields { get; set; }
        public string GroupingFields { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
