/*
 * Issue creation input, identical to IssueBaseModel with no added fields.
 */
namespace Atlas.Application.Models
{
  public class IssueCreateModel : IssueBaseModel
  {
  }
}
