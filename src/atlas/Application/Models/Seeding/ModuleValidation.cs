namespace Atlas.Application.Models
{
  /// <summary>
  /// One module definition as read from Launcher/Seed/ModuleData/*.json and stored, as a list, in
  /// tenants.ModuleData. Property names follow the JSON.
  /// </summary>
  public class ModuleValidation
  {
    public string id { get; set; }
    public string displayName { get; set; }
    public string renlarenName { get; set; }
    public string displayPluralizedName { get; set; }
    public string renlarenPluralizedName { get; set; }
    public string renlarenInformalName { get; set; }
    public string atlasModule { get; set; }
    public string documentation { get; set; }
    public bool workbench { get; set; }
    public string newFormRoute { get; set; }
    public string route { get; set; }
    public bool hasMetadata { get; set; }
    public ModuleHelpTextSeeding helpText { get; set; } = new();
    public List<ModuleStatusSeeding> status { get; set; } = new();
    public List<ModuleChildSeeding> children { get; set; } = new();
    public List<ModuleReportSeeding> reports { get; set; } = new();
    public List<FormTabSeeding> formTabs { get; set; } = new();
    public List<FormFieldSeeding> formFields { get; set; } = new();

    /// <summary>
    /// Keeps what the tenant set on its stored copy of this module (display names, tab and field
    /// labels and visibility) over the seed's values; everything else comes from the seed.
    /// </summary>
    public ModuleValidation MergeFieldsFrom(ModuleValidation existing)
    {
      if (existing == null) return this;

      displayName = existing.displayName ?? displayName;
      displayPluralizedName = existing.displayPluralizedName ?? displayPluralizedName;
      foreach (var tab in formTabs)
      {
        var existingTab = existing.formTabs?.FirstOrDefault(t => t.id == tab.id);
        if (existingTab == null) continue;
        tab.displayLabel = existingTab.displayLabel ?? tab.displayLabel;
        tab.visible = existingTab.visible ?? tab.visible;
      }
      foreach (var field in formFields)
      {
        var existingField = existing.formFields?.FirstOrDefault(f => f.id == field.id && f.formTab == field.formTab);
        if (existingField == null) continue;
        field.displayLabel = existingField.displayLabel ?? field.displayLabel;
      }
      return this;
    }
  }

  public class ModuleHelpTextSeeding
  {
    public ModuleHelpTextSectionSeeding whatIsIt { get; set; } = new();
    public ModuleHelpTextSectionSeeding whyUseIt { get; set; } = new();
  }

  public class ModuleHelpTextSectionSeeding
  {
    public string summary { get; set; }
    public List<string> bulletList { get; set; } = new();
  }

  public class ModuleStatusSeeding
  {
    public string color { get; set; }
    public string iconName { get; set; }
    public string displayTitle { get; set; }
    public string renlarenTitle { get; set; }
  }

  public class ModuleChildSeeding
  {
    public string moduleName { get; set; }
    public string moduleInformalName { get; set; }
  }

  public class ModuleReportSeeding
  {
    public string name { get; set; }
    public string path { get; set; }
  }

  public class FormTabSeeding
  {
    public string id { get; set; }
    public string displayLabel { get; set; }
    public string renlarenLabel { get; set; }
    public string link { get; set; }
    public bool? isDefault { get; set; }
    public bool? visible { get; set; }
    public bool visibilityEditable { get; set; }
    public bool hasFormFields { get; set; }
  }
}
