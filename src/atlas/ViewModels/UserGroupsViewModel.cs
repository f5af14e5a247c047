/*
 * Shows one link between a user and a group, holding each side's display string and id together
 * with audit fields.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class UserGroupsViewModel
    {
        [Key]
        public int Id { get; set; }
        
        /// <summary>
        /// Groups and User are display strings held beside their ids; GroupsId is nullable, so a
        /// row can name a group that has no id.
        /// </summary>
        public string? Groups { get; set; }
        
        public int? GroupsId { get; set; }
        
        public string? User { get; set; }
        
        public string? UserId { get; set; }
        
        public string? CreatedBy { get; set; }
        
        public string? CreatedById { get; set; }
        
        public DateTime? DateCreated { get; set; }
        
        public string? LastUpdatedBy { get; set; }
        
        public string? LastUpdatedById { get; set; }
        
        public DateTime? DateLastUpdated { get; set; }
    }
}
