using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Services/WorkflowEngine: a group approval step may be approved only by a member of the step's group,
/// a manager step by its assignee, a functional role step by a holder of the role, and a completed
/// workflow (step 1000) by nobody.
/// </summary>
public class WorkflowEngineTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public WorkflowEngineTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    [Fact]
    public async Task Only_members_of_the_steps_group_may_approve_it()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "member", TenantId = 1 },
            new atlasUser { Id = "u2", UserName = "outsider", TenantId = 1 });
        context.SaveChanges();
        context.Groups.Add(new groups { Id = 7, TenantsId = 1, Name = "Approvers", Activated = true });
        context.UserGroups.Add(new userGroups { Id = 1, GroupsId = 7, UserId = "u1", TenantsId = 1 });
        var instance = new workflowInstance { Id = 3, TenantsId = 1, Name = "Change", Status = "Active", CurrentStep = 1 };
        context.WorkflowInstance.Add(instance);
        context.WorkflowInstanceSteps.Add(new workflowInstanceSteps
        {
            Id = 1, TenantsId = 1, WorkflowInstanceId = 3, Order = 1, StepType = "Group", ActionType = "Approval", GroupsId = 7
        });
        context.SaveChanges();

        var engine = new WorkflowEngine(context, null!, null!, null!, new RequestContext { TenantId = 1, UserId = "u1" });

        Assert.True(await engine.UserCanApproveWorkflowStep(instance, 1, "u1"));
        Assert.False(await engine.UserCanApproveWorkflowStep(instance, 1, "u2"));
        Assert.False(await engine.UserCanApproveWorkflowStep(instance, 1000, "u1"));
    }

    [Fact]
    public async Task A_manager_step_may_be_approved_by_its_assignee_and_a_functional_role_step_by_a_role_member()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "manager", TenantId = 1 },
            new atlasUser { Id = "u2", UserName = "outsider", TenantId = 1 });
        context.SaveChanges();
        context.FunctionalRoles.Add(new FunctionalRole { Id = 4, TenantsId = 1, Role = "ISSO" });
        context.FunctionalRoleAssignments.Add(new FunctionalRoleAssignments { Id = 1, RoleId = 4, AssignedUserId = "u1", TenantsId = 1 });
        var instance = new workflowInstance { Id = 3, TenantsId = 1, Name = "Change", Status = "Active", CurrentStep = 1 };
        context.WorkflowInstance.Add(instance);
        context.WorkflowInstanceSteps.AddRange(
            new workflowInstanceSteps { Id = 1, TenantsId = 1, WorkflowInstanceId = 3, Order = 1, StepType = "Manager", ActionType = "Approval", AssignedToId = "u1" },
            new workflowInstanceSteps { Id = 2, TenantsId = 1, WorkflowInstanceId = 3, Order = 2, StepType = "Functional Role", ActionType = "Approval", FunctionalRoleId = 4 });
        context.SaveChanges();

        var engine = new WorkflowEngine(context, null!, null!, null!, new RequestContext { TenantId = 1, UserId = "u1" });

        Assert.True(await engine.UserCanApproveWorkflowStep(instance, 1, "u1"));
        Assert.True(await engine.UserCanApproveWorkflowStep(instance, 2, "u1"));
        Assert.False(await engine.UserCanApproveWorkflowStep(instance, 1, "u2"));
        Assert.False(await engine.UserCanApproveWorkflowStep(instance, 2, "u2"));
    }
}
