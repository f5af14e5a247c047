using atlas.Controllers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.Controllers;
using Atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The rollups and counts whose raw SQL runs on SQLite, through the program's controllers over
/// made-up records: what each counts, and what it leaves out.
/// </summary>
public class RollupsTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    // A catalog with two families (AC-1 and AC-2 in Access Control, AU-2 in Audit) and a control of another catalog.
    private void SeedCatalog() => _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Made-up" }, new catalogues { Id = 2, TenantsId = 1, Title = "Other" },
        new security_controls { Id = 1, TenantsId = 1, CatalogueID = 1, ControlId = "AC-1", Title = "Policy", Family = "Access Control" },
        new security_controls { Id = 2, TenantsId = 1, CatalogueID = 1, ControlId = "AC-2", Title = "Accounts", Family = "Access Control" },
        new security_controls { Id = 3, TenantsId = 1, CatalogueID = 1, ControlId = "AU-2", Title = "Event logging", Family = "Audit" },
        new security_controls { Id = 4, TenantsId = 1, CatalogueID = 2, ControlId = "X-1", Title = "Other", Family = "Access Control" });

    private static controlImplementation Implementation(int id, int control, string status, string result = null, int plan = 1, bool deleted = false) => new()
        { Id = id, TenantsId = 1, ControlID = control, ParentId = plan, ParentModule = "securityplans", Status = status, LastAssessmentResult = result, IsDeleted = deleted };

    [Fact]
    public async Task A_catalogs_implementations_are_counted_by_family_and_control_per_status_and_assessment_result()
    {
        SeedCatalog();
        _program.Seed(Implementation(1, 1, "Fully Implemented", "Pass"), Implementation(2, 2, "Partially Implemented", "Fail"),
            Implementation(3, 1, "Not Implemented", "Partial Pass", plan: 2), Implementation(4, 3, "Planned"), Implementation(5, 2, "Risk Accepted", ""),
            Implementation(6, 2, "Fully Implemented", "Pass", deleted: true), Implementation(7, 4, "Fully Implemented", "Pass"));
        var controls = _program.Controller<SecurityControlsController>();
        static List<T> Rows<T>(object answer) => ProgramServices.Value<ActionResult<List<T>>>(answer).Value;

        var byStatus = Rows<ControlFamilyCountResponseModel>(await controls.GetControlStatusByFamilyAndCatalog(1));
        var byResult = Rows<ControlFamilyAssessmentCountResponseModel>(await controls.ControlAssessmentResultsByFamilyAndCatalog(1));
        var controlsByStatus = Rows<ControlDrilldownCountResponseModel>(await controls.GetControlDrilldownByFamilyAndCatalog(1, "Access%20Control"));
        var controlsByResult = Rows<ControlDrilldownAssessmentCountResponseModel>(await controls.GetControlDrilldownByFamilyAssessmentAndCatalog(1, "Access Control"));

        Assert.Equal(new[] { ("Access Control", 1, 1, 1, 1, 0), ("Audit", 0, 0, 0, 0, 1) },
            byStatus.Select(f => (f.Family, f.FullyCount, f.PartialCount, f.NotCount, f.RiskAcceptedCount, f.PlannedCount)));
        Assert.Equal(new[] { ("Access Control", 1, 1, 1, 1), ("Audit", 0, 0, 0, 1) },
            byResult.Select(f => (f.Family, f.PassCount, f.PartialCount, f.FailCount, f.NACount)));
        Assert.Equal(new[] { ("AC-1", 1, 1, 0, 1, 0), ("AC-2", 2, 0, 1, 0, 1) },
            controlsByStatus.Select(c => (c.ControlId, c.Id, c.FullyCount, c.PartialCount, c.NotCount, c.RiskAcceptedCount)));
        Assert.Equal(new[] { ("AC-1", 1, 1, 0, 0), ("AC-2", 0, 0, 1, 1) },
            controlsByResult.Select(c => (c.ControlId, c.PassCount, c.PartialCount, c.FailCount, c.NACount)));
    }

    [Fact]
    public async Task A_plans_external_mappings_are_counted_per_catalog_and_its_open_mapped_implementations_listed()
    {
        SeedCatalog();
        _program.Seed(Implementation(1, 1, "Fully Implemented"), Implementation(2, 2, "Partially Implemented"), Implementation(3, 3, "Planned"),
            Implementation(4, 1, "Not Implemented", plan: 2),
            new controlExternalMappings { Id = 1, TenantsId = 1, ParentControlId = 1, Catalog = "ISO 27001", ControlId = "A.5.1" },
            new controlExternalMappings { Id = 2, TenantsId = 1, ParentControlId = 1, Catalog = "CSF", ControlId = "PR.AC-1" },
            new controlExternalMappings { Id = 3, TenantsId = 1, ParentControlId = 2, Catalog = "ISO 27001", ControlId = "A.9.2" });
        var mappings = _program.Controller<ControlExternalMappingsController>();

        var counts = ProgramServices.Value<List<ExternalMappingResponseModel>>(await mappings.GetMappingCountsByStatus(1));
        var open = ProgramServices.Value<List<ExternalMappingImpactModel>>(await mappings.GetImpactAcrossExternalMappings(1));
        var openOfPlan2 = ProgramServices.Value<List<ExternalMappingImpactModel>>(await mappings.GetImpactAcrossExternalMappings(2));

        Assert.Equal(new[] { ("CSF", 1, 1, 0), ("ISO 27001", 2, 1, 1) },
            counts.OrderBy(c => c.Catalog).Select(c => (c.Catalog, c.Total, c.FullyImplemented, c.PartiallyImplemented)));
        Assert.Equal(("AC-2", 2, "Accounts", "Partially Implemented", 1), open.Select(i => (i.ControlId, i.Id, i.Title, i.Status, i.Total)).Single());
        Assert.Equal(("AC-1", "Not Implemented", 2), openOfPlan2.Select(i => (i.ControlId, i.Status, i.Total)).Single());
    }

    [Fact]
    public async Task Open_issues_are_rolled_up_per_plan_and_component_by_severity_with_their_risk_score()
    {
        issues Issue(int id, string severity, string status = "Open", int? plan = 1, int? component = null, bool deleted = false, int tenant = 1) => new()
            { Id = id, TenantsId = tenant, Title = $"Issue {id}", SeverityLevel = severity, Status = status, SecurityPlanId = plan, ComponentId = component, IsDeleted = deleted, CreatedById = ProgramServices.UserId };
        const string high = "I - High - Significant Deficiency", moderate = "II - Moderate - Reportable Condition", low = "III - Low - Other Weakness", none = "IV - Not Assigned";
        _program.Seed(new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId },
            new security_plans { Id = 2, TenantsId = 1, SystemName = "Billing", CreatedById = ProgramServices.UserId },
            new Components { Id = 1, TenantsId = 1, Title = "Web tier", CreatedById = ProgramServices.UserId },
            Issue(1, high), Issue(2, high), Issue(3, low), Issue(4, none), Issue(5, moderate, "Closed"), Issue(6, high, "Cancelled"), Issue(7, high, deleted: true),
            Issue(8, moderate, plan: 2), Issue(9, high, plan: 2, tenant: 2), Issue(10, moderate, plan: null, component: 1));
        var issues = _program.Controller<IssuesController>();

        var plans = ProgramServices.Value<List<IssueRollupResponseModel>>(await issues.GetIssueRollupByOrganizer("securityplans"));
        var components = ProgramServices.Value<List<IssueRollupResponseModel>>(await issues.GetIssueRollupByOrganizer("components"));

        Assert.Equal(new[] { ("Payroll", 1, 4, 2, 0, 1, 1, 22.5m), ("Billing", 2, 1, 0, 1, 0, 0, 5m) },
            plans.Select(p => (p.Title, p.Id, p.IssueCount, p.L1Count, p.L2Count, p.L3Count, p.L4Count, p.IssueRiskScore)));
        Assert.Equal(("Web tier", 1, 5m), components.Select(c => (c.Title, c.IssueCount, c.IssueRiskScore)).Single());
    }

    [Fact]
    public async Task A_plans_assets_checklist_results_are_counted_per_status()
    {
        assets Asset(int id, int plan, string module = "securityplans", bool deleted = false) => new()
            { Id = id, TenantsId = 1, Name = $"asset {id}", ParentId = plan, ParentModule = module, IsDeleted = deleted, CreatedById = ProgramServices.UserId };
        SecurityChecklist Check(int asset, string status) => new() { TenantsId = 1, AssetId = asset, Status = status, CreatedById = ProgramServices.UserId };
        _program.Seed(new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId },
            new security_plans { Id = 2, TenantsId = 1, SystemName = "Billing", CreatedById = ProgramServices.UserId },
            Asset(1, 1), Asset(2, 1), Asset(3, 2), Asset(4, 2, deleted: true), Asset(5, 2, "components"));
        _program.Seed(Check(1, "Pass"), Check(1, "Pass"), Check(1, "Fail"), Check(1, "Not Reviewed"), Check(2, "Pass"), Check(2, "Not Applicable"),
            Check(3, "Pass"), Check(3, "Pass"), Check(4, "Fail"), Check(5, "Fail"));

        var rollup = ProgramServices.Value<List<PostureRollupResponseModel>>(
            await _program.Controller<SecurityChecklistController>().GetPostureRollupByOrganizer("securityplans"));

        Assert.Equal(new[] { ("Payroll", 2, 6, 3, 1, 1, 1), ("Billing", 1, 2, 2, 0, 0, 0) },
            rollup.Select(p => (p.Title, p.AssetCount, p.TotalCount, p.PassCount, p.FailCount, p.NaCount, p.NotReviewedCount)));
        Assert.Equal(100m, rollup[1].PostureScore);
    }

    [Fact]
    public async Task A_records_children_are_paged_with_their_ids_and_titles()
    {
        _program.Seed(new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId },
            new assets { Id = 1, TenantsId = 1, Name = "web01", ParentId = 1, ParentModule = "securityplans", CreatedById = ProgramServices.UserId },
            new assets { Id = 2, TenantsId = 1, Name = "db01", ParentId = 1, ParentModule = "securityplans", CreatedById = ProgramServices.UserId },
            new assets { Id = 3, TenantsId = 1, Name = "app01", ParentId = 1, ParentModule = "securityplans", CreatedById = ProgramServices.UserId });

        var page = ProgramServices.Value<List<NavigationResponseModel>>(
            await _program.Controller<NavigationController>().GetRecordChildren(1, "securityplans", "assets", pageSize: 2, pageIndex: 2));

        Assert.Equal((1, "web01"), page.Select(c => (c.Id, c.Title)).Single());
    }

    [Fact]
    public async Task Data_call_dashboards_count_the_next_weeks_calls_and_the_leads_own_open_calls()
    {
        datacalls Call(int id, int days) => new()
            { Id = id, TenantsId = 1, Title = $"Call {id}", Status = "In Progress", DataCallLeadId = ProgramServices.UserId, DateDue = DateTime.Today.AddDays(days), DateRequested = DateTime.Today, CreatedById = ProgramServices.UserId };
        _program.Seed(new atlasUser { Id = "u2", UserName = "bob", NormalizedUserName = "BOB", TenantId = 1, FirstName = "Bob", LastName = "Lee" },
            Call(1, 2), Call(2, 3), Call(3, 10));
        var calls = _program.Controller<DataCallsController>();

        var upcoming = JObject.FromObject(await calls.MainDashboardUpcoming());
        var open = JObject.FromObject(await calls.UserOpenItemsDays(ProgramServices.UserId, 30));

        Assert.Equal(2, (int)upcoming["Count"]);
        Assert.Equal((ProgramServices.UserId, 3), open["Result"].Select(u => ((string)u["Id"], (int)u["Count"])).Single());
    }

    [Fact]
    public async Task The_exceptions_dashboard_counts_exceptions_submitted_approved_and_expiring_per_month()
    {
        exceptions Exception(int id, DateTime submitted, DateTime? approved = null, DateTime? expires = null) => new()
            { Id = id, TenantsId = 1, Title = $"Exception {id}", Status = "Submitted", DateSubmitted = submitted, DateApproved = approved, ExpirationDate = expires, CreatedById = ProgramServices.UserId };
        _program.Seed(Exception(1, new DateTime(2025, 3, 5)), Exception(2, new DateTime(2025, 3, 9), new DateTime(2025, 4, 1), new DateTime(2025, 6, 30)));

        var graph = JObject.FromObject(await _program.Controller<ExceptionsController>().MainDashboard(2025))["homeGraphData"];

        Assert.Equal(new[] { ("Mar 2025", 2, 0, 0), ("Apr 2025", 0, 1, 0), ("Jun 2025", 0, 0, 1) },
            graph.Where(m => (int)m["submitted"] + (int)m["approved"] + (int)m["expired"] > 0)
                .Select(m => ((string)m["month"], (int)m["submitted"], (int)m["approved"], (int)m["expired"])));
    }

    [Fact]
    public async Task Issues_are_graphed_by_owner_then_status_with_or_without_an_owner()
    {
        _program.Seed(new issues { Id = 1, TenantsId = 1, Title = "Owned", Status = "Open", IssueOwnerId = ProgramServices.UserId, DueDate = new DateTime(2025, 3, 1), CreatedById = ProgramServices.UserId },
            new issues { Id = 2, TenantsId = 1, Title = "Unowned", Status = "Open", DueDate = new DateTime(2025, 3, 2), CreatedById = ProgramServices.UserId });

        var graph = JArray.FromObject(await _program.Controller<IssuesController>().GraphByOwnerThenStatus("dueDate", new DateTime(2025, 1, 1), new DateTime(2025, 12, 31)));

        Assert.Equal(new[] { ("Tina Admin", "Open", 1), (null, "Open", 1) },
            graph.Select(o => o["statusList"].Single()).Select(s => ((string)s["fullName"], (string)s["status"], (int)s["IssueCount"])));
    }
}
