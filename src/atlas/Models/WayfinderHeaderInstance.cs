using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace Atlas.Models
{
    public partial class WayfinderHeaderInstance : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string ActivityData { get; set; }
        /// <summary>
        /// The wayfinder this instance tracks (ParentHeader under the name the instance models use).
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public WayfinderHeader ParentTemplate { get => ParentHeader; set => ParentHeader = value; }
        public int? ParentHeaderId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        [ForeignKey(nameof(ParentHeaderId))]
        public virtual WayfinderHeader ParentHeader { get; set; }
        public int WayfinderHeaderId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int Regen { get; set; }
        public int PercentageOfCompletion { get; set; }
        public bool IsPublic { get; set; }
    }
}
