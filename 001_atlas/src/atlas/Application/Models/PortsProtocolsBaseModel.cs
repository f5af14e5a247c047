using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
  /// <summary>
  /// Port rule fields shared by the create and update models, key included.
  /// </summary>
  public abstract class PortsProtocolsBaseModel
  {
    [Key]
    public int Id { get; set; }
    public int ParentId { get; set; }
    public string? ParentModule { get; set; }
    /// <summary>
    /// Nothing here checks that StartPort is not above EndPort; a single port uses the same value
    /// for both.
    /// </summary>
    public int StartPort { get; set; }
    public int EndPort { get; set; }
    public string? Protocol { get; set; }
    public string? Service { get; set; }
    /// <summary>
    /// Not initialised, so it is null when the request omits it.
    /// </summary>
    public List<string> Boundaries { get; set; }
    public string? Purpose { get; set; } 
    public string? UsedBy { get; set; }
    public string? UUID { get; set; }
  }
}
