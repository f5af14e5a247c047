// Stand-in for the Options type of the AspNetCore.HealthChecks.UI package (not served here): the page
// address and the custom stylesheets the UI page links.
namespace HealthChecks.UI.Configuration;

public class Options
{
    internal List<string> CustomStylesheets { get; } = new();

    public string UIPath { get; set; } = "/healthchecks-ui";

    public string ApiPath { get; set; } = "/healthchecks-api";

    public Options AddCustomStylesheet(string path)
    {
        CustomStylesheets.Add(path);
        return this;
    }
}
