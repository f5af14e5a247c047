using System.ComponentModel.DataAnnotations.Schema;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class safeguards : IEntity
    {
        public int Id { get; set; }
        /// <summary>
        /// The safeguard this one belongs to (its group), by ParentId.
        /// </summary>
        [ForeignKey(nameof(ParentId))]
        public virtual safeguards Safeguards { get; set; }
        public int? ParentId { get; set; }
        public string Title { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateCreated { get; set; }
        public int PolicyId { get; set; }
        public virtual security_controls Control { get; set; }
        public string Status { get; set; }
        public string Note { get; set; }
    }
}
