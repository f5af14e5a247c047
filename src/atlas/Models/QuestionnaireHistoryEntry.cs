using Atlas.Models.Contracts;
using atlas.Helpers;

namespace atlas.Models
{
    public partial class QuestionnaireHistoryEntry : IEntity
    {
        public int Id { get; set; }
        public int QuestionnaireInstanceId { get; set; }
        public string UUID { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public string JsonData { get; set; }
        public bool IsPublic { get; set; }
        public QuestionnaireInstanceState Discriminator { get; set; }
        public bool LoginRequired { get; set; }
    }
}
