/*
 * Turns EF Core deletions of ISoftDelete entities into updates before the save. Each deleted entry
 * becomes Modified and is stamped with IsDeleted, the UTC time and the user from RequestContext.
 * It then restores foreign keys on tracked soft-delete entries that went from the deleted record's
 * id to null, so those links to the kept row survive.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Atlas.Application.Entities;
using Atlas.Models.Contracts;
namespace Atlas.Repositories;

public class SoftDeleteInterceptor : ISaveChangesInterceptor
{
    private readonly IServiceProvider _serviceProvider;

    public SoftDeleteInterceptor(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    #region CheckForDelete

    public InterceptionResult<int> SavingChanges(DbContextEventData eventData, InterceptionResult<int> result)
    {
        CheckForDelete(eventData.Context).ConfigureAwait(false).GetAwaiter().GetResult();

        return result;
    }
    public async ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        await CheckForDelete(eventData.Context);

        return result;
    }

    private async Task CheckForDelete(DbContext? context)
    {
        if ( context == null) return;
        var entries = context.ChangeTracker.Entries()
            .Where(e => e.State == EntityState.Deleted && e.Entity is ISoftDelete &&
                        e.Metadata.GetTableName() != null)
            .ToList();
        if ( !entries.Any()) return;
        
        // Create a new service scope to ensure the DbContext is active
        await using var scope = _serviceProvider.CreateAsyncScope();
        var requestContext = scope.ServiceProvider.GetService<RequestContext>();
        foreach (var entry in entries)
        {
            // Stamping first makes this entry Modified, so the scan below includes it along with
            // the other modified or deleted soft-delete entries.
            SetAsDeleted(entry, requestContext!.UserId);

            var deletedType = entry.Entity.GetType();
            var deletedEntityId = context.Entry(entry.Entity).Property("Id").CurrentValue;

            var entityEntries = context.ChangeTracker.Entries()
                .Where(e => e.State is EntityState.Modified or EntityState.Deleted && e.Entity is ISoftDelete)
                .ToList();

            foreach (var modifiedEntry in entityEntries)
            {
                var foreignKeys = modifiedEntry.Properties
                    .Where(p => p.Metadata.IsForeignKey());

                // Only the first foreign key that contains each property is checked. A property is
                // restored when it points at the deleted type, originally held the deleted id and
                // is now null. For example, with Id 7 deleted, a dependent key that went from 7 to
                // null is set back to 7.
                foreach (var property in foreignKeys)
                {
                    var foreignKeyToPrimary = property.Metadata.GetContainingForeignKeys().FirstOrDefault();
                    if (foreignKeyToPrimary == null) continue;
                    if (foreignKeyToPrimary.PrincipalEntityType.ClrType != deletedType) continue;
                    if (!(property.OriginalValue?.Equals(deletedEntityId) ?? false)) continue;
                    if (property.CurrentValue != null) continue;
                    property.CurrentValue = property.OriginalValue;
                }
            }
        }
    }
    
    #endregion

    #region ProcessSoftDelete

    private static void SetAsDeleted(EntityEntry entry, string userId)
    {
        // Entries not in the Deleted state, or not ISoftDelete, are left alone; the rest become
        // Modified so EF issues an UPDATE instead of a DELETE.
        if(entry is not { State: EntityState.Deleted} || entry.Entity is not ISoftDelete update) return;
        entry.State = EntityState.Modified;
        update.IsDeleted = true;
        update.DeletedAt = DateTimeOffset.UtcNow;
        update.DeletedById = userId;
    }

    #endregion
}
