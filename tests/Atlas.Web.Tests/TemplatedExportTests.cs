using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.Models;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Atlas.Web.Tests;

/// <summary>
/// The templated export (ExportConfigService, as ServicesInjection registers it, on SQLite): an export record's
/// configuration fills its stored Word or Excel template with a security plan's values and records, read back
/// with DocumentFormat.OpenXml and ClosedXML.
/// </summary>
public class TemplatedExportTests : IDisposable
{
    private const string Docx = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
    private readonly ProgramServices _program = new("alice", "Alice", "Ames");

    public TemplatedExportTests()
    {
        using var context = _program.Get<ATLASDbContext>();
        context.Tenants.Single().fiPermittedFileExtensions = ".docx,.xlsx,.txt";
        context.SecurityPlans.Add(new security_plans { Id = 1, TenantsId = 1, SystemName = "Harbor Ledger", Version = "2.1", CreatedById = "u1" });
        context.Assets.AddRange(
            new assets { Id = 1, TenantsId = 1, ParentId = 1, ParentModule = "securityplans", Name = "ledger-db-01", IPAddress = "10.0.4.11", CreatedById = "u1" },
            new assets { Id = 2, TenantsId = 1, ParentId = 1, ParentModule = "securityplans", Name = "ledger-web-02", IPAddress = "10.0.4.12", CreatedById = "u1" });
        context.SaveChanges();
    }

    public void Dispose() => _program.Dispose();

    /// <summary>The template stored as an export's file, and the export record with its configuration.</summary>
    private async Task<int> Export(string name, string contentType, Stream template, string config)
    {
        using var scope = _program.Scope();
        var storage = scope.ServiceProvider.GetRequiredService<IFileStorageService>();
        var form = new FormFile(template, 0, template.Length, name, name);
        var upload = await storage.UploadFile(1, "exports", form);
        await storage.SaveFileToStorage(upload, 1, "exports", form.Length, contentType);
        var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
        var export = new atlas.Models.Exports
        {
            UUID = name, Name = name, TenantsId = 1, Active = true, ExportConfig = config,
            FilesId = context.Files.Single(f => f.TrustedStorageName == upload.TrustedStorageName).Id
        };
        context.Exports.Add(export);
        await context.SaveChangesAsync();
        return export.Id;
    }

    private const string AssetRows = """
        {"Name":"Assets","Iterate":"all","WorksheetIndex":0,"WordSectionIndex":0,"WordSectionTableIndex":0,"OffsetTop":ROW,"OffsetLeft":0,
         "DataObjects":[{"Name":"AssetExportModel","SourceType":"entityframework","SourcePath":"GetAllAssetsBySecurityPlan"}],
         "DataElements":[{"Label":"{{AssetName}}","Function":"GetPropertyValue","Parameters":["AssetExportModel","Name",0]},
                         {"Label":"{{AssetIp}}","Function":"GetPropertyValue","Parameters":["AssetExportModel","IPAddress",0]}]}
        """;

    [Fact]
    public async Task A_Word_template_gets_the_plans_values_a_row_per_asset_its_title_and_properties()
    {
        var template = new MemoryStream();
        using (var document = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            static W.Paragraph Text(string text) => new(new W.Run(new W.Text(text)));
            static W.TableRow Row(params string[] cells) => new(cells.Select(c => new W.TableCell(Text(c))));
            document.AddMainDocumentPart().Document = new W.Document(new W.Body(Text("{DOCUMENTTITLE}"), Text("System: {{SystemName}} (version {{Version}})"),
                new W.Table(new W.TableGrid(new W.GridColumn(), new W.GridColumn()), Row("Asset", "IP address"), Row("{{AssetName}}", "{{AssetIp}}")), Text("")));
            document.PackageProperties.Title = "{{SystemName}}";
            document.PackageProperties.Subject = "Ledger summary";
        }
        template.Position = 0;
        var exportId = await Export("Summary.docx", Docx, template, """
            {"ExportConfigName":"Summary","StartDelimiter":"{{","EndDelimiter":"}}","Sequences":[
             {"Name":"Plan","DataObjects":[{"Name":"SecurityPlanExportModel","SourceType":"entityframework","SourcePath":"GetSecurityPlan"}],
              "DataElements":[{"Label":"{{SystemName}}","Function":"GetPropertyValue","Parameters":["SecurityPlanExportModel","SystemName",0]},
                              {"Label":"{{Version}}","Function":"GetPropertyValue","Parameters":["SecurityPlanExportModel","Version",0]}]},
            """ + AssetRows.Replace("ROW", "1") + "]}");

        var result = await _program.Scope().ServiceProvider.GetRequiredService<IExportConfigService>().GenerateExport(exportId, 1, new Dictionary<string, string>());

        var file = new MemoryStream();
        await result.FileStream.CopyToAsync(file); // as ExportController stores it
        using var saved = WordprocessingDocument.Open(file, false);
        var body = saved.MainDocumentPart.Document.Body;
        Assert.Equal(new[] { "Ledger summary", "System: Harbor Ledger (version 2.1)", "" }, body.Elements<W.Paragraph>().Select(p => p.InnerText));
        Assert.Equal(new[] { "Asset|IP address", "ledger-db-01|10.0.4.11", "ledger-web-02|10.0.4.12" },
            body.Descendants<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText))));
        Assert.Equal("Harbor Ledger", saved.PackageProperties.Title);
    }

    [Fact]
    public async Task An_Excel_template_gets_a_row_per_asset_from_the_configured_row_and_another_file_type_is_refused()
    {
        var template = new MemoryStream();
        using (var workbook = new XLWorkbook())
        {
            workbook.AddWorksheet("Assets").Cell("A1").Value = "Asset";
            workbook.SaveAs(template);
        }
        template.Position = 0;
        var config = """{"ExportConfigName":"Assets","Sequences":[""" + AssetRows.Replace("ROW", "2") + "]}";
        var exportId = await Export("Assets.xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", template, config);
        var notes = await Export("Notes.txt", "text/plain", new MemoryStream("{{AssetName}}"u8.ToArray()), config);
        var service = _program.Scope().ServiceProvider.GetRequiredService<IExportConfigService>();

        var result = await service.GenerateExport(exportId, 1, new Dictionary<string, string>());

        using var saved = new XLWorkbook(result.FileStream);
        var sheet = saved.Worksheet(1);
        Assert.Equal(("Asset", "ledger-db-01", "10.0.4.11", "ledger-web-02"),
            (sheet.Cell("A1").GetString(), sheet.Cell("A2").GetString(), sheet.Cell("B2").GetString(), sheet.Cell("A3").GetString()));
        await Assert.ThrowsAsync<NotSupportedException>(() => service.GenerateExport(notes, 1, new Dictionary<string, string>()));
    }

    [Fact]
    public async Task The_PCI_requirements_generator_fills_the_label_with_each_requirements_section()
    {
        _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "PCI DSS" },
            new security_controls { Id = 10, TenantsId = 1, CatalogueID = 1, ControlId = "1.1.1", Title = "Security policies documented", Family = "Network security controls",
                Description = "<p>All security policies are documented.</p>", UUID = "c-10" },
            new controlImplementation { Id = 20, TenantsId = 1, ParentId = 1, ParentModule = "securityplans", ControlID = 10, Status = "In Place", UUID = "ci-20" });
        var template = new MemoryStream();
        using (var document = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            document.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("{{PCI1}}")))));
        template.Position = 0;
        var exportId = await Export("Pci.docx", Docx, template, """
            {"ExportConfigName":"PCI","StartDelimiter":"{{","EndDelimiter":"}}","Sequences":[{"Name":"Requirement 1","DataObjects":[],
             "DataElements":[{"Label":"{{PCI1}}","Function":"MarkupForWord","Parameters":["PCIRequirementsMarkupGenerator","1"]}]}]}
            """);

        var result = await _program.Scope().ServiceProvider.GetRequiredService<IExportConfigService>().GenerateExport(exportId, 1, new Dictionary<string, string>());

        var file = new MemoryStream();
        await result.FileStream.CopyToAsync(file);
        using var saved = WordprocessingDocument.Open(file, false);
        var text = saved.MainDocumentPart.Document.Body.InnerText;
        Assert.Contains("Network security controls", text);
        Assert.Contains("All security policies are documented.", text);
        Assert.DoesNotContain("Task", text);
    }

    [Fact]
    public async Task A_templates_tokens_are_found_by_its_own_delimiters_and_its_record_saves_without_a_configuration()
    {
        var template = new MemoryStream();
        using (var document = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            document.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("System: [[SystemName]] ([[Version]])")))));
        template.Position = 0;
        await Export("Brief.docx", Docx, template, """{"ExportConfigName":"Brief","StartDelimiter":"[[","EndDelimiter":"]]","Sequences":[]}""");
        var service = _program.Scope().ServiceProvider.GetRequiredService<IExportOrchestrationService>();

        var tokens = await service.GetDocTokensAsync("Brief.docx");
        var updated = await service.UpdateExportRecord("Brief.docx", new Atlas.Application.Models.ExportsUpdateModel { Name = "Brief", Active = true }, default);

        Assert.Equal(new[] { "[[SystemName]]", "[[Version]]" }, tokens.Select(t => t.TokenValue));
        Assert.Equal("", updated.ExportConfig);
    }
}
