using atlas.Controllers;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The evidence locker through the program's EvidenceController on SQLite: a record is changed by
/// the id in its address, whatever the body holds.
/// </summary>
public class EvidenceControllerTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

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
