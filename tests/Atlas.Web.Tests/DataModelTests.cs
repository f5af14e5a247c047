using atlas.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The data model builds its schema on SQLite and stores and reads rows back.
/// </summary>
public class DataModelTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public DataModelTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    private ATLASDbContext NewContext()
    {
        var options = new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options;
        return new ATLASDbContext(options);
    }

    [Fact]
    public void Schema_builds_and_an_issue_with_its_tenant_round_trips()
    {
        using (var context = NewContext())
        {
            context.Database.EnsureCreated();
            var tenant = new tenants { Name = "Acme" };
            context.Tenants.Add(tenant);
            context.SaveChanges();
            context.Issues.Add(new issues { TenantsId = tenant.Id, Title = "Open port" });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            var issue = context.Issues.Single();
            Assert.Equal("Open port", issue.Title);
            Assert.Equal("Acme", context.Tenants.Single(t => t.Id == issue.TenantsId).Name);
        }
    }

    [Fact]
    public void Soft_deleted_rows_stay_stored_but_leave_every_query()
    {
        using (var context = NewContext())
        {
            context.Database.EnsureCreated();
            context.Cases.AddRange(new Cases { Title = "open" }, new Cases { Title = "deleted", IsDeleted = true });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            Assert.Equal(new[] { "open" }, context.Cases.Select(x => x.Title).ToArray());
            Assert.Equal(2, context.Cases.IgnoreQueryFilters().Count());
        }
    }
}
