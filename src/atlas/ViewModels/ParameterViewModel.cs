/*
 * Carries one parameter of a control implementation: its name, value and data type, an optional
 * parent parameter, an external property name, namespace mappings, and who created and last
 * updated it.
 */
using atlas.Models;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{

    public class ParameterViewModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public int ControlImplementationId { get; set; }
        /// <summary>
        /// Nullable, so a parameter may have no parent parameter.
        /// </summary>
        public int? ParentParameterId { get; set; }
        public string DataType { get; set; }
        public string? ExternalPropertyName { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public List<oscalNamespaceMapping>? OscalNamespaceMapping { get; set; }
    }
}
