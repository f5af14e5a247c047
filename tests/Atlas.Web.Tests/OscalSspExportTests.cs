using System.Xml.Linq;
using System.Xml.Serialization;
using atlas.Models;
using Atlas.Exports.Contracts;
using Atlas.Exports.Services;
using OSCAL_1_0_4_system_security_plan_v2;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The OSCAL SSP, SAR and POA&amp;M exports of a stored security plan: ExportService → XmlExportStrategy →
/// DataFetcherService → MappingService → OscalMapperFactory → MapperSspOscal111 / MapperSarOscal111 /
/// MapperPoamOscal111 over the security plan services (MegaApi) on SQLite, as the program registers them. The SSP
/// mapper builds the generated SSP classes of OSCAL_1_0_4_system_security_plan_v2 (the only SSP classes there are).
/// </summary>
public class OscalSspExportTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public OscalSspExportTests()
    {
        _program.Seed(new security_plans { Id = 3, TenantsId = 1, CreatedById = ProgramServices.UserId, SystemOwnerId = ProgramServices.UserId,
            SystemName = "Payroll Cloud", Version = "1.2", UUID = "7a3c1f52-0d9e-4b8a-9f61-2c4e5d6a7b81", Description = "Pays the staff",
            Status = "Operational", SystemType = "Major Application", OverallCategorization = "Moderate", DateLastUpdated = new DateTime(2025, 2, 1, 0, 0, 0, DateTimeKind.Utc) });
    }

    public void Dispose() => _program.Dispose();

    /// <summary>The document of the given kind (ssp, sar, poam) the program's ExportService writes for plan 3.</summary>
    private Task<string> Export(string type) => _program.Get<IExportService>().ExportDataAsync(new ExportService.FileMetaData
    {
        Module = "securityplans", Type = type, Format = "xml", Version = "rev5", OscalVersion = "1.1.2", Id = 3
    });

    [Fact]
    public async Task A_stored_security_plan_exports_as_an_OSCAL_SSP_carrying_its_values()
    {
        // A control added from a profile (ProfilesController gives it no Responsibility), an objective made through
        // POST /api/controlObjectives (no OtherId) and a FIPS module saved without notes.
        _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "NIST SP 800-53" },
            new security_controls { Id = 10, TenantsId = 1, CatalogueID = 1, ControlId = "AC-2", Title = "Account Management" },
            new ControlObjective { Id = 1, TenantsId = 1, SecurityControlId = 10, Name = "AC-2b", Description = "managers assigned", ObjectiveType = "objective" },
            new controlImplementation { Id = 20, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", ControlID = 10, Status = "Not Implemented", UUID = "ci-20" },
            new Cryptography { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", bSourceFIPS = true, SourceModule = "OpenSSL FIPS Provider 3.0" });

        var xml = await Export("ssp");

        var ssp = (Oscal_Ssp_System_Security_Plan_ASSEMBLY)new XmlSerializer(typeof(Oscal_Ssp_System_Security_Plan_ASSEMBLY))
            .Deserialize(new StringReader(xml.Trim()));
        Assert.Equal("7a3c1f52-0d9e-4b8a-9f61-2c4e5d6a7b81", ssp.Uuid);
        Assert.Equal("Payroll Cloud", ssp.System_Characteristics.System_Name);
        Assert.Equal("1.2", ssp.Metadata.Version);
        Assert.Contains(ssp.System_Implementation.Component, c => c.Type == "validation" && c.Title.Text.Single() == "OpenSSL FIPS Provider 3.0");
    }

    [Theory]
    [InlineData("sar")]
    [InlineData("poam")]
    public async Task The_SAR_and_POAM_of_a_stored_plan_carry_its_risks_each_naming_the_observations_of_the_issues_mapped_to_it(string type)
    {
        _program.Seed(
            new risks { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Title = "Weak passwords", Status = "Open", UUID = "5d1c0b6e-0000-4000-8000-000000000001" },
            new risks { Id = 2, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Title = "Old TLS", Status = "Closed", UUID = "5d1c0b6e-0000-4000-8000-000000000002" },
            new risks { Id = 3, TenantsId = 1, ParentId = 4, ParentModule = "securityplans", Title = "Another plan's", Status = "Open", UUID = "5d1c0b6e-0000-4000-8000-000000000003" },
            new issues { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Title = "No lockout after failed logins", Status = "Open", IsPoam = true, UUID = "9a90cde2-0000-4000-8000-000000000001" },
            new RiskIssueMappings { Id = 1, TenantsId = 1, RiskId = 1, IssueId = 1, UUID = "m-1" });

        var document = XDocument.Parse((await Export(type)).Trim());
        var risks = document.Descendants().Where(e => e.Name.LocalName == "risk");
        var observations = document.Descendants().Where(e => e.Name.LocalName == "observation").Select(o => (string)o.Attribute("uuid"));
        var related = risks.Select(r => string.Join(",",
            r.Elements().Where(e => e.Name.LocalName == "related-observation").Select(e => (string)e.Attribute("observation-uuid"))));

        Assert.Equal(new[] { "Weak passwords", "Old TLS" }, risks.Select(r => r.Elements().Single(e => e.Name.LocalName == "title").Value));
        Assert.Equal(new[] { "9a90cde2-0000-4000-8000-000000000001" }, observations);
        Assert.Equal(new[] { "9a90cde2-0000-4000-8000-000000000001", "" }, related);
        Assert.Equal(type == "poam" ? ["5d1c0b6e-0000-4000-8000-000000000001"] : new string[0],
            document.Descendants().Where(e => e.Name.LocalName == "associated-risk").Select(e => (string)e.Attribute("risk-uuid")));
    }
}
