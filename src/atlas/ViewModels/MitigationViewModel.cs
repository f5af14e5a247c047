/*
 * Holds a mitigation that may point to a control implementation and a risk. It carries each
 * related object beside its nullable id, plus creation and update audit fields.
 */
using System.ComponentModel.DataAnnotations;
using atlas.Models;

namespace atlas.ViewModels;

public class MitigationViewModel
{
    /// <summary>
    /// [Key] marks Id as the primary key for tools that read data annotations.
    /// </summary>
    [Key]
    public int Id { get; set; }
    public string UUID { get; set; }
    public controlImplementation Implementation { get; set; }
    /// <summary>
    /// Because it is nullable, a mitigation can exist without an implementation.
    /// </summary>
    public int? ImplementationId { get; set; }
    public risks Risk { get; set; }
    public int? RiskId { get; set; }
    public string MitigationType { get; set; }
    public string Description { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string LastUpdatedBy { get; set; }
    public string LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
}
