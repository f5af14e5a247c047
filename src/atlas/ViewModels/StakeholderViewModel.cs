/*
 * Holds the fields shown for one stakeholder, including contact details, with Id marked as the key
 * and ParentId and ParentModule linking it to the record it belongs to.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class StakeholderViewModel
    {
        [Key]
        public int Id { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
        public string Title { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string OtherID { get; set; }
        public string Notes { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
    }
}
