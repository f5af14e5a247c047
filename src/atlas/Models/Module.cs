using Atlas.Models.Contracts;
using atlas.Models;

namespace Atlas.Models
{
    public partial class Module : IEntity
    {
        public int Id { get; set; }
        public string RenlaRenInformalName { get; set; }
        public string RenlaRenName { get; set; }
        public string DisplayName { get; set; }
        public string DisplayPluralizedName { get; set; }
        public string RenlaRenId { get; set; }
        public virtual List<FormTab> FormTabs { get; set; } = new List<FormTab>();
        public int TenantsId { get; set; }
        public string UUID { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string RenlaRenPluralizedName { get; set; }
        public string AtlasModule { get; set; }
        public string Documentation { get; set; }
        public bool Workbench { get; set; }
        public string NewFormRoute { get; set; }
        public string Route { get; set; }
        public string WhyUseItSummary { get; set; }
        public string WhatIsItSummary { get; set; }
        public string LastUpdatedById { get; set; }
        public string FormTabSortType { get; set; }
        public virtual List<ModuleStatus> Status { get; set; } = new List<ModuleStatus>();
        public virtual List<ModuleChildren> Children { get; set; } = new List<ModuleChildren>();
        public virtual List<ModuleReport> Reports { get; set; } = new List<ModuleReport>();
        public virtual List<ModuleHelpTextBullets> HelpTextBullets { get; set; } = new List<ModuleHelpTextBullets>();
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
