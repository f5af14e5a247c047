using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class pages : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public int DataDomainId { get; set; }
        public int pagesId { get; set; }
        public string pagesName { get; set; }
        public string pagesIcon { get; set; }
        public string pagesLink { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
