/*
 * Attribute for classes only, storing a form title string in a private field.
 */
namespace Atlas.DocumentSubSystem;

[AttributeUsage(AttributeTargets.Class)]
public class FormAttribute : Attribute
{
    private readonly string _titleName;
    public FormAttribute(string titleName)
    {
        _titleName = titleName;
    }
}
