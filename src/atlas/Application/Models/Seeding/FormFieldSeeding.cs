namespace Atlas.Application.Models
{
  /// <summary>
  /// One form field of a module seed (Launcher/Seed/ModuleData/*.json); formTab is the id of the tab
  /// it sits on.
  /// </summary>
  public class FormFieldSeeding
  {
    public string id { get; set; }
    public string formTab { get; set; }
    public string displayLabel { get; set; }
    public string renlarenLabel { get; set; }
    public string type { get; set; }
    public string selectType { get; set; }
    public string pattern { get; set; }
    public bool required { get; set; }
    public bool? visible { get; set; }
    public bool? isEditable { get; set; }
  }
}
