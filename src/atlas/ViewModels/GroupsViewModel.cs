/*
 * Output shape for a group: name, an Activated flag, audit users with nullable timestamps, and its
 * UserGroups entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class GroupsViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for annotation-aware tools.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Activated { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// No initializer, so this list is null until set; check it before iterating.
        /// </summary>
        public List<UserGroupsViewModel> UserGroups { get; set; }
    }
}
