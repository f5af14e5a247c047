/*
 * Holds an organization's details. The [Table] attribute maps this class to the "Organizations"
 * table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels;

[Table("Organizations")]
public class OrganizationViewModel
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Only the fields from here on are marked nullable; Name and Description are declared
    /// non-nullable.
    /// </summary>
    public string? OrgUrl { get; set; }
    public string? Status { get; set; }
    public string? OrgCode { get; set; }
    public string? ExternalId { get; set; }
    public string? Manager { get; set; }
    public string? ManagerId { get; set; }
    public string? ParentOrg { get; set; }
    /// <summary>
    /// A null value leaves the parent organization unset.
    /// </summary>
    public int? ParentOrgId { get; set; }
}
