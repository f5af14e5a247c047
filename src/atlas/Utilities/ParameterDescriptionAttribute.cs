namespace Atlas.Utilities;

/// <summary>
/// Describes an action or service parameter for readers of the code (EmassExportService.ExportPoam).
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
public class ParameterDescriptionAttribute(string description) : Attribute
{
    public string Description { get; } = description;
}
