/*
 * Links one parameter to one oscal namespace. It holds each nullable object beside its
 * non-nullable int id, plus a UUID and creation audit fields.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels;

public class OscalNamespaceMappingViewModel
{
    [Key]
    public int Id { get; set; }
    public Models.Parameters? Parameter { get; set; }
    /// <summary>
    /// This is non-nullable even though Parameter may be null.
    /// </summary>
    public int ParameterId { get; set; }
    public Models.oscalNamespaces? OscalNamespace { get; set; }
    public int OscalNamespaceId { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string UUID { get; set; }
}
