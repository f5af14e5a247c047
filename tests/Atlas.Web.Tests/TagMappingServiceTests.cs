using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// TagMappingService on SQLite: an update (a request of its own), alone or in a bulk update, moves the
/// mapping to the new tag and parent, keeps the tenant, creator and creation date it was stored with,
/// and files its audit entry under the tag mappings.
/// </summary>
public class TagMappingServiceTests : IDisposable
{
    private readonly ProgramServices _program = new("alice", "Alice", "Ames");

    public void Dispose() => _program.Dispose();

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task Update_moves_the_mapping_and_keeps_its_tenant_and_creator(bool bulk)
    {
        var created = new DateTime(2026, 1, 2, 3, 4, 5);
        _program.Seed(new Tags { Id = 1, TenantsId = 1, Title = "PII" }, new Tags { Id = 2, TenantsId = 1, Title = "Critical" },
            new TagsMapping { Id = 5, TenantsId = 1, TagId = 1, ParentId = "1", ParentModule = "threats", CreatedById = "u0", DateCreated = created });

        var model = new TagMappingUpdateModel { Id = 5, TagId = 2, ParentId = "7", ParentModule = "risks" };
        var updated = bulk ? (await _program.Get<ITagMappingService>().BulkUpdate(new() { model }, default)).Single()
            : await _program.Get<ITagMappingService>().Update(model, default);
        Assert.Equal(2, updated.TagId);

        using var context = _program.Get<ATLASDbContext>();
        var stored = context.TagsMapping.Single();
        Assert.Equal((2, "7", "risks", 1, "u0", created, "u1"),
            (stored.TagId, stored.ParentId, stored.ParentModule, stored.TenantsId, stored.CreatedById, stored.DateCreated, stored.LastUpdatedById));
        var audit = context.History.Single();
        Assert.Equal(("tagsMapping", 5, "Update"), (audit.module, audit.recordID, audit.eventType));
    }
}
