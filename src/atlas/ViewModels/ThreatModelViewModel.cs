/*
 * Shows a threat model with its descriptive fields and audit fields, and gets a fresh GUID in UUID
 * unless one is supplied.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ThreatModelViewModel
    {
        [Key]
        public int Id { get; set; }
        
        public bool IsPublic { get; set; } = false;
        
        public string? UUID { get; set; } = Guid.NewGuid().ToString();
        
        /// <summary>
        /// [Required] on Title, OwnerId and Description makes DataAnnotations validation reject
        /// null, empty or whitespace-only values, even though the properties are declared nullable.
        /// </summary>
        [Required]
        public string? Title { get; set; }
        
        public string? Owner { get; set; }
        
        [Required]
        public string? OwnerId { get; set; }
        
        [Required]
        public string? Description { get; set; }
        
        public string? SourceLink { get; set; }
        
        public string? Source { get; set; }
        
        public DateTime? DatePublished { get; set; }
        
        public string? CreatedBy { get; set; }
        
        public string? CreatedById { get; set; }
        
        public DateTime? DateCreated { get; set; }
        
        public string? LastUpdatedBy { get; set; }
        
        public string? LastUpdatedById { get; set; }
        
        public DateTime? DateLastUpdated { get; set; }
    }
}
