using atlas.Controllers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Xunit;
using AssessmentCreateModel = Atlas.Application.Models.AssessmentCreateModel;

namespace Atlas.Web.Tests;

/// <summary>
/// Records that name other records, through the program's controllers and services on SQLite (foreign
/// keys on): they are stored against the record they name and read back with it, shown by its name.
/// </summary>
public class LinkedRecordsTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task Teams_and_system_roles_are_read_with_the_users_they_name()
    {
        await _program.Controller<TeamsController>().Create(new TeamsCreateModel
            { MemberId = ProgramServices.UserId, MemberType = "user", parentId = 3, parentModule = "projects", bISSO = true });
        await _program.Controller<SystemRolesController>().Create(new SystemRoleCreateModel
        {
            RoleName = "System Owner", AssignedUserId = ProgramServices.UserId, SecurityPlanId = 7, RoleType = "internal",
            AccessLevel = "full", SensitivityLevel = "high", PrivilegeDescription = "all", Functions = "owns"
        });

        var member = ProgramServices.Value<TeamsViewModel>(await _program.Controller<TeamsController>().Find(1));
        var roles = ProgramServices.Value<List<SystemRoleViewModel>>(await _program.Controller<SystemRolesController>().GetAllByParent(7));
        var role = ProgramServices.Value<SystemRoleViewModel>(await _program.Controller<SystemRolesController>().Find(1));

        Assert.Equal(("Admin, Tina", true), (member.CreatedBy, member.bISSO));
        Assert.Equal("Admin, Tina", Assert.Single(roles).AssignedUser);
        Assert.Equal(("System Owner", "Admin, Tina"), (role.RoleName, role.AssignedUser));
    }

    [Fact]
    public async Task An_assessment_is_stored_and_read_with_the_plan_and_component_it_names()
    {
        _program.Seed(new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId },
            new Components { Id = 2, TenantsId = 1, Title = "Web tier", CreatedById = ProgramServices.UserId });
        var assessments = _program.Get<IAssessmentService>();

        var created = await assessments.Create(new AssessmentCreateModel
        {
            Title = "Q1 review", Status = "Open", ParentId = 1, ParentModule = "securityplans", LeadAssessorId = ProgramServices.UserId,
            PlannedStart = new DateTime(2026, 1, 1), PlannedFinish = new DateTime(2026, 2, 1), OSCALSSPId = 1, OSCALComponentId = 2
        });
        var found = await _program.Get<IAssessmentService>().Find(created.Id);

        Assert.Equal(("Q1 review", "Payroll", "Web tier", "Admin, Tina"), (found.Title, found.OSCALSSP, found.OSCALComponent, found.LeadAssessor));
    }

    [Fact]
    public async Task An_answer_and_an_inherited_control_are_stored_against_the_records_they_name()
    {
        _program.Seed(new CategorizationQuestions { Id = 4, TenantsId = 1, Question = "Does it hold PII?" },
            new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-1", Title = "Policy" },
            new controlImplementation { Id = 5, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", Implementation = "shared" });

        await _program.Controller<CategorizationAnswerController>().Create(new CategorizationAnswerCreateModel { InstanceId = 9, QuestionId = 4, Applicable = true });
        var inherited = await _program.Controller<InheritedControlsController>().Create(new InheritedControlCreateModel
            { BaseControlId = 1, InheritedControlId = 5, ParentId = 1, ParentModule = "securityplans" });

        var answers = await _program.Controller<CategorizationAnswerController>().FindByParent(9);
        Assert.Equal(("Does it hold PII?", 4, true), answers.Select(a => (a.Question, a.QuestionId, a.Applicable)).Single());
        Assert.Equal(5, ProgramServices.Value<InheritedControlViewModel>(inherited).InheritedControlId);
    }

    [Fact]
    public async Task Lists_show_a_linked_record_by_its_name()
    {
        _program.Seed(new facilities { Id = 1, TenantsId = 1, Name = "Plant A" }, new groups { Id = 1, TenantsId = 1, Name = "Auditors", Activated = true },
            new Categorization { Id = 1, TenantsId = 1, Name = "FIPS 199" });
        await _program.Controller<SystemRolesController>().Create(new SystemRoleCreateModel
        {
            RoleName = "ISSO", SecurityPlanId = 1, RoleType = "internal", AccessLevel = "full", SensitivityLevel = "high", PrivilegeDescription = "all", Functions = "f"
        });
        await _program.Controller<DataCenterController>().Create(new DataCenterCreateModel { FacilityId = 1, ParentId = 1, ParentModule = "securityplans" });
        await _program.Controller<ImplementingRolesController>().Create(new ImplementingRoleCreateModel { RoleId = 1, ParentId = 1, ParentModule = "securityplans" });
        await _program.Controller<CategorizationInstanceController>().Create(new CategorizationInstanceCreateModel { CategorizationId = 1, ParentId = 1, ParentModule = "securityplans" });
        await _program.Controller<UserGroupsController>().Create(new UserGroupCreateModel { GroupsId = 1, UserId = ProgramServices.UserId });

        var dataCenter = ProgramServices.Value<List<DataCenterViewModel>>(await _program.Controller<DataCenterController>().GetAllByParent(1, "securityplans")).Single();
        var role = ProgramServices.Value<List<ImplementingRoleViewModel>>(await _program.Controller<ImplementingRolesController>().GetAllByParent(1, "securityplans")).Single();
        var engine = ProgramServices.Value<CategorizationInstanceViewModel>(await _program.Controller<CategorizationInstanceController>().FindByParent("securityplans", 1));
        var membership = ProgramServices.Value<ListView<UserGroupsViewModel>>(await _program.Controller<UserGroupsController>().Filter(1, 1, 10)).Items.Single();

        Assert.Equal(("Plant A", "ISSO", "FIPS 199", "Auditors"), (dataCenter.Facility, role.Role, engine.Categorization, membership.Groups));
    }

    [Fact]
    public async Task A_line_of_inquiry_is_stored_only_under_a_plan_of_its_tenant()
    {
        _program.Seed(new tenants { Id = 2, Name = "Globex" },
            new AssessmentPlan { Id = 1, TenantsId = 1, Title = "Own plan" }, new AssessmentPlan { Id = 2, TenantsId = 2, Title = "Other plan" });
        var line = new LinesOfInquiryCreateModel { Inquiry = "Are logs kept?", LineType = "Audit Question", AssessmentPlanId = 2 };

        Assert.IsType<NotFoundResult>(await _program.Controller<LinesOfInquiryController>().Create(line));
        line.AssessmentPlanId = 1;
        Assert.IsType<OkObjectResult>(await _program.Controller<LinesOfInquiryController>().Create(line));
        (line.Id, line.AssessmentPlanId) = (1, 2);
        Assert.IsType<NotFoundResult>(await _program.Controller<LinesOfInquiryController>().Update(1, line));

        using var context = _program.Get<ATLASDbContext>();
        Assert.Equal(1, context.LinesOfInquiry.AsNoTracking().Single().AssessmentPlanId);
    }

    [Fact]
    public async Task A_profile_adds_controls_only_to_a_record_of_its_tenant()
    {
        _program.Seed(new tenants { Id = 2, Name = "Globex" },
            new security_plans { Id = 1, TenantsId = 1, SystemName = "Payroll", CreatedById = ProgramServices.UserId },
            new security_plans { Id = 2, TenantsId = 2, SystemName = "Ledger", CreatedById = ProgramServices.UserId },
            new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" }, new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-1", Title = "Policy" },
            new profiles { Id = 1, TenantsId = 1, Name = "Baseline", CreatedById = ProgramServices.UserId },
            new profileMapping { ProfileID = 1, ControlID = 1, TenantsId = 1, CreatedById = ProgramServices.UserId });

        Assert.IsType<BadRequestObjectResult>(await _program.Controller<ProfilesController>().ApplyProfile(2, "securityplans", 1, "False"));
        Assert.IsType<OkObjectResult>(await _program.Controller<ProfilesController>().ApplyProfile(1, "securityplans", 1, "False"));

        using var context = _program.Get<ATLASDbContext>();
        Assert.Equal(1, context.ControlImplementation.AsNoTracking().Single().ParentId);
    }
}
