using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Milestones : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public virtual atlasUser ResponsiblePerson { get; set; }
        public bool IsPublic { get; set; }
        public string Title { get; set; }
        public DateTime MilestoneDate { get; set; }
        public string ResponsiblePersonId { get; set; }
        public int? PredecessorStepId { get; set; }
        public bool Completed { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string Notes { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ParentID { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public int SecurityPlanId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual Milestones PredecessorStep { get; set; }
    }
}
