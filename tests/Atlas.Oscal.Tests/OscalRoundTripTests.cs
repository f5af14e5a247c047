/*
 * Checks that the generated OSCAL 1.1.1 POA&M classes round-trip a document through XmlSerializer.
 * The embedded XML is read into OscalPoamPlanOfActionAndMilestonesAssembly and a few of its values
 * are checked. The object is then written back with the same serializer. Both XML texts are parsed
 * and passed through Normalize before they are compared, so the raw string's indentation and the
 * serializer's own xmlns output do not count as differences.
 */
using System.Xml.Linq;
using System.Xml.Serialization;
using OSCAL_1_1_1_poam;
using Xunit;

namespace Atlas.Oscal.Tests;

public class OscalRoundTripTests
{
    // A small OSCAL 1.1.1 plan of action and milestones, written for this test.
    private const string Poam = """
        <plan-of-action-and-milestones xmlns="http://csrc.nist.gov/ns/oscal/1.0" uuid="5f5d4e6a-1c2b-4d3e-8f70-0a1b2c3d4e5f">
          <metadata>
            <title>Test POA&amp;M</title>
            <last-modified>2024-05-01T10:00:00Z</last-modified>
            <version>1.0</version>
            <oscal-version>1.1.1</oscal-version>
          </metadata>
          <import-ssp href="#7a9c0f3e-2b1d-4c5e-9f60-1a2b3c4d5e6f" />
          <observation uuid="0c2e4a6b-8d1f-4a3c-9e5b-7d9f1b3c5e7a">
            <description>
              <p>Audit logs are not reviewed weekly.</p>
            </description>
            <method>EXAMINE</method>
            <collected>2024-04-30T09:00:00Z</collected>
          </observation>
          <risk uuid="1d3f5b7c-9e2a-4b4d-8f6c-8e0a2c4d6f8b">
            <title>Unreviewed audit logs</title>
            <description>
              <p>Incidents may go unnoticed.</p>
            </description>
            <statement>
              <p>Weekly review is required by AU-6.</p>
            </statement>
            <status>open</status>
          </risk>
          <poam-item uuid="2e4a6c8d-0f3b-4c5e-9a7d-9f1b3d5e7a9c">
            <title>Review audit logs weekly</title>
            <description>
              <p>Set up a weekly audit log review.</p>
            </description>
            <related-observation observation-uuid="0c2e4a6b-8d1f-4a3c-9e5b-7d9f1b3c5e7a" />
            <associated-risk risk-uuid="1d3f5b7c-9e2a-4b4d-8f6c-8e0a2c4d6f8b" />
          </poam-item>
        </plan-of-action-and-milestones>
        """;

    [Fact]
    public void Poam_reads_into_the_1_1_1_classes_and_writes_back_equal()
    {
        var serializer = new XmlSerializer(typeof(OscalPoamPlanOfActionAndMilestonesAssembly));
        // Deserialize returns object, hence the cast and the null-forgiving operator; XML that the
        // classes cannot read would throw here.
        var poam = (OscalPoamPlanOfActionAndMilestonesAssembly)serializer.Deserialize(new StringReader(Poam))!;

        Assert.Equal("1.1.1", poam.Metadata.OscalVersion);
        // The two Single calls also require exactly one poam-item and exactly one text part in its
        // title.
        Assert.Equal("Review audit logs weekly", Assert.Single(Assert.Single(poam.PoamItem).Title.Text));

        var written = new StringWriter();
        serializer.Serialize(written, poam);

        // Only elements, attributes and trimmed text decide equality, so any element or attribute
        // the classes lose while reading shows up as a difference.
        Assert.Equal(Normalize(XElement.Parse(Poam)), Normalize(XElement.Parse(written.ToString())));
    }

    // Compares documents by elements, attributes and text; drops the xmlns declarations XmlSerializer adds.
    private static string Normalize(XElement element)
    {
        foreach (var e in element.DescendantsAndSelf())
        {
            e.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
            // Only leaf elements are trimmed, because setting Value on an element with children
            // would replace those children with text.
            if (!e.HasElements) e.Value = e.Value.Trim();
        }
        // DisableFormatting writes everything on one line, so whitespace between elements cannot
        // differ.
        return element.ToString(SaveOptions.DisableFormatting);
    }
}
