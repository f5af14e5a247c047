/*
 * Master-assessment update input: the base fields plus the key Id of the record.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
  public class MasterAssessmentUpdateModel:MasterAssessmentBaseModel
  {
    [Key] public int Id { get; set; }
  }
}
