/*
 * Carries one thread entry for display: its post id, date and comment, plus the commenter's name,
 * id, avatar bytes and initials, all of which may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ThreadViewModel
    {
        [Key]
        public int Id { get; set; }
        
        public int PostId { get; set; }
        
        public DateTime? ThreadDate { get; set; }
        
        public string? UserName { get; set; }
        
        public string? UserNameId { get; set; }
        
        public string? Comment { get; set; }
        
        public byte[]? Avatar { get; set; }
        
        public string? UserInitials { get; set; }
    }
}
