namespace Atlas.ResponseModels.Interfaces
{
  /// <summary>
  /// Marks a module's export model: the export builder offers its properties (and those of the
  /// export models it holds) as values a template tag can be mapped to.
  /// </summary>
  public interface IExportResponseModel
  {
  }
}
