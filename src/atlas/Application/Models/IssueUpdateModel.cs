/*
 * Issue update input: all IssueBaseModel fields plus the target issue's Id.
 */
namespace Atlas.Application.Models
{
  public class IssueUpdateModel : IssueBaseModel
  {
    public int Id { get; set; }
  }
}
