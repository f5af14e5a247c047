/*
 * Holds the values supplied when creating a parameter under a control implementation.
 */
using atlas.Models;

namespace atlas.ViewModels;

public class ParameterCreateModel
{
    public int Id { get; set; }
    public string UUID { get; set; }
    public string? Name { get; set; }
    public string? Value { get; set; }
    public int ControlImplementationId { get; set; }
    /// <summary>
    /// A null value leaves the parameter with no parent.
    /// </summary>
    public int? ParentParameterId { get; set; }
    public string? DataType { get; set; }
    public string? ExternalPropertyName { get; set; }
    /// <summary>
    /// This may be null rather than an empty list.
    /// </summary>
    public List<oscalNamespaceMapping>? OscalNamespaceMapping { get; set; }
}
