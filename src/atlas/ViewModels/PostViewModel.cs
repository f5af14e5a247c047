/*
 * Shape of one posted event on a record: its type, module and record id, date, the user with
 * avatar bytes and initials, a title, and the threads under it.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class PostViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? EventType { get; set; }
        public string? Module { get; set; }
        public int RecordId { get; set; }
        public DateTime? EventDate { get; set; }
        public string? EventUser { get; set; }
        public string? EventUserId { get; set; }
        public byte[]? Avatar { get; set; }
        public string? Title { get; set; }
        public List<ThreadViewModel>? Threads { get; set; }
        public string? UserInitials { get; set; }

    }
}
