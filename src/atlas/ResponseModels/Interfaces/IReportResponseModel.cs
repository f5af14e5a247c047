namespace Atlas.ResponseModels.Interfaces
{
  /// <summary>
  /// A module's report model: the record's fields the report builder offers, lists and exports
  /// (ReportBuilderService finds them by reflection).
  /// </summary>
  public interface IReportResponseModel
  {
  }
}
