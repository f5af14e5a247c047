using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{

    /// <summary>
    ///  CciBaseModel is a Data Transfer Object (DTO) containing CCI properties.
    /// </summary>
    public abstract class CciBaseModel {
        /// <summary>
        /// Universally Unique Identifier
        /// </summary>
        /// <example>eb5d57e1-12b1-44af-8ba4-88fb23160e71</example>
        [Key]
        public string? UUID { get; set; }

        /// <summary>
        /// Name of the CCI 
        /// </summary>
        /// <example>AC-3 WINDOWS 7</example>
        public string? Name { get; set; }

        /// <summary>
        /// Readable description of the CCI explaining its goal and purpose
        /// </summary>
        /// <example>Adjust the risk factors and weight a control has on a given categorization</example>
        public string? Description { get; set; }

        /// <summary>
        /// The type of control within the Atlas Control Set Framework.
        /// </summary>
        /// <example>AC</example>
        public string? ControlType { get; set; }

        /// <summary>
        /// The release date of the CCI
        /// </summary>
        /// <example>2023-07-20T14:45:16.937Z</example>
        public DateTime PublishDate { get; set; }

        /// <summary>
        /// The parent security control associated to a CCI.
        /// </summary>
        /// <example>6</example>
        public int SecurityControlId { get; set; }
    }

    /// <summary>
    /// CciCreateModel inherits from CciBaseModel and is used for creation CCI objects.
    /// </summary>
    public class CciCreateModel : CciBaseModel {
    }

    /// <summary>
    /// CciUpdateModel inherits from CciBaseModel and is used for updating CCI objects.
    /// </summary>
    public class CciUpdateModel : CciBaseModel {
        /// <summary>
        /// The [Key] here sits on Id, while the base marks UUID as key too.
        /// </summary>
        [Key]
        public int Id { get; set; }
    }
}
