/*
 * Service-call outcome: an optional control, a success flag, error text, and lists of failed and
 * created ids that start empty.
 */
using atlas.Models;

namespace Atlas.Application.Models
{
  public class SecurityControlServiceResult
  {
    public security_controls? Control { get; set; }
    public bool Success { get; set; }
    public string? ErrorMessage { get; set; }
    public List<int> FailedUpdates { get; set; } = new();
    public List<int> CreatedIds { get; set; } = new();
  }
}
