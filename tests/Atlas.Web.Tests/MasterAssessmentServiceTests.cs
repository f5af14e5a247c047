/*
 * Checks that MasterAssessmentService honours the request's tenant when updating. The test seeds a
 * user and one master assessment in each of tenants 1 and 2, sets the thread-level request context
 * to tenant 1 and user u1, and builds the service with NoAudit for history and null for its other
 * dependencies. An update of the other tenant's record must return null and leave it unchanged,
 * while an update of its own record must rename it and stamp the caller as last updater.
 */
using System.Reflection;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// MasterAssessmentService works within the tenant of the request: a record of another tenant
/// is neither found nor changed.
/// </summary>
public class MasterAssessmentServiceTests : IDisposable
{
    /// <summary>
    /// The in-memory database exists only while this connection is open; it is opened in the
    /// constructor and closed by Dispose.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public MasterAssessmentServiceTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    [Fact]
    public async Task Update_changes_a_record_of_the_requests_tenant_and_refuses_another_tenants()
    {
        var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Users.Add(new atlasUser { Id = "u1", UserName = "ann" });
        var own = new MasterAssessments { TenantsId = 1, Title = "Annual", Status = "Planned" };
        var foreign = new MasterAssessments { TenantsId = 2, Title = "Other tenant's", Status = "Planned" };
        context.MasterAssessments.AddRange(own, foreign);
        // The ids of own and foreign are assigned by the database during this save and read back
        // from the entities afterwards.
        await context.SaveChangesAsync();

        var contextProvider = new ThreadLevelRequestContextProvider();
        // SetCurrent returns a disposable, held by using until the end of the test so the service
        // sees tenant 1 throughout.
        using var _ = contextProvider.SetCurrent(new RequestContext { TenantId = 1, UserId = "u1", UserName = "ann" });
        var service = new MasterAssessmentService(context, null, null, NoAudit.Create(),
            new RequestContextAccessor(contextProvider, null, null), null);

        var update = new MasterAssessmentUpdateModel { Title = "Renamed", Status = "In Progress" };
        // The other tenant's id gives null rather than an exception, and this call runs first so
        // the later check can show the row was never touched.
        Assert.Null(await service.Update(foreign.Id, update, CancellationToken.None));
        var updated = await service.Update(own.Id, update, CancellationToken.None);

        Assert.Equal("Renamed", updated.Title);
        // Clearing the tracker forces the next queries to read from SQLite instead of the
        // instances the service just changed.
        context.ChangeTracker.Clear();
        Assert.Equal("Other tenant's", context.MasterAssessments.Single(x => x.Id == foreign.Id).Title);
        // LastUpdatedById is expected to come from the request's UserId, u1.
        Assert.Equal("u1", context.MasterAssessments.Single(x => x.Id == own.Id).LastUpdatedById);
    }

    /// <summary>An audit log that records nothing (the audit trail is not under test here).</summary>
    public class NoAudit : DispatchProxy
    {
        public static IHistoryService Create() => Create<IHistoryService, NoAudit>();

        /// <summary>
        /// Answers every call by return type: a plain Task completes at once, a Task&lt;T&gt;
        /// completes with default(T) (false for Task&lt;bool&gt;, null for a reference type), and
        /// any other type gets its default value.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            var type = targetMethod.ReturnType;
            if (type == typeof(Task)) return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var result = type.GetGenericArguments()[0];
                var value = result.IsValueType ? Activator.CreateInstance(result) : null;
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result).Invoke(null, [value]);
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
