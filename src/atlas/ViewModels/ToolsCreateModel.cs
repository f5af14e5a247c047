/*
 * Carries the fields for creating a tool under a parent record, given by ParentID and
 * ParentModule.
 */
namespace atlas.ViewModels
{
    public class ToolsCreateModel
    {
        public int Id { get; set; }
        
        public bool IsPublic { get; set; } = false;
        
        public string? Name { get; set; }
        
        public string? Version { get; set; }
        
        public string? Purpose { get; set; }
        
        public string? Notes { get; set; }
        
        public int ParentID { get; set; }
        
        public string? ParentModule { get; set; } // tools belong to Component module 
    }
}
