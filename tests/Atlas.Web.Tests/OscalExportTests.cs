using System.Xml.Serialization;
using atlas.Models;
using Atlas.Exports.Contracts;
using Atlas.Exports.Services;
using OSCAL_1_0_0_complete_schema;
using Xunit;
using Microsoft.AspNetCore.Http;
using System.Text;
using YamlDotNet.Serialization;
using atlas.Controllers;

namespace Atlas.Web.Tests;

/// <summary>
/// The OSCAL export (atlas/Exports) of a stored profile: ExportService → XmlExportStrategy → DataFetcherService →
/// MappingService → OscalMapperFactory → MapperPrfOscal111 over SecurityProfileService and the repository, on SQLite,
/// as the program registers them; and of a stored catalog (MapperCatOscal111 over CatalogService and ControlExternalMappingService).
/// VolpeController's converter (/api/oscal/Converter) turns an OSCAL XML file into YAML that reads back.
/// </summary>
public class OscalExportTests : IDisposable
{
    private const string User = ProgramServices.UserId;
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    private Task<string> Export(string module, string type, int id) => _program.Get<IExportService>().ExportDataAsync(new ExportService.FileMetaData
    {
        Module = module, Type = type, Format = "xml", Version = "rev5", OscalVersion = "1.1.2", Id = id
    });

    [Fact]
    public async Task A_stored_profile_exports_as_OSCAL_XML_naming_its_controls()
    {
        using var context = _program.Get<ATLASDbContext>();
        context.Add(new catalogues { Id = 1, Title = "NIST SP 800-53", TenantsId = 1, CreatedById = User });
        context.SecurityControls.AddRange(
            new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-2", Title = "Account Management", TenantsId = 1, CreatedById = User },
            new security_controls { Id = 2, CatalogueID = 1, ControlId = "AC-3", OtherId = "ac-3.custom", Title = "Access Enforcement", TenantsId = 1, CreatedById = User });
        context.Profiles.Add(new profiles { Id = 5, Name = "Moderate baseline", UUID = "3f1b5c1e-0000-4000-8000-000000000005",
            TenantsId = 1, CreatedById = User, DateLastUpdated = new DateTime(2024, 1, 31, 0, 0, 0, DateTimeKind.Utc) });
        context.ProfileMapping.AddRange(
            new profileMapping { Id = 1, ProfileID = 5, ControlID = 1, TenantsId = 1, CreatedById = User },
            new profileMapping { Id = 2, ProfileID = 5, ControlID = 2, TenantsId = 1, CreatedById = User });
        context.SaveChanges();

        var xml = await Export("profiles", "profile", 5);

        var profile = (Oscal_Profile_Profile_ASSEMBLY)new XmlSerializer(typeof(Oscal_Profile_Profile_ASSEMBLY))
            .Deserialize(new StringReader(xml.Trim()));
        Assert.Equal("3f1b5c1e-0000-4000-8000-000000000005", profile.Uuid);
        Assert.Equal("Moderate baseline", Assert.Single(profile.Metadata.Title.Text));
        Assert.Equal(new[] { "AC-2", "ac-3.custom" }, Assert.Single(Assert.Single(profile.Import).Include_Controls).With_Id);
    }

    [Fact]
    public async Task A_stored_catalog_exports_as_OSCAL_XML_with_its_controls_parameters_objectives_and_mappings()
    {
        using var context = _program.Get<ATLASDbContext>();
        context.Add(new catalogues { Id = 7, Title = "NIST SP 800-53 Rev 5", UUID = "9a1b2c3d-0000-4000-8000-000000000007", TenantsId = 1,
            CreatedById = User, DateLastUpdated = new DateTime(2024, 3, 1, 0, 0, 0, DateTimeKind.Utc) });
        context.SecurityControls.AddRange(
            new security_controls { Id = 1, CatalogueID = 7, ControlId = "AC-2", Family = "Access Control", Title = "Account Management",
                Description = "Manage accounts.", TenantsId = 1, CreatedById = User },
            new security_controls { Id = 2, CatalogueID = 7, ControlId = "AC-3", Family = "Access Control", Title = "Access Enforcement",
                Description = "Enforce access.", TenantsId = 1, CreatedById = User });
        context.ControlParameter.Add(new ControlParameter { Id = 1, SecurityControlId = 1, ParameterId = "ac-02_odp.01",
            Text = "account types", TenantsId = 1, CreatedById = User });
        context.ControlObjective.Add(new ControlObjective { Id = 1, SecurityControlId = 1, OtherId = "ac-2_smt.a", Name = "a.",
            Description = "Define and document account types.", TenantsId = 1, CreatedById = User });
        context.controlExternalMappings.Add(new controlExternalMappings { Id = 1, ParentControlId = 2, UUID = "5e0c1f7a-0000-4000-8000-000000000001",
            Catalog = "ISO 27001", ControlId = "A.9.4.1", Title = "Information access restriction", TenantsId = 1, CreatedById = User });
        context.SaveChanges();

        var xml = await Export("catalogues", "catalog", 7);

        var catalog = (Oscal_Catalog_Catalog_ASSEMBLY)new XmlSerializer(typeof(Oscal_Catalog_Catalog_ASSEMBLY))
            .Deserialize(new StringReader(xml.Trim()));
        Assert.Equal("9a1b2c3d-0000-4000-8000-000000000007", catalog.Uuid);
        Assert.Equal("NIST SP 800-53 Rev 5", Assert.Single(catalog.Metadata.Title.Text));
        var group = Assert.Single(catalog.Group);
        Assert.Equal("Access Control", Assert.Single(group.Title.Text));
        Assert.Equal("ac", group.Id);
        Assert.Equal(new[] { "ac-2", "ac-3" }, group.Control.Select(c => c.Id));
        var ac2 = group.Control[0];
        Assert.Equal("account types", Assert.Single(Assert.Single(ac2.Param).Label.Text));
        Assert.Equal("Define and document account types.", Assert.Single(Assert.Single(Assert.Single(ac2.Part).P).Text));
        Assert.Contains(group.Control[1].Prop, p => p.Name == "alt-identifier" && p.Value == "ISO 27001 - A.9.4.1");
    }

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
