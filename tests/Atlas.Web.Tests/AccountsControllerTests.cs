using atlas.Controllers;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// AccountsController through the program's services on SQLite: a profile update changes what the
/// profile form holds and keeps when the account was created and last logged in.
/// </summary>
public class AccountsControllerTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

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
}
