/*
 * Holds one comment for display: the author's name, user id and raw avatar bytes, the text and its
 * time, and the parent record found by ParentID with ParentModule, plus PartId and PartType
 * strings.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class CommentViewModel
    {
        [Key]
        public int Id { get; set; }
        public string? Name { get; set; }
        public byte[]? Avatar { get; set; }
        public string? UserId { get; set; }
        public string? Comment { get; set; }
        public DateTime? CommentDate { get; set; }
        public int ParentID { get; set; }
        public string? ParentModule { get; set; }
        public string? PartId { get; set; }
        public string? PartType { get; set; }

    }
}
