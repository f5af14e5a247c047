/*
 * Describes a request attached to a parent record by ParentModule and ParentId: its title, status,
 * request date, creator and tenant.
 */
namespace atlas.ViewModels
{
    public class RequestsViewModel
    {
        public bool IsPublic { get; set; }
        public string CreatedById { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public DateTime DateRequested { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
    }
}
