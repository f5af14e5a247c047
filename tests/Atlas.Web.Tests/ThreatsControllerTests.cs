using atlas.Controllers;
using atlas.Models;
using atlas.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// ThreatsController on SQLite: create and update store each impact (confidentiality, integrity,
/// availability) from its own value; the graphs group by a caller-named field but never by a user's
/// secret.
/// </summary>
public class ThreatsControllerTests : IDisposable
{
    private readonly ProgramServices _program = new("alice", "Alice", "Ames");

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task Create_and_update_store_the_integrity_impact_apart_from_availability()
    {
        var created = await _program.Controller<ThreatsController>().Create(Threat(0, integrity: true, availability: false));
        var id = ((ThreatViewModel)Assert.IsType<OkObjectResult>(created).Value!).Id;
        using (var context = _program.Get<ATLASDbContext>())
        {
            var stored = context.Threats.AsNoTracking().Single(x => x.Id == id);
            Assert.True(stored.ThreatImpactIntegrity);
            Assert.False(stored.ThreatImpactAvailability);
        }

        Assert.IsType<OkObjectResult>(await _program.Controller<ThreatsController>().Update(id, Threat(id, integrity: false, availability: true)));
        using (var context = _program.Get<ATLASDbContext>())
        {
            var stored = context.Threats.AsNoTracking().Single(x => x.Id == id);
            Assert.False(stored.ThreatImpactIntegrity);
            Assert.True(stored.ThreatImpactAvailability);
        }
    }

    [Fact]
    public async Task Graph_by_date_groups_by_the_owners_name_but_not_by_the_owners_password_hash()
    {
        await _program.Controller<ThreatsController>().Create(Threat(0, integrity: true, availability: false));
        var year = DateTime.UtcNow.Year;

        Assert.IsType<BadRequestResult>(await _program.Controller<ThreatsController>().GraphByDate("ThreatOwner.PasswordHash", year));
        var groups = (List<dynamic>)await _program.Controller<ThreatsController>().GraphByDate("ThreatOwner.FirstName", year);
        Assert.Equal("Alice", (string)Assert.Single(groups).Name);
    }

    private static ThreatCreateModel Threat(int id, bool integrity, bool availability) => new()
    {
        Id = id, Title = "Phishing", ThreatOwnerId = "u1", ThreatType = "Purposeful", Source = "SOC", TargetType = "Human resources",
        DateIdentified = DateTime.UtcNow.Date, Status = "Open", ThreatImpactIntegrity = integrity, ThreatImpactAvailability = availability
    };
}
