using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Models;
using Atlas.ServiceContracts;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The Excel workbooks through the program's own services and registrations (AddServices, AddInfrastructure,
/// AddFileStore) on SQLite: an eMASS PPSM workbook filled from its template with a plan's ports, a FedRAMP POA&amp;M
/// workbook with its open items, the FedRAMP test case procedures workbooks (rev4, rev5) the documents route
/// stores, a questionnaire's responses and a report builder export, each read back. A report shared by email
/// shows its title as text.
/// </summary>
public class ExcelWorkbookTests : IDisposable
{
    private readonly ProgramServices _program = new("alice", "Alice", "Ames");

    public ExcelWorkbookTests()
    {
        using var context = _program.Get<ATLASDbContext>();
        context.Tenants.Single().feMASS = true;
        context.SecurityPlans.Add(new security_plans { Id = 1, TenantsId = 1, SystemName = "Harbor Ledger", OverallCategorization = "Moderate", SystemOwnerId = "u1", LastUpdatedById = "u1", CspOrgName = "Acme Cloud" });
        context.SaveChanges();
    }

    public void Dispose() => _program.Dispose();

    private static XLWorkbook Read(Stream file)
    {
        var copy = new MemoryStream();
        using (file)
        {
            file.CopyTo(copy);
        }
        return new XLWorkbook(copy);
    }

    [Fact]
    public async Task The_eMASS_PPSM_workbook_lists_the_plan_owner_and_each_port_from_row_9()
    {
        using var scope = _program.Scope();
        var plan = await scope.ServiceProvider.GetRequiredService<ATLASDbContext>().SecurityPlans.SingleAsync();
        var ports = new[]
        {
            new PortsProtocolsViewModel { UUID = "p-1", StartPort = 443, EndPort = 443, Protocol = "TCP", Service = "HTTPS", Boundaries = ["1. Ext to DoD GW (In)", "12. Enclave to Enclave GW (Out)"], SourceName = "Clerk LAN", VPN = true, Purpose = "Ledger web UI" },
            new PortsProtocolsViewModel { UUID = "p-2", StartPort = 5432, EndPort = 5433, Protocol = "TCP", Service = "PostgreSQL", Boundaries = [] },
        };

        var file = await scope.ServiceProvider.GetRequiredService<IEmassExportService>().EmassPPSMExport(plan, ports, default);

        using var sheet = Read(file.FileStream);
        var ws = sheet.Worksheet(1);
        Assert.Equal("Harbor Ledger", ws.Cell("C5").GetString());
        Assert.Equal("Alice Ames", ws.Cell("F4").GetString());
        Assert.Equal(("p-1", "443", "1. Ext to DoD GW (In);\n12. Enclave to Enclave GW (Out)", "Clerk LAN", "Yes"),
            (ws.Cell("A9").GetString(), ws.Cell("F9").GetString(), ws.Cell("G9").GetString(), ws.Cell("H9").GetString(), ws.Cell("R9").GetString()));
        // a port with no boundary is flagged on its cell
        Assert.Equal(("5432 - 5433", "No boundaries selected for PostgreSQL."), (ws.Cell("F10").GetString(), ws.Cell("G10").GetComment().Text));
    }

    [Fact]
    public async Task The_FedRAMP_POAM_workbook_puts_open_items_on_the_first_sheet_and_closed_ones_on_the_second()
    {
        using var scope = _program.Scope();
        var plan = await scope.ServiceProvider.GetRequiredService<ATLASDbContext>().SecurityPlans.SingleAsync();
        var issues = new List<issues>
        {
            new() { Id = 7, Title = "Outdated TLS", Description = "<p>TLS 1.0 enabled</p>", Status = "Open", SeverityLevel = "High", AssetIdentifier = "app-02", DueDate = new DateTime(2027, 3, 1) },
            new() { Id = 8, Title = "Stale account", Description = "Removed", Status = "Closed", SeverityLevel = "Low", AssetIdentifier = "db-01", DueDate = new DateTime(2026, 1, 1), DateCompleted = new DateTime(2026, 2, 1) },
        };

        var file = await scope.ServiceProvider.GetRequiredService<IFedrampExportService>().ExportFedRampSecurityPlanPoams(plan, issues,
            Atlas.Application.Enums.ExportEnums.FedRAMPVersion.rev5, default);

        using var workbook = Read(file);
        var (open, closed) = (workbook.Worksheet(1), workbook.Worksheet(2));
        Assert.Equal(("Acme Cloud", "Harbor Ledger"), (open.Cell("A3").GetString(), open.Cell("B3").GetString()));
        Assert.Equal(("Outdated TLS", "TLS 1.0 enabled", "app-02"), (open.Cell("C6").GetString(), open.Cell("D6").GetString(), open.Cell("G6").GetString()));
        Assert.Equal("Stale account", closed.Cell("C6").GetString());
        Assert.True(open.Cell("C7").IsEmpty());
    }

    [Fact]
    public async Task A_FedRAMP_POAM_item_without_vendor_dependency_or_deviation_gets_NA_for_vendor_and_rationale()
    {
        using var scope = _program.Scope();
        var plan = await scope.ServiceProvider.GetRequiredService<ATLASDbContext>().SecurityPlans.SingleAsync();
        var issues = new List<issues> { new() { Id = 7, Title = "Outdated TLS", Status = "Open", SeverityLevel = "High", OperationalRequirement = "No", DueDate = new DateTime(2027, 3, 1) } };

        var file = await scope.ServiceProvider.GetRequiredService<IFedrampExportService>().ExportFedRampSecurityPlanPoams(plan, issues,
            Atlas.Application.Enums.ExportEnums.FedRAMPVersion.rev5, default);

        using var workbook = Read(file);
        var open = workbook.Worksheet(1);
        Assert.Equal(("No", "N/A", "N/A", "N/A"), (open.Cell("P6").GetString(), open.Cell("Q6").GetString(), open.Cell("R6").GetString(), open.Cell("X6").GetString()));
        Assert.False(open.Cell("R6").HasComment || open.Cell("X6").HasComment);
    }

    [Fact]
    public async Task The_FedRAMP_test_case_procedures_workbooks_label_each_column_the_export_writes_with_what_it_holds()
    {
        _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "ac-2", Title = "Account Management" },
            new controlImplementation
            {
                Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", Status = "Implemented", IsPublic = true,
                Tests = [new ControlTest { TenantsId = 1, TestCriteria = "AC.2.1 Examine", CreatedById = "u1", ControlTestResults = [new ControlTestResult
                {
                    TenantsId = 1, ParentAssessmentId = 1, CreatedById = "u1", Result = "Fail", Observations = "Dormant accounts", Evidence = "User list",
                    Gaps = "No review", IdentifiedRisk = "Account takeover", Likelihood = "3 High", Impact = "2 Moderate", RecommendationForMitigation = "Disable after 35 days"
                }] }]
            });
        using (var context = _program.Get<ATLASDbContext>())
        {
            context.Tenants.Single().fiPermittedFileExtensions = ".xlsx";
            context.SaveChanges();
        }

        foreach (var (version, labels) in new[]
        {
            ("rev4", "H Observations|I Implementation Status|J Assessment Result|K Identified Risk|L Likelihood|M Impact|O Identified Risk|P Mitigation|Q Gaps|R Assessor"),
            ("rev5", "H Observations|I Evidence|J Assessment Result|K Identified Risk|L Likelihood|M Impact|O Mitigation|P Gaps"),
        })
        {
            var upload = ProgramServices.Value<UploadCompletionResult>(await _program.Controller<atlas.Controllers.DocumentsController>()
                .ExportFedrampTestCaseProcedures(_program.Get<IFedrampExportService>(), "securityplans", 1, version));
            using var workbook = Read(await _program.Get<IFileStorageService>().DownloadFile(1, "securityplans", upload.TrustedStorageName, upload.FileHash));
            var ac = workbook.Worksheet("AC");
            // the label over each column the export fills on AC-2's row (4) names what it put there
            foreach (var (column, label) in labels.Split('|').Select(l => (l[..1], l[2..])))
            {
                Assert.Equal((version, column, label, false), (version, column, ac.Cell(column + "2").GetString(), ac.Cell(column + "4").IsEmpty()));
            }
        }
    }

    [Fact]
    public async Task The_components_eMASS_export_writes_only_its_POAM_items_and_an_unknown_component_is_not_found()
    {
        using (var scope = _program.Scope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Components.AddRange(
                new Components { Id = 1, TenantsId = 1, SecurityPlansId = 1, Title = "Ledger API", Status = "Active", ComponentType = "software", ComponentOwnerId = "u1", CreatedById = "u1", IsPublic = true },
                new Components { Id = 2, TenantsId = 1, SecurityPlansId = 1, Title = "Berth Scheduler", Status = "Active", ComponentType = "software", ComponentOwnerId = "u1", CreatedById = "u1", IsPublic = true });
            context.Issues.AddRange(
                new issues { Id = 1, TenantsId = 1, Title = "Outdated TLS", Description = "TLS 1.0 enabled", IsPoam = true, ParentId = 1, ParentModule = "components", ComponentId = 1, Status = "Open", SeverityLevel = "High", IssueOwnerId = "u1", CreatedById = "u1", DueDate = new DateTime(2027, 3, 1) },
                new issues { Id = 2, TenantsId = 1, Title = "Banner typo", Description = "Not a POA&M item", ParentId = 1, ParentModule = "components", ComponentId = 1, Status = "Open", SeverityLevel = "Low", IssueOwnerId = "u1", CreatedById = "u1" },
                new issues { Id = 3, TenantsId = 1, Title = "Berth overlap", Description = "Another component's", IsPoam = true, ParentId = 2, ParentModule = "components", ComponentId = 2, Status = "Open", SeverityLevel = "High", IssueOwnerId = "u1", CreatedById = "u1" });
            context.SaveChanges();
        }

        using var requestScope = _program.Scope();
        var services = requestScope.ServiceProvider;
        var controller = ActivatorUtilities.CreateInstance<atlas.Controllers.ComponentsController>(services);
        controller.ControllerContext = new ControllerContext
        {
            HttpContext = new Microsoft.AspNetCore.Http.DefaultHttpContext
            {
                User = new System.Security.Claims.ClaimsPrincipal(new System.Security.Claims.ClaimsIdentity([new System.Security.Claims.Claim(System.Security.Claims.ClaimTypes.Name, "alice")], "test"))
            }
        };
        var (issueService, exporter) = (services.GetRequiredService<IIssueService>(), services.GetRequiredService<IEmassExportService>());

#pragma warning disable CS0618 // the route is marked obsolete
        var file = Assert.IsType<FileStreamResult>(await controller.EmassExport(issueService, exporter, 1));
        Assert.IsType<NotFoundResult>(await controller.EmassExport(issueService, exporter, 99));
#pragma warning restore CS0618

        using var workbook = Read(file.FileStream);
        var ws = workbook.Worksheet(1);
        Assert.Equal(("Harbor Ledger", "TLS 1.0 enabled"), (ws.Cell("D5").GetString(), ws.Cell("C8").GetString()));
        Assert.True(ws.Row(9).IsEmpty());
    }

    [Fact]
    public async Task The_eMASS_SAR_search_results_list_only_the_findings_of_the_last_30_days()
    {
        _program.Seed(
            new issues { Id = 1, TenantsId = 1, Title = "Fresh scan finding", ParentId = 1, ParentModule = "securityplans", Status = "Open", SeverityLevel = "High", IssueOwnerId = "u1", CreatedById = "u1", DateCreated = DateTime.UtcNow.AddDays(-5) },
            new issues { Id = 2, TenantsId = 1, Title = "Last year's finding", ParentId = 1, ParentModule = "securityplans", Status = "Open", SeverityLevel = "High", IssueOwnerId = "u1", CreatedById = "u1", DateCreated = DateTime.UtcNow.AddDays(-400) });
        var data = await _program.Get<ISecurityPlanService>().MegaApi(1);

        var file = await _program.Get<IEmassExportService>().ExportEmassSARSAP(data, default);

        using var workbook = Read(file.FileStream);
        var report = workbook.Worksheet("Security Test Report");
        Assert.Equal(("Fresh scan finding", ""), (report.Cell("B17").GetString(), report.Cell("B18").GetString()));
    }

    [Fact]
    public async Task The_eMASS_SAP_assessment_methods_list_the_plans_STIG_and_other_components_alike()
    {
        _program.Seed(
            new Components { Id = 1, TenantsId = 1, Title = "Windows Server 2019 Security Technical Implementation Guide", Status = "Active", ComponentType = "software", ComponentOwnerId = "u1", CreatedById = "u1", IsPublic = true },
            new Components { Id = 2, TenantsId = 1, Title = "Ledger web app", Status = "Active", ComponentType = "software", ComponentOwnerId = "u1", CreatedById = "u1", IsPublic = true },
            new ComponentMappings { Id = 1, TenantsId = 1, SecurityPlanId = 1, ComponentId = 1, CreatedById = "u1", LastUpdatedById = "u1", UUID = "m-1" },
            new ComponentMappings { Id = 2, TenantsId = 1, SecurityPlanId = 1, ComponentId = 2, CreatedById = "u1", LastUpdatedById = "u1", UUID = "m-2" });
        var data = await _program.Get<ISecurityPlanService>().MegaApi(1);

        var file = await _program.Get<IEmassExportService>().ExportEmassSARSAP(data, default);

        using var workbook = Read(file.FileStream);
        var methods = workbook.Worksheet("Assessment Methods");
        Assert.Equal(["Windows Server 2019 Security Technical Implementation Guide", "Ledger web app"],
            new[] { methods.Cell("B7").GetString(), methods.Cell("B8").GetString() });
    }

    [Fact]
    public async Task The_eMASS_SLCM_export_under_the_DoD_default_setting_takes_a_control_with_no_responsibility()
    {
        _program.Seed(new ComplianceSettings { Id = 2, TenantsId = 1, Title = "DoD Default Setting" },
            new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "ac-2", Title = "Account Management" },
            new controlImplementation { Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", Status = "Implemented", IsPublic = true });
        using (var context = _program.Get<ATLASDbContext>())
        {
            context.SecurityPlans.Single().ComplianceSettingsId = 2;
            context.Tenants.Single().fiPermittedFileExtensions = ".xlsm";
            context.SaveChanges();
        }

        Assert.True(await _program.Get<IEmassExportService>().ExportEmassSlcm(1));
    }

    [Fact]
    public async Task The_eMASS_POAM_dates_a_closed_item_without_a_completion_date_by_its_last_update()
    {
        _program.Seed(new issues { Id = 1, TenantsId = 1, Title = "Stale account", Description = "Removed", IsPoam = true, ParentId = 1, ParentModule = "securityplans", Status = "Closed", SeverityLevel = "Low", IssueOwnerId = "u1", CreatedById = "u1", DueDate = new DateTime(2026, 1, 1), DateLastUpdated = new DateTime(2026, 2, 1) });
        var updated = _program.Get<ATLASDbContext>().Issues.Single().DateLastUpdated!.Value;
        var data = await _program.Get<ISecurityPlanService>().MegaApi(1);

        var file = await _program.Get<IEmassExportService>().ExportEmassSspPoams(data, "alice", default);

        using var workbook = Read(file.FileStream);
        Assert.Equal("Completed " + updated.ToShortDateString(), workbook.Worksheet(1).Cell("M8").GetString());
    }

    [Fact]
    public async Task A_component_without_a_plan_exports_its_POAM_items_under_its_own_title()
    {
        _program.Seed(
            new Components { Id = 3, TenantsId = 1, Title = "Gate Sensors", Status = "Active", ComponentType = "hardware", ComponentOwnerId = "u1", CreatedById = "u1", IsPublic = true },
            new issues { Id = 4, TenantsId = 1, Title = "Default password", Description = "Factory password kept", IsPoam = true, ParentId = 3, ParentModule = "components", ComponentId = 3, Status = "Open", SeverityLevel = "High", IssueOwnerId = "u1", CreatedById = "u1", DueDate = new DateTime(2027, 3, 1) });

#pragma warning disable CS0618 // the route is marked obsolete
        var file = Assert.IsType<FileStreamResult>(await _program.Controller<atlas.Controllers.ComponentsController>()
            .EmassExport(_program.Get<IIssueService>(), _program.Get<IEmassExportService>(), 3));
#pragma warning restore CS0618

        using var workbook = Read(file.FileStream);
        var ws = workbook.Worksheet(1);
        Assert.Equal(("Gate Sensors", "Factory password kept"), (ws.Cell("D5").GetString(), ws.Cell("C8").GetString()));
    }

    [Fact]
    public async Task A_questionnaires_responses_workbook_has_a_row_per_response_with_each_answer_under_its_question()
    {
        using (var scope = _program.Scope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Questionnaires.Add(new Questionnaires { Id = 3, Title = "Access review", TenantsId = 1 });
            context.QuestionnaireInstances.Add(new QuestionnaireInstances
            {
                Id = 5, ParentQuestionnaireId = 3, TenantsId = 1, AssigneeId = "u1", Title = "Access review",
                JsonData = """[{"QUID":"q1","Prompt":"Are inactive accounts disabled?","Response":"Yes, after 35 days","QuestionType":1,"Section":1}]"""
            });
            context.SaveChanges();
        }

        using var requestScope = _program.Scope();
        var file = await requestScope.ServiceProvider.GetRequiredService<IQuestionnaireExportService>().ExportAllResponses(3, default);

        using var workbook = Read(file.FileStream);
        var ws = workbook.Worksheet(1);
        Assert.Equal(("Questionnaire Id", "Q1"), (ws.Cell("A1").GetString(), ws.Cell("H1").GetString()));
        Assert.Equal(("3", "5", "Alice Ames: alice@acme.test", "Yes, after 35 days"),
            (ws.Cell("A3").GetString(), ws.Cell("B3").GetString(), ws.Cell("C3").GetString(), ws.Cell("H3").GetString()));
    }

    [Fact]
    public async Task A_responses_history_keeps_each_answer_under_its_question_when_entries_hold_different_questions()
    {
        _program.Seed(
            new QuestionnaireHistoryEntry { Id = 1, QuestionnaireInstanceId = 5, UUID = "e-1", TenantsId = 1, CreatedById = "u1", LastUpdatedById = "u1",
                JsonData = """[{"UUID":"q1","QUID":"Q1","Prompt":"Who owns it?","Response":"Ops","QuestionType":2},{"UUID":"q2","QUID":"Q2","Prompt":"Backups?","Response":"Daily","QuestionType":2}]""" },
            new QuestionnaireHistoryEntry { Id = 2, QuestionnaireInstanceId = 5, UUID = "e-2", TenantsId = 1, CreatedById = "u1", LastUpdatedById = "u1",
                JsonData = """[{"UUID":"q2","QUID":"Q2","Prompt":"Backups?","Response":"Weekly","QuestionType":2}]""" });

        var file = await _program.Get<IQuestionnaireExportService>().ExportQuestionnaireResponse(5, default);

        using var workbook = Read(file.FileStream);
        var ws = workbook.Worksheet(1);
        Assert.Equal(("Q1", "Q2", "Ops", "Daily"), (ws.Cell("E1").GetString(), ws.Cell("F1").GetString(), ws.Cell("E3").GetString(), ws.Cell("F3").GetString()));
        // the second entry answers Q2 only, which stays in Q2's column
        Assert.Equal(("", "Weekly"), (ws.Cell("E4").GetString(), ws.Cell("F4").GetString()));
    }

    [Fact]
    public async Task A_report_export_writes_the_selected_fields_of_the_filtered_records_as_CSV()
    {
        using (var scope = _program.Scope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Issues.AddRange(
                new issues { Id = 1, TenantsId = 1, Title = "Outdated TLS, web tier", Status = "Open", SeverityLevel = "High", IssueOwnerId = "u1", CreatedById = "u1" },
                new issues { Id = 2, TenantsId = 1, Title = "Stale account", Status = "Closed", SeverityLevel = "Low", IssueOwnerId = "u1", CreatedById = "u1" });
            context.SaveChanges();
        }

        using var requestScope = _program.Scope();
        var csv = await requestScope.ServiceProvider.GetRequiredService<IReportBuilderService>().ExportAllReportData(new ReportBuilderConfigQueryModel
        {
            ModuleName = "issues", SelectedFields = ["Title", "SeverityLevel", "IssueOwner"], FilterLogic = "1", SortingFields = [], GroupingFields = [],
            FilterFields = [new ReportFilterModel { Id = 1, Field = "Status", Operator = "Equals", Value = "Open" }]
        });

        Assert.Equal("Title,Severity,Issue Owner\r\n\"Outdated TLS, web tier\",High,Alice Ames\r\n", System.Text.Encoding.UTF8.GetString(csv));
    }

    [Fact]
    public async Task A_risk_report_lists_the_risk_fields_and_exports_the_filtered_sorted_risks_with_owner_facility_and_organization()
    {
        using (var scope = _program.Scope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Facilities.Add(new facilities { Id = 4, TenantsId = 1, Name = "North Plant" });
            context.Organizations.Add(new Organization { Id = 6, TenantsId = 1, Name = "Finance Division" });
            context.Risks.AddRange(
                new risks { Id = 1, TenantsId = 1, Title = "Badge cloning", Status = "Open", InherentRiskScore = 6, RiskOwnerId = "u1", FacilityId = 4 },
                new risks { Id = 2, TenantsId = 1, Title = "Vendor lock-in", Status = "Open", InherentRiskScore = 16, RiskOwnerId = "u1", FacilityId = 4, OrgId = 6 },
                new risks { Id = 3, TenantsId = 1, Title = "Backup gaps", Status = "Draft", InherentRiskScore = 20, RiskOwnerId = "u1" });
            context.SaveChanges();
        }

        using var requestScope = _program.Scope();
        var service = requestScope.ServiceProvider.GetRequiredService<IReportBuilderService>();
        var fields = service.GetFieldsForModule("Risk");
        Assert.Contains(fields, f => (f.FieldName, f.DisplayName, f.FieldType) == ("RiskOwner", "Risk Owner", "PersonReportModel"));
        Assert.Contains(fields, f => (f.FieldName, f.DisplayName, f.FieldType) == ("InherentRiskScore", "Inherent Risk Score", "Decimal"));

        var csv = await service.ExportAllReportData(new ReportBuilderConfigQueryModel
        {
            ModuleName = "Risk", SelectedFields = ["Title", "InherentRiskScore", "RiskOwner", "Facility", "Org"], FilterLogic = "1", GroupingFields = [],
            FilterFields = [new ReportFilterModel { Id = 1, Field = "Status", Operator = "Equals", Value = "Open" }],
            SortingFields = [new ReportSortModel { Id = 1, FieldName = "Title", Direction = "Descending" }]
        });

        Assert.Equal("Title,Inherent Risk Score,Risk Owner,Facility,Organization\r\n" +
                     "Vendor lock-in,16.0,Alice Ames,North Plant,Finance Division\r\nBadge cloning,6.0,Alice Ames,North Plant,\r\n",
            System.Text.Encoding.UTF8.GetString(csv));
    }

    [Fact]
    public async Task A_report_reads_the_member_it_names_beside_a_differently_cased_alias_and_a_threat_model_report_lists_threat_models()
    {
        using (var scope = _program.Scope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Components.AddRange(new Components { Id = 1, TenantsId = 1, Title = "Payments API" }, new Components { Id = 2, TenantsId = 1, Title = "Ledger DB" });
            context.ThreatModels.Add(new ThreatModel { Id = 1, TenantsId = 1, Title = "STRIDE for payments", OwnerId = "u1" });
            context.SaveChanges();
        }

        using var requestScope = _program.Scope();
        var service = requestScope.ServiceProvider.GetRequiredService<IReportBuilderService>();
        var components = await service.AggregateReport(new ReportBuilderConfigQueryModel
        {
            ModuleName = "Component", SelectedFields = ["Id", "Title"], GroupingFields = [],
            FilterFields = [new ReportFilterModel { Id = 1, Field = "Id", Operator = "Greater Than", Value = "0" }],
            SortingFields = [new ReportSortModel { Id = 1, FieldName = "Id", Direction = "Descending" }]
        });
        Assert.Equal(["Ledger DB", "Payments API"], components.Select(row => row["Title"]));

        var threatModels = await service.AggregateReport(new ReportBuilderConfigQueryModel
        {
            ModuleName = "Threat Model", SelectedFields = ["Title", "Owner"], FilterFields = [], SortingFields = [], GroupingFields = []
        });
        Assert.Equal("STRIDE for payments", Assert.Single(threatModels)["Title"]);
        Assert.Equal("Alice Ames", ((PersonReportModel)threatModels[0]["Owner"]).Name);
    }

    [Fact]
    public async Task A_shared_report_email_shows_the_report_title_as_text()
    {
        _program.Seed(new Config { Domain = "https://atlas.acme.test", TenantsId = 1 },
            new ReportBuilderConfigs { Id = 3, TenantsId = 1, Title = "Costs <2k & over", ModuleName = "issues", CreatedById = "u1" });
        var sent = new QuestionnaireControllersTests.SentEmails();
        using var scope = _program.Scope();
        var service = ActivatorUtilities.CreateInstance<ReportBuilderService>(scope.ServiceProvider, sent);

        Assert.True(await service.ShareReportWithUser(new ReportShareWithUserModel { ReportId = "3", UserId = ProgramServices.UserId }));

        Assert.Contains("Report Title: Costs &lt;2k &amp; over<br>", Assert.Single(sent));
    }
}
