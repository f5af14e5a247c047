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

    [Fact]
    public void Every_entity_sorts_and_filters_by_name_on_each_stored_member_and_its_aliases()
    {
        // A sort or saved-query filter names a member case-insensitively; where an unmapped alias (ID beside Id) shares
        // the name, the query must still order by the stored member, or EF can't translate it.
        using var context = NewContext();
        var unsortable = new[] { typeof(DateTimeOffset), typeof(decimal), typeof(TimeSpan), typeof(ulong) }; // SQLite orders none of these
        var sort = typeof(atlas.Helpers.QueryHelper).GetMethod(nameof(atlas.Helpers.QueryHelper.SortAndPageQueryExplicit))!;
        var filter = typeof(atlas.Helpers.QueryHelper).GetMethods().Single(m => m.Name == "Apply" && m.GetParameters()[0].ParameterType == typeof(List<QueryParameter>));
        foreach (var entity in context.Model.GetEntityTypes().Where(e => !e.HasSharedClrType && !e.IsOwned()))
        {
            var set = typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes)!.MakeGenericMethod(entity.ClrType).Invoke(context, null);
            var stored = entity.GetProperties().Where(p => p.PropertyInfo != null && !unsortable.Contains(Nullable.GetUnderlyingType(p.ClrType) ?? p.ClrType)).Select(p => p.Name).ToList();
            // A user's secret (QueryHelper.IsSecret) is refused by name, as ThreatsControllerTests shows, so it is left out here.
            foreach (var name in entity.ClrType.GetProperties().Where(p => !atlas.Helpers.QueryHelper.IsSecret(p)).Select(p => p.Name).Where(n => stored.Contains(n, StringComparer.OrdinalIgnoreCase)))
            {
                var query = (IQueryable)sort.MakeGenericMethod(entity.ClrType).Invoke(null, new[] { set, name, "Descending", 10, 1 })!;
                var sql = EntityFrameworkQueryableExtensions.ToQueryString(query);
                Assert.Contains("ORDER BY", sql);
                var args = new[] { new List<QueryParameter> { new() { Field = name, Operator = "isEmpty" } }, set };
                filter.MakeGenericMethod(entity.ClrType).Invoke(null, args);
                Assert.Contains("WHERE", EntityFrameworkQueryableExtensions.ToQueryString((IQueryable)args[1]!));
            }
        }
    }
}
