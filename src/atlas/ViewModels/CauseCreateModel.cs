/*
 * Holds a cause's Name, Value, visibility and optional ParentCauseId, and [Table] maps the class
 * to the Causes table wherever it is part of an Entity Framework model.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    [Table("Causes")]
    public class CauseCreateModel
    {
        public int Id { get; set; }

        public int? ParentCauseId { get; set; }

        public string? Name { get; set; }

        public string? Value { get; set; }
        public bool IsPublic { get; set; }
    }
}
