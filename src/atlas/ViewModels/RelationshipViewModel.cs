/*
 * Describes a link from one record to another, each end named by a module string and an integer
 * id. It also carries the titles of both ends, a relationship type, an optional description and
 * audit fields.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class RelationshipViewModel
    {

        /// <summary>
        /// Key marks Id as the identifying property for consumers of data annotations such as
        /// Entity Framework.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string BaseModule { get; set; }

        public int BaseId { get; set; }


        public string RelatedModule { get; set; }


        public int RelatedId { get; set; }


        public string RelatedTitle { get; set; }


        public string RelationshipType { get; set; }


        public string? Description { get; set; }


        public string? BaseTitle { get; set; }


        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
