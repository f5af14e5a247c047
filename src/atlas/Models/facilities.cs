using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class facilities : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public string Status { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string city { get => City; set => City = value; }
        public string State { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string state { get => State; set => State = value; }
        public string ZipCode { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public int? ParentFacilityId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string Title { get; set; }
        public string Coordinates { get; set; }
        public string FacilityName { get; set; }
        public bool IsPublic { get; set; }
    }
}
