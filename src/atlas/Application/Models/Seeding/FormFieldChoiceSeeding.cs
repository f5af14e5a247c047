namespace Atlas.Application.Models
{
  /// <summary>
  /// One choice of a select field, as a row of Launcher/Seed/Metadata/&lt;module&gt;.json or of the
  /// tenant's Metadata table.
  /// </summary>
  public class FormFieldChoiceSeeding
  {
    public string Active { get; set; }
    public string Field { get; set; }
    public string Module { get; set; }
    public string Value { get; set; }
  }
}
