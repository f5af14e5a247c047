using atlas.Models;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Models;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.AspNetCore.Http;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Atlas.Web.Tests;

/// <summary>
/// The Word documents of the web API through the program's own services (ProgramServices) on SQLite, read back
/// with DocumentFormat.OpenXml: the SSP documents the export job stores (SspDocBuilder over the plan aggregate), the policy
/// template round trip (DocumentEngineService), the export builder's document (ExportBuilderService over
/// ExportDataService) and a report template's tokens (ExportOrchestrationService), templates stored through
/// FileStorageService in a folder of files.
/// </summary>
public class WordDocumentTests
{
    private const string User = ProgramServices.UserId;

    /// <summary>A Word file written straight with DocumentFormat.OpenXml: its paragraphs, and a table of rows.</summary>
    private static MemoryStream Docx(string[] paragraphs, string[][] rows = null)
    {
        var stream = new MemoryStream();
        using (var document = WordprocessingDocument.Create(stream, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            var body = new W.Body(paragraphs.Select(t => new W.Paragraph(new W.Run(new W.Text(t) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }))));
            if (rows != null)
            {
                var table = body.AppendChild(new W.Table(new W.TableProperties(), new W.TableGrid(rows[0].Select(_ => new W.GridColumn { Width = "2000" }))));
                table.Append(rows.Select(r => new W.TableRow(r.Select(c => new W.TableCell(new W.Paragraph(new W.Run(new W.Text(c))))))));
            }

            document.AddMainDocumentPart().Document = new W.Document(body);
        }

        stream.Position = 0;
        return stream;
    }

    private static async Task<files> Store(FileStorageService storage, ATLASDbContext context, int parentId, string module, string name, Stream content)
    {
        var form = new FormFile(content, 0, content.Length, name, name);
        var upload = await storage.UploadFile(parentId, module, form);
        await storage.SaveFileToStorage(upload, parentId, module, form.Length, "application/vnd.openxmlformats-officedocument.wordprocessingml.document");
        return context.Files.Single(f => f.TrustedStorageName == upload.TrustedStorageName);
    }

    private static string TextOf(Stream docx)
    {
        docx.Position = 0;
        using var document = WordprocessingDocument.Open(docx, false);
        return string.Join("\n", document.MainDocumentPart.Document.Body
            .Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
    }

    [Fact]
    public async Task The_FedRAMP_SSP_document_holds_the_plans_roles_team_controls_ports_interconnections_and_assets()
    {
        using var program = new ProgramServices("user1", "Ann", "Lee");
        using var context = program.Get<ATLASDbContext>();
        context.Tenants.Single().fiPermittedFileExtensions = ".docx";
        context.SecurityPlans.Add(new security_plans { Id = 3, TenantsId = 1, CreatedById = User, SystemOwnerId = User, SystemName = "Payroll Cloud",
            Version = "1.2", UUID = "p-3", Description = "Pays the staff", Status = "Operational", OverallCategorization = "Moderate", bModelSaaS = true });
        context.SystemRoles.Add(new SystemRoles { Id = 1, SecurityPlanId = 3, RoleName = "Payroll Administrator", PrivilegeDescription = "Full access", Functions = "Runs payroll", UUID = "r-1" });
        context.Teams.Add(new Teams { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", MemberId = User, MemberType = "Internal", bISSO = true, bSecurity = true, UUID = "t-1" });
        context.Add(new catalogues { Id = 1, TenantsId = 1, Title = "NIST SP 800-53" });
        context.SecurityControls.Add(new security_controls { Id = 10, TenantsId = 1, CatalogueID = 1, ControlId = "ac-2", SortId = "ac-02", Title = "AC-2 Account Management", Family = "Access Control", Description = "<p>Manage accounts.</p>", UUID = "c-10" });
        context.ControlImplementations.Add(new controlImplementation { Id = 20, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", ControlID = 10, Status = "Fully Implemented",
            Responsibility = "Provider", Implementation = "<p>Accounts are reviewed <b>monthly</b>.</p>", UUID = "ci-20" });
        context.PortsProtocols.Add(new portsProtocols { Id = 30, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", StartPort = 443, EndPort = 443, Protocol = "TCP", Service = "HTTPS", Purpose = "Web traffic", UsedBy = "Payroll portal", UUID = "pp-30" });
        context.Interconnections.Add(new Interconnections { Id = 40, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Name = "Bank Gateway", ConnectionType = "VPN", Status = "Active", CreatedById = User });
        context.Assets.Add(new assets { Id = 50, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Name = "payroll-db-01", AssetCategory = "Hardware", AssetType = "Server", Status = "Active", CreatedById = User });
        await context.SaveChangesAsync();

        Assert.True(await program.Get<Atlas.ServiceContracts.IDocumentEngineService>().ExportSspAsDocument(
            new ExportFileMetaData { Id = 3, Module = "securityplans", Type = "FEDRAMP", Version = "rev4" }, CancellationToken.None));
        var stored = context.Files.Single(f => f.ParentId == 3 && f.ParentModule == "securityplans");
        var saved = await program.Get<Atlas.Application.Interfaces.IFileStorageService>().DownloadFile(3, "securityplans", stored.TrustedStorageName, stored.FileHash);

        var text = TextOf(saved);
        Assert.Contains("Payroll Cloud", text);
        Assert.Contains("Payroll Administrator", text);
        Assert.Contains("Ann Lee", text);
        Assert.Contains("Accounts are reviewed monthly.", text);
        Assert.Contains("443", text);
        Assert.Contains("Bank Gateway", text);
        Assert.Contains("payroll-db-01", text);
        Assert.DoesNotContain("{{", text);

        // The "Team member | Roles" table: one row for the member, its roles listed in the second cell.
        saved.Position = 0;
        using var word = WordprocessingDocument.Open(saved, false);
        var team = word.MainDocumentPart.Document.Body.Descendants<W.Table>().Single(t => t.InnerText.StartsWith("Team memberRoles"));
        var member = Assert.Single(team.Elements<W.TableRow>().Skip(1));
        Assert.Equal("Ann Lee", member.Elements<W.TableCell>().First().InnerText);
        Assert.Contains("Information System Security Officer (ISSO)", member.Elements<W.TableCell>().Last().InnerText);
    }

    [Fact]
    public async Task The_component_document_holds_the_components_control_implementation_when_run_as_the_queued_job()
    {
        using var program = new ProgramServices();
        program.Seed(new security_plans { Id = 3, TenantsId = 1, CreatedById = ProgramServices.UserId, SystemName = "Payroll Cloud", UUID = "p-3" },
            new Components { Id = 7, TenantsId = 1, SecurityPlansId = 3, Title = "Payroll API", CreatedById = ProgramServices.UserId, UUID = "k-7" },
            new catalogues { Id = 1, TenantsId = 1, Title = "NIST SP 800-171" },
            new security_controls { Id = 10, TenantsId = 1, CatalogueID = 1, ControlId = "3.1.1", Title = "3.1.1 - Limit system access", Family = "Access Control", UUID = "c-10" },
            new security_controls { Id = 11, TenantsId = 1, CatalogueID = 1, ControlId = "3.14.1", Title = "3.14.1 - Correct flaws", UUID = "c-11" },
            new controlImplementation { Id = 20, TenantsId = 1, ParentId = 7, ParentModule = "components", ControlID = 10, Status = "Fully Implemented", UUID = "ci-20" },
            // A control without a family leaves the family controls beside it in the requirements.
            new controlImplementation { Id = 21, TenantsId = 1, ParentId = 7, ParentModule = "components", ControlID = 11, Status = "Planned", UUID = "ci-21" });
        using (var context = program.Get<ATLASDbContext>())
        {
            context.Tenants.Single().fiPermittedFileExtensions = ".docx";
            context.SaveChanges();
        }

        // The queued job runs with the request context of the request that queued it, and no HttpContext.
        program.Get<IHttpContextAccessor>().HttpContext = null;
        Assert.True(await program.Get<Atlas.ServiceContracts.IDocumentEngineService>().ExportSspAsDocument(
            new ExportFileMetaData { Module = "components", Id = 7, RelatedId = 3, Type = "CMMC-COMPONENT" }, CancellationToken.None));

        var stored = program.Get<ATLASDbContext>().Files.Single(f => f.ParentModule == "components" && f.ParentId == 7);
        var text = TextOf(await program.Get<Atlas.Application.Interfaces.IFileStorageService>().DownloadFile(7, "components", stored.TrustedStorageName, stored.FileHash));
        Assert.Contains("Access Control", text);
        Assert.Contains("3.1.1", text);
        Assert.Contains("Limit system access", text);
        Assert.DoesNotContain("{{", text);
    }

    [Fact]
    public async Task The_LABS_SSP_document_stored_by_the_export_job_names_the_plans_ISSO_ISSM_and_AO()
    {
        using var program = new ProgramServices();
        program.Seed(new atlasUser { Id = "u2", UserName = "omar", TenantId = 1, FirstName = "Omar", LastName = "Ortiz", Email = "omar@acme.test" },
            new atlasUser { Id = "u3", UserName = "mia", TenantId = 1, FirstName = "Mia", LastName = "Moss", Email = "mia@acme.test" },
            new atlasUser { Id = "u4", UserName = "ada", TenantId = 1, FirstName = "Ada", LastName = "Ames", Email = "ada@acme.test" },
            new security_plans { Id = 3, TenantsId = 1, CreatedById = ProgramServices.UserId, SystemName = "Payroll Cloud", UUID = "p-3",
                PlanInformationSystemSecurityOfficerId = "u2", SystemSecurityManagerId = "u3", PlanAuthorizingOfficialId = "u4" });
        using (var context = program.Get<ATLASDbContext>())
        {
            context.Tenants.Single().fiPermittedFileExtensions = ".docx";
            context.SaveChanges();
        }

        Assert.True(await program.Get<Atlas.ServiceContracts.IDocumentEngineService>().ExportSspAsDocument(
            new ExportFileMetaData { Id = 3, Module = "securityplans", Type = "LABS", FileName = "LABS3", Version = "" }, CancellationToken.None));

        var stored = program.Get<ATLASDbContext>().Files.Single(f => f.ParentId == 3 && f.TrustedDisplayName.StartsWith("Labs-SSP-Export-3_"));
        var text = TextOf(await program.Get<Atlas.Application.Interfaces.IFileStorageService>().DownloadFile(3, "securityplans", stored.TrustedStorageName, stored.FileHash));
        Assert.Contains("Omar Ortiz", text);
        Assert.Contains("omar@acme.test", text);
        // The template's {{ISSO}}, {{ISSM}} and {{AO}} tables, in that order, each name its own person.
        var lines = text.Split('\n');
        Assert.Equal(new[] { "Omar Ortiz", "Mia Moss", "Ada Ames" }, lines.Skip(1).Where((_, i) => lines[i] == "Name"));
        Assert.Contains("mia@acme.test", text);
    }

    [Fact]
    public async Task A_policy_template_goes_to_HTML_and_back_and_exports_with_its_parameters_filled()
    {
        using var program = new ProgramServices();
        var engine = program.Get<Atlas.ServiceContracts.IDocumentEngineService>();
        var html = await engine.GetHTMLFromDocumentStream(Docx(new[] { "Owned by {Owner Name}.", "Reviewed every {Review Period}.", "Escalate to {Escalation Contact}." }), CancellationToken.None);
        Assert.Contains("Owned by {Owner Name}.", html);

        var edited = engine.CreatePolicyTemplateFileFromHTMLString(new files { TrustedDisplayName = "policy.docx" },
            html.Replace("Escalate to", "<b>Always</b> escalate to"));
        var policy = new policies { PolicyParameters = new List<PolicyParameters>
        {
            new() { Name = "Owner Name", Value = "Dana Ruiz" },
            new() { Name = "Review Period", Value = "", Default = "12 months" }
        } };
        var exported = await engine.SetPolicyTemplateParameters(edited.OpenReadStream(), policy, CancellationToken.None);

        var text = TextOf(exported);
        Assert.Contains("Owned by Dana Ruiz.", text);
        Assert.Contains("Reviewed every 12 months.", text);
        Assert.Contains("Always escalate to {Escalation Contact}.", text);
        Assert.Throws<ArgumentException>(() => engine.CreatePolicyTemplateFileFromHTMLString(new files { TrustedDisplayName = "policy.docx" }, ""));
    }

    [Fact]
    public async Task The_export_builder_fills_a_stored_template_with_the_plans_values_and_stores_the_document_under_the_plan()
    {
        using var program = new ProgramServices();
        program.Seed(new security_plans { Id = 3, TenantsId = 1, CreatedById = ProgramServices.UserId, SystemName = "Payroll Cloud", Version = "1.2", Description = "Pays the staff", UUID = "p-3" },
            new assets { Id = 50, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Name = "payroll-db-01", IPAddress = "10.0.4.11", CreatedById = ProgramServices.UserId },
            new assets { Id = 51, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Name = "payroll-web-02", IPAddress = "10.0.4.12", CreatedById = ProgramServices.UserId });
        var context = program.Get<ATLASDbContext>();
        context.Tenants.Single().fiPermittedFileExtensions = ".docx";
        context.SaveChanges();
        var storage = (FileStorageService)program.Get<Atlas.Application.Interfaces.IFileStorageService>();
        var template = await Store(storage, context, 3, "securityplans", "Summary.docx", Docx(
            new[] { "Plan number {{PlanId}}", "System {{PlanName}} version {{PlanVersion}}: {{PlanDescription}}", "Left as is: {{Unmapped}}" },
            new[] { new[] { "Asset", "IP address" }, new[] { "{{AssetName}}", "{{AssetIp}}" } }));
        var service = program.Get<Atlas.Application.Interfaces.IExportBuilderService>();

        // The queued job of GenerateExport.
        var result = await service.GenerateExportFromBuilder(new ExportBuilderConfigs
        {
            Module = new Atlas.Models.Module { RenlaRenInformalName = "securityplans" },
            TemplateFile = template,
            ExportType = "Word",
            TemplateMappings = """
                [{"TagValue":"{{PlanId}}","MappedFieldName":"Id"},{"TagValue":"{{PlanName}}","MappedFieldName":"SystemName"},
                 {"TagValue":"{{PlanVersion}}","MappedFieldName":"Version"},{"TagValue":"{{PlanDescription}}","MappedFieldName":"Description"},
                 {"TagValue":"{{AssetName}}","MappedFieldName":"Assets[*].Name","IsInTable":true},
                 {"TagValue":"{{AssetIp}}","MappedFieldName":"Assets[*].IPAddress","IsInTable":true}]
                """
        }, 3);

        var stored = context.Files.Single(f => f.TrustedDisplayName.StartsWith("Summary.docx_"));
        var text = TextOf(await storage.DownloadFile(3, "securityplans", stored.TrustedStorageName, stored.FileHash));
        Assert.Contains("Plan number 3", text);
        Assert.Contains("System Payroll Cloud version 1.2: Pays the staff", text);
        Assert.Contains("Left as is: {{Unmapped}}", text);
        // The table's row repeats per asset of the plan.
        Assert.Contains("Asset\nIP address\npayroll-db-01\n10.0.4.11\npayroll-web-02\n10.0.4.12", text);
        Assert.Equal("securityplans", result.ModuleName);
        await Assert.ThrowsAsync<InvalidOperationException>(() => service.GenerateExportFromBuilder(new ExportBuilderConfigs
        {
            Module = new Atlas.Models.Module { RenlaRenInformalName = "risks" }, TemplateFile = template, ExportType = "Word", TemplateMappings = "[]"
        }, 3));
    }

    [Fact]
    public async Task The_export_builder_writes_a_date_in_the_chosen_format_when_the_server_reads_dates_day_first()
    {
        using var program = new ProgramServices();
        program.Seed(new security_plans { Id = 3, TenantsId = 1, CreatedById = ProgramServices.UserId, SystemName = "Payroll Cloud", UUID = "p-3" },
            new SystemRoles { Id = 1, TenantsId = 1, SecurityPlanId = 3, RoleName = "ISSO", DateCreated = new DateTime(2024, 3, 5) });
        var context = program.Get<ATLASDbContext>();
        context.Tenants.Single().fiPermittedFileExtensions = ".docx";
        context.SaveChanges();
        var storage = (FileStorageService)program.Get<Atlas.Application.Interfaces.IFileStorageService>();
        var template = await Store(storage, context, 3, "securityplans", "Roles.docx", Docx(
            new[] { "Roles" }, new[] { new[] { "Role", "Since" }, new[] { "{{RoleName}}", "{{RoleSince}}" } }));
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        try
        {
            await program.Get<Atlas.Application.Interfaces.IExportBuilderService>().GenerateExportFromBuilder(new ExportBuilderConfigs
            {
                Module = new Atlas.Models.Module { RenlaRenInformalName = "securityplans" }, TemplateFile = template, ExportType = "Word",
                TemplateMappings = """
                    [{"TagValue":"{{RoleName}}","MappedFieldName":"SystemRoles[*].RoleName","IsInTable":true},
                     {"TagValue":"{{RoleSince}}","MappedFieldName":"SystemRoles[*].DateCreated","IsInTable":true,"DataType":"date-yyyymmdd"}]
                    """
            }, 3);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }

        var stored = context.Files.Single(f => f.TrustedDisplayName.StartsWith("Roles.docx_"));
        Assert.Contains("ISSO\n2024/03/05", TextOf(await storage.DownloadFile(3, "securityplans", stored.TrustedStorageName, stored.FileHash)));
    }

    [Fact]
    public async Task The_export_builder_fills_a_file_tag_after_a_tag_whose_file_is_no_picture_in_the_same_paragraph()
    {
        using var program = new ProgramServices();
        program.Seed(new security_plans { Id = 3, TenantsId = 1, CreatedById = ProgramServices.UserId, SystemName = "Payroll Cloud", UUID = "p-3" },
            new Tags { Id = 1, TenantsId = 1, Title = "Logo" }, new Tags { Id = 2, TenantsId = 1, Title = "Policy" },
            new files { Id = "f-1", TenantsId = 1, ParentId = 3, ParentModule = "securityplans", TrustedDisplayName = "logo.pdf", MimeType = "application/pdf" },
            new files { Id = "f-2", TenantsId = 1, ParentId = 3, ParentModule = "securityplans", TrustedDisplayName = "Access Policy.pdf", MimeType = "application/pdf" },
            new TagsMapping { Id = 1, TenantsId = 1, TagId = 1, ParentId = "f-1", ParentModule = "files" },
            new TagsMapping { Id = 2, TenantsId = 1, TagId = 2, ParentId = "f-2", ParentModule = "files" });
        var context = program.Get<ATLASDbContext>();
        context.Tenants.Single().fiPermittedFileExtensions = ".docx";
        context.SaveChanges();
        var storage = (FileStorageService)program.Get<Atlas.Application.Interfaces.IFileStorageService>();
        var template = await Store(storage, context, 3, "securityplans", "Files.docx", Docx(new[] { "Logo {{Logo}} policy {{Policy}} end" }));

        // A logo tag mapped to a PDF gets no picture; the policy tag after it names its file.
        await program.Get<Atlas.Application.Interfaces.IExportBuilderService>().GenerateExportFromBuilder(new ExportBuilderConfigs
        {
            Module = new Atlas.Models.Module { RenlaRenInformalName = "securityplans" }, TemplateFile = template, ExportType = "Word",
            TemplateMappings = """
                [{"TagValue":"{{Logo}}","MappedFieldName":"Tags.Logo","DataType":"image","OccurrenceNumber":1},
                 {"TagValue":"{{Policy}}","MappedFieldName":"Tags.Policy","DataType":"filename","OccurrenceNumber":1}]
                """
        }, 3);

        var stored = context.Files.Single(f => f.TrustedDisplayName.StartsWith("Files.docx_"));
        Assert.Contains("Logo  policy Access Policy.pdf end", TextOf(await storage.DownloadFile(3, "securityplans", stored.TrustedStorageName, stored.FileHash)));
    }

    [Fact]
    public async Task A_report_templates_tokens_and_table_tokens_are_listed_from_its_stored_Word_file()
    {
        using var program = new ProgramServices();
        var context = program.Get<ATLASDbContext>();
        context.Tenants.Single().fiPermittedFileExtensions = ".docx";
        await context.SaveChangesAsync();
        var storage = (FileStorageService)program.Get<Atlas.Application.Interfaces.IFileStorageService>();
        var template = await Store(storage, context, 1, "exports", "Report.docx",
            Docx(new[] { "Report for <SystemName>, owner <Owner>" }, new[] { new[] { "Port", "Protocol" }, new[] { "<Port>", "<Protocol>" } }));
        context.Exports.Add(new atlas.Models.Exports { UUID = "e-1", Name = "Report", FilesId = template.Id, TenantsId = 1, Active = true });
        await context.SaveChangesAsync();
        var service = program.Get<Atlas.Application.Interfaces.IExportOrchestrationService>();

        var tokens = await service.GetDocTokensAsync("e-1");
        var tables = await service.GetWordTableTagList("e-1", CancellationToken.None);

        Assert.Equal(new[] { "<SystemName>", "<Owner>", "<Port>", "<Protocol>" }, tokens.Select(t => t.TokenValue));
        Assert.Equal(new[] { "<Port>", "<Protocol>" }, Assert.Single(tables).TableTags);
    }
}
