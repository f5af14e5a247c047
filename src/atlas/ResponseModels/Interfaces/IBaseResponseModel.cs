namespace Atlas.ResponseModels.Interfaces
{
  /// <summary>
  /// This is a base model for converting entities to resources
  /// </summary>
  public interface IBaseResponseModel
  {
    /// <summary>
    /// This will set the CreatedBy user name on a record
    /// </summary>
    string? CreatedBy { get; set; }
    /// <summary>
    /// This will set the CreatedBy with the foreign Key of AspNetUser.Id
    /// </summary>
    string? CreatedById { get; set; }
    /// <summary>
    /// DateTime of the first creation of the record
    /// </summary>
    DateTime? DateCreated { get; set; }
    /// <summary>
    /// This will set the UserName of the user who last updated the record 
    /// </summary>
    string? LastUpdatedBy { get; set; }
    /// <summary>
    /// This foreign Key is from the AspNetUser.Id Table
    /// </summary>
    string? LastUpdatedById { get; set; }
    /// <summary>
    /// This is the date time of the last update
    /// </summary>
    DateTime? DateLastUpdated { get; set; }
  }
}
