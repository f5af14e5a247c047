using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Stakeholders : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
        public string Title { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string OtherID { get; set; }
        public string Notes { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
