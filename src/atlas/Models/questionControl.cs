using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class questionControl : IEntity
    {
        public int Id { get; set; }
        public string Family { get; set; }
        public int ControlId { get; set; }
        public string Title { get; set; }
        public int SecurityControlId { get; set; }
        public int QuestionId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public int TenantsId { get; set; }
    }
}
