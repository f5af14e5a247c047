/*
 * Shows a tool with its name, version, purpose, notes, parent and audit fields.
 */
namespace atlas.ViewModels
{
    public class ToolsViewModel
    {
        public int Id { get; set; }
       
        public string? CreatedBy { get; set; }
        
        public string? CreatedById { get; set; }
        
        public DateTime? DateCreated { get; set; }
        
        public string? LastUpdatedBy { get; set; }
        
        public string? LastUpdatedById { get; set; }

        public bool IsPublic { get; set; } = false;
        
        public string? Name { get; set; }
        
        public string? Version { get; set; }
        
        public string? Purpose { get; set; }
        
        public string? Notes { get; set; }
        
        public int ParentID { get; set; }
        
        public string? ParentModule { get; set; } // tools belong to Component module 
        
        /// <summary>
        /// A nullable date, so a tool that was never updated can show null here.
        /// </summary>
        public DateTime? DateLastUpdated { get; set; }
    }
}
