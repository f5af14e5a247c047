namespace Atlas.ResponseModels
{
    public class ModuleResponseModel
    {
        public int Id { get; set; }
        public string RenlaRenInformalName { get; set; }
        public string RenlaRenName { get; set; }
        public string DisplayName { get; set; }
        public string DisplayPluralizedName { get; set; }
        public string RenlaRenId { get; set; }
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
        // What ModuleService loads with a module: its statuses, reports, child modules, help text and
        // form tabs with their fields and choices.
        public List<Atlas.Models.ModuleStatus> Status { get; set; }
        public List<Atlas.Models.ModuleReport> Reports { get; set; }
        public List<Atlas.Models.ModuleChildren> Children { get; set; }
        public List<Atlas.Models.ModuleHelpTextBullets> HelpTextBullets { get; set; }
        public List<atlas.Models.FormTab> FormTabs { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
