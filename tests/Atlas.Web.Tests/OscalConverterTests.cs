using System.Text;
using atlas.Controllers;
using Microsoft.AspNetCore.Http;
using Xunit;
using YamlDotNet.Serialization;

namespace Atlas.Web.Tests;

/// <summary>
/// VolpeController's file converter (/api/oscal/Converter) as a user turns an OSCAL XML file into YAML:
/// the answer is YAML that reads back with the element's attributes, values and repeated children.
/// </summary>
public class OscalConverterTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task An_xml_file_converts_to_yaml_that_reads_back()
    {
        var xml = Encoding.UTF8.GetBytes("<catalog uuid=\"c-1\"><title>Controls: access</title><control id=\"ac-1\"/><control id=\"ac-2\"/></catalog>");
        var file = new FormFile(new MemoryStream(xml), 0, xml.Length, "file", "catalog.xml");

        var yaml = ProgramServices.Value<string>(await _program.Controller<VolpeController>().Converter(file, "yaml"));
        var catalog = (Dictionary<object, object>)((Dictionary<object, object>)new DeserializerBuilder().Build().Deserialize<object>(yaml))["catalog"];

        Assert.Equal(("c-1", "Controls: access"), (catalog["uuid"], catalog["title"]));
        Assert.Equal(new[] { "ac-1", "ac-2" }, ((List<object>)catalog["control"]).Select(c => ((Dictionary<object, object>)c)["id"]));
    }
}
