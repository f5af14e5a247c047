/*
 * Links a profile, held both as an object and as ProfileId, to a parent record named by ParentId
 * and ParentModule, with the date of the link.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class ProfileLinkViewModel
    {
        public int Id { get; set; }
        public profiles Profile { get; set; }
        public int ProfileId { get; set; }
        public DateTime? LinkDate { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
    }
}
