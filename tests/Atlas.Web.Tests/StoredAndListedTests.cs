using atlas.Controllers;
using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Models;
using Atlas.Controllers;
using Atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Records created through the program's controllers on SQLite come back in their lists and answers
/// with what was sent or what the program computes from it.
/// </summary>
public class StoredAndListedTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task Parameters_of_an_implementation_and_of_a_policy_are_stored_listed_and_deleted()
    {
        _program.Seed(new policies { Id = 1, TenantsId = 1, Title = "Access policy", CreatedById = ProgramServices.UserId },
            new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-1" },
            new controlImplementation { Id = 3, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans" });

        await _program.Controller<ParametersController>().Create(new ParameterCreateModel { Name = "ac-1_prm_1", Value = "annually", ControlImplementationId = 3 });
        await _program.Controller<PolicyParameterController>().Create(new PolicyParameterCreateModel { Name = "review", Value = "90 days", PolicyId = 1 });
        var parameter = ProgramServices.Value<List<ParameterViewModel>>(await _program.Controller<ParametersController>().GetAllByParent(3)).Single();
        var policyParameter = ProgramServices.Value<List<PolicyParametersViewModel>>(await _program.Controller<PolicyParameterController>().GetByPolicy(1)).Single();
        await _program.Controller<PolicyParameterController>().Delete(policyParameter.Id);

        Assert.Equal(("ac-1_prm_1", "annually"), (parameter.Name, parameter.Value));
        Assert.Equal(("review", "90 days"), (policyParameter.Name, policyParameter.Value));
        Assert.Empty(ProgramServices.Value<List<PolicyParametersViewModel>>(await _program.Controller<PolicyParameterController>().GetByPolicy(1)));
    }

    [Fact]
    public async Task A_policy_parameter_batch_update_saves_the_rest_when_one_id_was_deleted()
    {
        _program.Seed(new policies { Id = 1, TenantsId = 1, Title = "Access policy", CreatedById = ProgramServices.UserId });
        await _program.Controller<PolicyParameterController>().Create(new PolicyParameterCreateModel { Name = "review", Value = "90 days", PolicyId = 1 });
        var stored = ProgramServices.Value<List<PolicyParametersViewModel>>(await _program.Controller<PolicyParameterController>().GetByPolicy(1)).Single();

        await _program.Controller<PolicyParameterController>().BatchUpdate(new[]
        {
            new PolicyParameterUpdateModel { Id = stored.Id, Name = "review", Value = "60 days" },
            new PolicyParameterUpdateModel { Id = stored.Id + 1, Name = "gone", Value = "1 day" }
        });

        Assert.Equal("60 days", ProgramServices.Value<List<PolicyParametersViewModel>>(await _program.Controller<PolicyParameterController>().GetByPolicy(1)).Single().Value);
    }

    [Fact]
    public async Task A_grant_on_a_record_is_listed_and_deleted()
    {
        _program.Seed(new groups { Id = 1, TenantsId = 1, Name = "Auditors", Activated = true },
            new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId });
        var plans = ModuleDefinition.GetModuleIdByType(typeof(security_plans));

        await _program.Controller<RbacController>().CreateRbacRecord(plans, 1, 1, 2);
        var grant = ProgramServices.Value<List<RbacResponseModel>>(await _program.Controller<RbacController>().GetRbacRecords(plans, 1, default)).Single();
        await _program.Controller<RbacController>().DeleteRbacRecord(plans, 1, grant.RbacId);

        Assert.Equal(("Auditors", 1, plans, 1, 2), (grant.GroupName, grant.GroupsId, grant.ModuleId, grant.ParentId, grant.PermissionsType));
        Assert.Empty(ProgramServices.Value<List<RbacResponseModel>>(await _program.Controller<RbacController>().GetRbacRecords(plans, 1, default)));
    }

    [Fact]
    public async Task New_components_and_questionnaire_instances_are_listed_and_policies_name_their_owner()
    {
        _program.Seed(new Questionnaires { Id = 1, TenantsId = 1, Title = "Vendor survey", CreatedById = ProgramServices.UserId },
            new policies { Id = 1, TenantsId = 1, Title = "Access policy", PolicyOwnerId = ProgramServices.UserId, CreatedById = ProgramServices.UserId, IsPublic = true });
        await _program.Controller<ComponentsController>().Create(new ComponentCreateModel
            { Title = "Web tier", ComponentType = "software", Status = "Active", ComponentOwnerId = ProgramServices.UserId });
        await _program.Controller<QuestionnaireInstancesController>().CreateV2(new QuestionnaireInstanceModel
            { Title = "Vendor A", ParentQuestionnaireId = 1, Assignees = new() { ProgramServices.UserId } });

        var components = ProgramServices.Value<List<Components>>(await _program.Controller<ComponentsController>().GetList());
        var instances = ProgramServices.Value<List<QuestionnaireInstanceViewModel>>(await _program.Controller<QuestionnaireInstancesController>().GetAllByParent(1));
        var policy = JObject.FromObject((await _program.Controller<PoliciesController>().GetList()).Single());

        Assert.Equal("Web tier", Assert.Single(components).Title);
        Assert.Equal("Vendor A", Assert.Single(instances).Title);
        Assert.Equal("Admin, Tina", (string)policy["policyOwner"]);
    }

    [Fact]
    public async Task The_policy_status_board_lists_policies_with_or_without_an_owner()
    {
        _program.Seed(new policies { Id = 1, TenantsId = 1, Title = "Access policy", PolicyOwnerId = ProgramServices.UserId, CreatedById = ProgramServices.UserId, IsPublic = true },
            new policies { Id = 2, TenantsId = 1, Title = "Backup policy", CreatedById = ProgramServices.UserId, IsPublic = true });

        var board = await _program.Controller<PoliciesController>().StatusBoard(null, null, 0, 10, default);

        Assert.Equal(new[] { ("Access policy", "Tina"), ("Backup policy", null) },
            board.Items.Select(JObject.FromObject).Select(p => ((string)p["title"], (string)p["_meta"]["headers"]["owner"]["firstName"])));
    }

    [Fact]
    public async Task An_evidence_maps_once_to_each_record_though_records_of_two_types_share_an_id()
    {
        _program.Seed(new Evidence { Id = 1, TenantsId = 1, Title = "Access review" });
        var mappings = _program.Controller<EvidenceMappingController>();

        foreach (var type in new[] { "securityplans", "controls" })
            Assert.IsType<OkObjectResult>(await mappings.Create(new EvidenceMappingCreateModel { EvidenceID = 1, MappedID = 3, MappingType = type }));
        Assert.IsType<BadRequestObjectResult>(await mappings.Create(new EvidenceMappingCreateModel { EvidenceID = 1, MappedID = 3, MappingType = "controls" }));
    }

    [Fact]
    public async Task A_property_without_its_key_or_a_namespace_or_policy_parameter_without_its_name_is_refused_with_the_message()
    {
        var property = await _program.Controller<PropertiesController>().Create(new PropertyCreateModel { Value = "annually" });
        var oscalNamespace = await _program.Controller<OscalNamespacesController>().Create(new OscalNamespacesCreateModel { NamespaceUri = "https://fedramp.gov/ns/oscal" });
        var policyParameter = await _program.Controller<PolicyParameterController>().Create(new PolicyParameterCreateModel { Value = "90 days", PolicyId = 1 });

        Assert.Equal("Key is required.\n", Assert.IsType<BadRequestObjectResult>(property.Result).Value);
        Assert.Equal("OSCAL Namespace name is required.\n", Assert.IsType<BadRequestObjectResult>(oscalNamespace.Result).Value);
        Assert.Equal("Parameter Name is required.\n", Assert.IsType<BadRequestObjectResult>(policyParameter.Result).Value);
    }

    [Fact]
    public async Task Created_records_answer_with_their_id_and_fields()
    {
        _program.Seed(new groups { Id = 1, TenantsId = 1, Name = "Auditors", Activated = true },
            new workflowTemplate { Id = 1, TenantsId = 1, Name = "Plan approval", Status = "Inactive" });

        var tag = ProgramServices.Value<TagResponseModel>(await _program.Controller<TagController>().Create(new TagCreateModel
            { Title = "PII", TagType = "file", TagColor = "#f00", TagTextColor = "#fff" }, default));
        var request = ProgramServices.Value<RequestsViewModel>(await _program.Controller<RequestsController>().Create(new RequestsCreateModel
            { Title = "New laptop", Status = "Open", RequestType = "Hardware", Priority = "High", RequestorId = ProgramServices.UserId, DateRequested = new DateTime(2026, 3, 1) }, default));
        var found = ProgramServices.Value<RequestsViewModel>(await _program.Controller<RequestsController>().Find(request.Id, default));
        var step = ProgramServices.Value<WorkflowTemplateStepsViewModel>(await _program.Controller<WorkflowTemplateStepsController>().Create(new WorkflowTemplateStepsCreateModel
            { Name = "Review", ActionType = "Approval", ExecutionType = "Serial", StepType = "Group", GroupsId = 1, WorkflowTemplateId = 1 }));
        var workflow = ProgramServices.Value<WorkflowInstanceViewModel>(await _program.Controller<WorkflowInstancesController>().Create(new WorkflowInstanceCreateModel
            { Name = "Approve Payroll", Status = "Pending", WorkflowTemplateId = 1, CurrentStep = 1 }));

        Assert.Equal((1, "PII", "#f00"), (tag.Id, tag.Title, tag.TagColor));
        Assert.Equal(("New laptop", "High", "Admin, Tina"), (found.Title, found.Priority, found.Requestor));
        Assert.Equal((1, "Review", 1, "Auditors"), (step.Id, step.Name, step.Order,
            ProgramServices.Value<WorkflowTemplateStepsViewModel>(await _program.Controller<WorkflowTemplateStepsController>().Find(step.Id)).Groups.Name));
        Assert.Equal((1, 1), (workflow.Id, ProgramServices.Value<WorkflowInstanceViewModel>(await _program.Controller<WorkflowInstancesController>().Find(workflow.Id)).CurrentStep));
    }

    [Fact]
    public async Task Reads_answer_with_what_the_program_loads()
    {
        _program.Seed(new Module { Id = 1, TenantsId = 1, RenlaRenInformalName = "policies", DisplayName = "Policy", FormTabs = { new FormTab { TenantsId = 1, RenlaRenName = "General",
                FormFields = { new FormField { TenantsId = 1, RenlaRenId = "status", RenlaRenName = "status" } } } } },
            new Query { TenantsId = 1, ViewName = "Open risks", Module = "risks", Scope = "Public", CreatedById = ProgramServices.UserId },
            new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId, IsPublic = true });

        var module = ProgramServices.Value<ModuleResponseModel>(await _program.Controller<ModuleController>().GetModule(1));
        var views = await _program.Controller<QueriesController>().GetReportsByUser();
        var levels = ProgramServices.Value<List<AccessPermissionResponseModel>>(await _program.Controller<RbacController>().GetAccessLevels(
            new List<AccessPermissionModel> { new() { Type = "security_plans", Id = 1 } }, default));
        // as the program writes its answers (AddNewtonsoftJson's settings)
        var tree = JsonConvert.SerializeObject(await _program.Controller<AggregatorController>().GetNavigationTree(1, "securityplans"),
            Microsoft.AspNetCore.Mvc.NewtonsoftJson.JsonSerializerSettingsProvider.CreateSerializerSettings());

        Assert.Equal("status", module.FormTabs.Single().FormFields.Single().RenlaRenId);
        Assert.Equal(("Open risks", "Admin, Tina"), views.Select(v => (v.ViewName, v.CreatedBy)).Single());
        Assert.Equal(("security_plans", 1), (levels.Single().Type, levels.Single().Id));
        Assert.NotEmpty(levels.Single().AccessLevels);
        Assert.Equal("Payroll (ID: 1)", (string)JArray.Parse(tree).Single()["text"]);
    }

    [Fact]
    public async Task A_module_saved_with_a_new_default_tab_holds_it_once_and_saves_again_with_none_default()
    {
        _program.Seed(new Module { Id = 1, TenantsId = 1, RenlaRenInformalName = "policies", DisplayName = "Policy" });
        FormTabUpdateModel Tab(int? id, bool isDefault) => new() { Id = id, DisplayName = "General", IsActive = true, IsDefault = isDefault, FormFields = new() };

        var module = ProgramServices.Value<ModuleResponseModel>(await _program.Controller<ModuleController>().UpdateModule(
            new ModuleUpdateModel { Id = 1, DisplayName = "Policy", FormTabs = new() { Tab(null, true) } }));
        var tab = Assert.Single(module.FormTabs);
        Assert.True(tab.IsDefault);
        module = ProgramServices.Value<ModuleResponseModel>(await _program.Controller<ModuleController>().UpdateModule(
            new ModuleUpdateModel { Id = 1, DisplayName = "Policy", FormTabs = new() { Tab(tab.Id, false) } }));
        Assert.Equal(tab.Id, Assert.Single(module.FormTabs).Id);
    }

    [Fact]
    public async Task A_smart_activity_is_computed_from_its_rule()
    {
        _program.Seed(new Module { Id = 1, TenantsId = 1, RenlaRenInformalName = "policies", FormTabs = { new FormTab { TenantsId = 1, FormFields = {
                new FormField { Id = 1, TenantsId = 1, RenlaRenId = "status", FieldType = "FieldTypes.TextInput" },
                new FormField { Id = 2, TenantsId = 1, RenlaRenId = "version", FieldType = "FieldTypes.TextInput" } } } } },
            new Module { Id = 2, TenantsId = 1, RenlaRenInformalName = "components", FormTabs = { new FormTab { TenantsId = 1, FormFields = {
                new FormField { Id = 3, TenantsId = 1, RenlaRenId = "title", FieldType = "FieldTypes.TextInput" } } } } },
            new policies { Id = 1, TenantsId = 1, Title = "Access policy", Status = "Draft", CreatedById = ProgramServices.UserId, IsPublic = true },
            // a component holds an unmapped ID beside its Id: the rule's Id filter names the stored one
            new Components { Id = 1, TenantsId = 1, Title = "Web tier", CreatedById = ProgramServices.UserId, IsPublic = true });
        WayfinderActivityCreateModel Rule(string title, int field, string module = "policies") => new()
        {
            DisplayTitle = title, ActivityType = WayfinderActivityType.SmartActivity, SmartActivityConfig = new WayfinderSmartActivityConfigCreateModel
                { ModuleName = module, FilterFields = { new WayfinderSmartActivityConfigFilterModel { Id = 1, Field = "Id", Value = "0" } }, SelectedFields = { field } }
        };
        var template = ProgramServices.Value<WayfinderTemplateResponseModel>(await _program.Controller<WayfinderTemplateController>().Create(new WayfinderTemplateCreateModel
        {
            DisplayTitle = "Publish", Module = "policies", Status = "Active", OwnerId = ProgramServices.UserId,
            Stages = new() { new WayfinderStageCreateModel { DisplayTitle = "Draft", Activities = new() { Rule("Status set", 1), Rule("Version set", 2), Rule("Component titled", 3, "components") } } }
        }));

        var wayfinder = ProgramServices.Value<WayfinderHeaderResponseModel>(await _program.Controller<WayfinderController>().CreateFromTemplate(1, "policies", template));

        var complete = wayfinder.Stages.Single().Activities.Select(a => (a.DisplayTitle, a.ActivityData.IsComplete));
        Assert.Equal(new[] { ("Status set", true), ("Version set", false), ("Component titled", true) }, complete);
    }

    [Fact]
    public async Task A_smart_activity_rule_can_filter_on_a_nullable_number()
    {
        _program.Seed(new Module { Id = 2, TenantsId = 1, RenlaRenInformalName = "components", FormTabs = { new FormTab { TenantsId = 1, FormFields = {
                new FormField { Id = 3, TenantsId = 1, RenlaRenId = "title", FieldType = "FieldTypes.TextInput" } } } } },
            new security_plans { Id = 4, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId, IsPublic = true },
            new Components { Id = 1, TenantsId = 1, Title = "Web tier", SecurityPlansId = 4, CreatedById = ProgramServices.UserId, IsPublic = true });
        var template = ProgramServices.Value<WayfinderTemplateResponseModel>(await _program.Controller<WayfinderTemplateController>().Create(new WayfinderTemplateCreateModel
        {
            DisplayTitle = "Describe", Module = "components", Status = "Active", OwnerId = ProgramServices.UserId,
            Stages = new() { new WayfinderStageCreateModel { DisplayTitle = "Draft", Activities = new() { new WayfinderActivityCreateModel
            {
                DisplayTitle = "Titled in plan 4", ActivityType = WayfinderActivityType.SmartActivity, SmartActivityConfig = new WayfinderSmartActivityConfigCreateModel
                {
                    ModuleName = "components", SelectedFields = { 3 }, FilterFields = {
                        new WayfinderSmartActivityConfigFilterModel { Id = 1, Field = "Id", Value = "0" },
                        new WayfinderSmartActivityConfigFilterModel { Id = 2, Field = "SecurityPlansId", Value = "4" } }
                }
            } } } }
        }));

        var wayfinder = ProgramServices.Value<WayfinderHeaderResponseModel>(await _program.Controller<WayfinderController>().CreateFromTemplate(1, "components", template));

        Assert.True(wayfinder.Stages.Single().Activities.Single().ActivityData.IsComplete);
    }

    [Fact]
    public async Task A_daily_recurring_task_is_made_for_each_day_up_to_its_end_date()
    {
        _program.Seed(new tasks { Id = 1, TenantsId = 1, title = "Review logs", status = "Open", CreatedById = ProgramServices.UserId });

        var made = ProgramServices.Value<int>(await _program.Controller<TasksController>().BatchRecurring(1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 3), 1, new[] { ProgramServices.UserId }));

        Assert.Equal(3, made);
        Assert.Equal(new DateTime(2026, 3, 3), _program.Get<atlas.Models.ATLASDbContext>().Tasks.Where(t => t.Id != 1).Max(t => t.dueDate));
    }

    [Fact]
    public async Task A_workflow_template_with_no_completed_instance_is_in_the_analytics_with_none()
    {
        _program.Seed(new workflowTemplate { Id = 1, TenantsId = 1, Name = "Approve policy", ServiceLevelAgreement = "5", Status = "Active" },
            new workflowInstance { Id = 1, TenantsId = 1, Name = "Access policy", Status = "Active", WorkflowTemplateId = 1 });

        var analytics = ProgramServices.Value<List<WorkflowSLA>>(await _program.Controller<WorkflowTemplatesController>().Analytics()).Single();

        Assert.Equal(("Approve policy", 0), (analytics.Name, analytics.InstanceCount));
    }

    [Fact]
    public async Task A_profile_update_keeps_the_accounts_creation_date_and_last_login()
    {
        using (var context = _program.Get<ATLASDbContext>())
        {
            var tina = context.Users.Single(x => x.Id == ProgramServices.UserId);
            (tina.DateCreated, tina.LastLogin) = (new DateTime(2025, 1, 2), new DateTime(2026, 3, 4));
            context.SaveChanges();
        }

        var answer = await _program.Controller<AccountsController>().UpdateUser(
            new Registration { UserName = "tina", FirstName = "Tina", LastName = "Smith", Email = "tina@acme.test", ThemeMode = "dark" }, default);

        Assert.IsType<OkObjectResult>(answer);
        using var stored = _program.Get<ATLASDbContext>();
        var user = stored.Users.Single(x => x.Id == ProgramServices.UserId);
        Assert.Equal(("Smith", new DateTime(2025, 1, 2), (DateTime?)new DateTime(2026, 3, 4)), (user.LastName, user.DateCreated, user.LastLogin));
    }

    [Fact]
    public async Task A_tests_latest_result_is_read_and_a_result_is_updated_by_its_route_id()
    {
        _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "ac-2", Title = "Account Management" },
            new controlImplementation
            {
                Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", IsPublic = true,
                Tests = [new ControlTest { Id = 1, TenantsId = 1, TestCriteria = "AC.2.1 Examine", CreatedById = ProgramServices.UserId, ControlTestResults =
                [
                    new ControlTestResult { Id = 1, TenantsId = 1, ParentAssessmentId = 1, CreatedById = ProgramServices.UserId, Result = "Fail" },
                    new ControlTestResult { Id = 2, TenantsId = 1, ParentAssessmentId = 1, CreatedById = ProgramServices.UserId, Result = "Pass" }
                ] }]
            });

        var latest = ProgramServices.Value<ControlTestResultViewModel>(await _program.Controller<ControlTestResultsController>().FindByParentTest(1));
        var updated = await _program.Controller<ControlTestResultsController>().Update(1,
            new ControlTestResultCreateModel { ParentTestId = 1, ParentAssessmentId = 1, Result = "Partial Pass" });

        Assert.Equal("Pass", latest.Result);
        Assert.IsType<OkObjectResult>(updated);
        using var context = _program.Get<ATLASDbContext>();
        Assert.Equal("Partial Pass", context.ControlTestResults.Single(x => x.Id == 1).Result);
    }

    [Fact]
    public async Task A_missing_component_or_control_implementation_is_not_found()
    {
        Assert.IsType<NotFoundResult>(await _program.Controller<ComponentsController>().Single(7));
        Assert.IsType<NotFoundResult>(await _program.Controller<ControlImplementationController>().GetControlImplementationDetailsAsync(7));
    }

    [Fact]
    public async Task A_questions_own_text_is_not_in_use_while_it_is_edited()
    {
        _program.Seed(new CategorizationQuestions { Id = 4, TenantsId = 1, Question = "Does it hold PII?" },
            new CategorizationQuestions { Id = 5, TenantsId = 1, Question = "Is it public?" });

        Assert.False(await _program.Controller<CategorizationQuestionController>().FindByName("Does it hold PII?", 4));
        Assert.True(await _program.Controller<CategorizationQuestionController>().FindByName("Does it hold PII?", 5));
    }

    [Fact]
    public async Task Evidence_is_updated_by_the_id_in_its_address()
    {
        var created = ProgramServices.Value<EvidenceResponseModel>(await _program.Controller<EvidenceController>().Create(
            new EvidenceCreateModel { Title = "Backup logs", Description = "Nightly", EvidenceOwnerId = ProgramServices.UserId }));

        var updated = ProgramServices.Value<EvidenceResponseModel>(await _program.Controller<EvidenceController>().Update(created.Id,
            new EvidenceCreateModel { Title = "Backup logs 2026", Description = "Nightly", EvidenceOwnerId = ProgramServices.UserId }));

        Assert.Equal((created.Id, "Backup logs 2026"), (updated.Id, updated.Title));
    }
}
