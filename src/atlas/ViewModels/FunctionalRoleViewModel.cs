/*
 * Output shape for a functional role: id, UUID and role text, plus creating and updating users as
 * name and id, nullable timestamps and a public flag.
 */
using System;

namespace atlas.ViewModels
{
    public class FunctionalRoleViewModel
    {
        public int Id { get; set; }

        public string UUID { get; set; }
        public string Role { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
