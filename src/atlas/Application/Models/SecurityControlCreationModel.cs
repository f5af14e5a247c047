/*
 * Security-control creation input that can also carry child objectives, tests, parameters, CCIs
 * and external mappings; each list may be null.
 */
using atlas.ViewModels;

namespace Atlas.Application.Models
{
  public class SecurityControlCreationModel : SecurityControlBaseModel
  {
    public List<ControlObjectiveCreationModel>? Objectives { get; set; }
    public List<ControlTestPlanCreateModel>? Tests { get; set; }
    public List<ControlParameterCreateModel>? Parameters { get; set; }
    public List<CciCreateModel>? Ccis { get; set; }
    public List<ControlExternalMappingCreationModel>? ExternalMappings { get; set; }
  }
}
