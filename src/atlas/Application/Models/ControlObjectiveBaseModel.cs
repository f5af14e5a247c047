using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
    /// <summary>
    /// ControlObjectiveBaseModel is a Data Transfer Object (DTO) containing security control objective properties.
    /// </summary>
    public class ControlObjectiveBaseModel
    {
        /// <summary>
        /// Universally Unique Identifier
        /// </summary>
        /// <example>eb5d57e1-12b1-44af-8ba4-88fb23160e71</example>
        public string? UUID { get; set; }

        /// <summary>
        /// Name of the assessment objective
        /// </summary>
        /// <example>AC-3.1.1[a]</example>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Readable description of the assessment objective
        /// </summary>
        /// <example>Authorized users are identified.</example>
        [Required]
        public string Description { get; set; }

        /// <summary>
        /// The type of assessment objective
        /// </summary>
        /// <example>protection</example>
        public string? ObjectiveType { get; set; }

        /// <summary>
        /// An alternate id for the assessment objective
        /// </summary>
        /// <example>null</example>
        public string? OtherId { get; set; }

        /// <summary>
        /// The security control tied to the assessment objective
        /// </summary>
        /// <example>86</example>
        public int SecurityControlId { get; set; }

        /// <summary>
        /// Null for a top-level objective; otherwise the Id of the objective this one sits under.
        /// </summary>
        public int? ParentObjectiveId { get; set; }
    }

    /// <summary>
    /// ControlObjectiveUpdateModel inherits from ControlObjectiveBaseModel and is used to update assessment objectives.
    /// </summary>
    public class ControlObjectiveUpdateModel : ControlObjectiveBaseModel
    {
        [Key]
        public int Id { get; set; }
    }

    /// <summary>
    /// ControlObjectiveCreationModel inherits from ControlObjectiveBaseModel and is used to create new assessment objectives.
    /// </summary>
    public class ControlObjectiveCreationModel : ControlObjectiveBaseModel
    {

    }
}
