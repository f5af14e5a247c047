/*
 * Tags a field with a read-only profile URL string, at most once per field and without
 * inheritance.
 */
namespace Atlas.Exports.Models.OSCAL;

[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public sealed class ProfileInfoAttribute : Attribute
{
    public ProfileInfoAttribute(string profileUrl)
    {
        ProfileUrl = profileUrl;
    }

    public string ProfileUrl { get; }
}
