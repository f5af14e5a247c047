using atlas.Controllers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Models;
using Atlas.Models;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Deletes through the program's controllers on SQLite (foreign keys on): a deleted control
/// implementation leaves its plan's list, a wayfinder or questionnaire instance goes with what
/// belongs to it, and a deleted evidence record takes its own mappings, not an asset's.
/// </summary>
public class DeletesTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task A_deleted_control_implementation_leaves_its_plans_list()
    {
        _program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" },
            new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-1", Title = "Policy" },
            new security_controls { Id = 2, CatalogueID = 1, ControlId = "AC-2", Title = "Accounts" },
            new controlImplementation { Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", IsPublic = true },
            new controlImplementation { Id = 2, TenantsId = 1, ControlID = 2, ParentId = 1, ParentModule = "securityplans", IsPublic = true });

        Assert.Equal(1, ProgramServices.Value<int>(await _program.Controller<ControlImplementationController>().Delete(1)));

        var listed = ProgramServices.Value<List<ControlImplementationViewModel>>(
            await _program.Controller<ControlImplementationController>().GetAllByParent(1, "securityplans"));
        Assert.Equal(2, Assert.Single(listed).Id);
    }

    [Fact]
    public async Task A_wayfinder_and_a_questionnaire_instance_go_with_what_belongs_to_them()
    {
        _program.Seed(new WayfinderHeader { Id = 1, TenantsId = 1, CreatedById = ProgramServices.UserId, ParentId = 1, ParentModule = "securityplans" },
            new WayfinderHeaderInstance { TenantsId = 1, ParentHeaderId = 1, ParentId = 1, ParentModule = "securityplans", ActivityData = "[]" },
            new Questionnaires { Id = 1, TenantsId = 1, Title = "Vendor survey", CreatedById = ProgramServices.UserId });
        var instance = ProgramServices.Value<QuestionnaireInstanceViewModel>(await _program.Controller<QuestionnaireInstancesController>().CreateV2(
            new QuestionnaireInstanceModel { Title = "Vendor A", ParentQuestionnaireId = 1, Assignees = new() { ProgramServices.UserId } }));

        Assert.Equal(1, ProgramServices.Value<int>(await _program.Controller<WayfinderController>().Delete(1, default)));
        Assert.Equal(instance.Id, ProgramServices.Value<int>(await _program.Controller<QuestionnaireInstancesController>().Delete(instance.Id)));

        using var context = _program.Get<ATLASDbContext>();
        Assert.Empty(context.WayfinderHeaderInstance);
        Assert.Empty(context.QuestionnaireInstances.Include(x => x.Assignees));
        Assert.Empty(context.Set<QuestionnaireInstanceAssignee>());
    }

    [Fact]
    public async Task A_deleted_evidence_takes_its_own_mappings_and_leaves_the_asset_of_the_same_id_mapped()
    {
        _program.Seed(new Evidence { Id = 1, TenantsId = 1, Title = "Backup log", IsPublic = true, CreatedById = ProgramServices.UserId },
            new assets { Id = 1, TenantsId = 1, Name = "web-01", CreatedById = ProgramServices.UserId },
            new Components { Id = 1, TenantsId = 1, Title = "Web tier", CreatedById = ProgramServices.UserId },
            new AssetMappings { TenantsId = 1, AssetId = 1, ComponentId = 1 },
            new EvidenceMapping { TenantsId = 1, EvidenceID = 1, MappedID = 1, MappingType = "controls" });

        Assert.Equal(1, ProgramServices.Value<int>(await _program.Controller<EvidenceController>().Delete(1)));

        using var context = _program.Get<ATLASDbContext>();
        Assert.Empty(context.EvidenceMapping);
        Assert.Equal(1, Assert.Single(context.AssetMappings).AssetId);
    }
}
