using atlas.Models;
using Atlas.Launcher.Seed;
using Atlas.Utilities;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using System.Data.Common;
using System.Transactions;
using Module = Atlas.Models.Module;

namespace Atlas.Launcher;

/// <summary>
/// Brings the schema up to date. It treats BaseLineSchema_5_80 as the starting point for both empty
/// databases and databases created before migrations were tracked.
/// </summary>
public static class MigrationManager
{
    private const string baselineMigrationId = "20240501175029_BaseLineSchema_5_80";
    public static async Task<bool> ManageMigrations(ATLASDbContext context)
    {
        try
        {
            // The migrations are written for SQL Server; on any other engine (SQLite) the schema
            // is created from the model.
            if (!context.Database.IsSqlServer())
            {
                await context.Database.EnsureCreatedAsync();
                return true;
            }
            var migrator = context.GetService<IMigrator>();
            var databaseCreator = context.GetService<Microsoft.EntityFrameworkCore.Storage.IRelationalDatabaseCreator>();
            // Empty history with no existing tables means a new database. It migrates to the baseline
            // first, then applies everything after it, and returns early.
            if (!(await context.Database.GetAppliedMigrationsAsync()).Any()
                && !(await databaseCreator.ExistsAsync() && await databaseCreator.HasTablesAsync()))
            {
                await migrator.MigrateAsync(baselineMigrationId);
                await context.Database.MigrateAsync();
                return true;
            }
            else if ((await context.Database.GetPendingMigrationsAsync()).Contains(baselineMigrationId))
            {
                // COM: If the pending migrations include the base line migration, 
                // then this is an existing database, and we should skip applying the baseline migration 
                // and add it to the history table instead.
                await context.Database.ExecuteSqlRawAsync(context.GetService<IHistoryRepository>().GetCreateIfNotExistsScript());
                await AddMigrationToHistoryTableWithoutRunning(context, baselineMigrationId);
            }
            // Pending migrations are queried again so that the baseline just written to history is
            // no longer counted.
            if ((await context.Database.GetPendingMigrationsAsync()).Count() > 0)
            {
                // COM: applies all pending migrations if the count after adding migration to history != 0
                await context.Database.MigrateAsync();
            }
        }
        catch (Exception e)
        {
            Console.WriteLine($"Error applying migrations: {e.Message}");
            throw;
        }
        return true;
    }

    // COM: insert the migration id into the migrations history table, instead of running the migration
    private static async Task AddMigrationToHistoryTableWithoutRunning(ATLASDbContext dbContext, string migrationId)
    {
        var assemblyName = dbContext.GetType().Assembly.GetName();
        // The DbContext assembly version is stored as ProductVersion, not the EF Core version. The
        // "!" assumes the assembly has a version.
        string productVersion = assemblyName.Version!.ToString();
        var connection = dbContext.Database.GetDbConnection();
        // The caller's connection state is restored afterwards, so a connection EF opened itself
        // is never closed here.
        bool wasOpen = connection.State == System.Data.ConnectionState.Open;
        if (!wasOpen)
        {
            await connection.OpenAsync();
        }
        try
        {
            using (var command = connection.CreateCommand())
            {
                // The IF NOT EXISTS check makes the insert idempotent, so concurrent instances
                // both reaching this step do not insert the same key twice.
                command.CommandText = @"
                        IF NOT EXISTS (
                            SELECT 1 FROM [__EFMigrationsHistory] 
                            WHERE [MigrationId] = @migrationId
                        )
                        BEGIN
                            INSERT INTO [__EFMigrationsHistory] ([MigrationId], [ProductVersion])
                            VALUES (@migrationId, @productVersion)
                        END";
                var migrationIdParameter = command.CreateParameter();
                migrationIdParameter.ParameterName = "@migrationId";
                migrationIdParameter.Value = migrationId;
                command.Parameters.Add(migrationIdParameter);
                var productVersionParameter = command.CreateParameter();
                productVersionParameter.ParameterName = "@productVersion";
                productVersionParameter.Value = productVersion;
                command.Parameters.Add(productVersionParameter);
                await command.ExecuteNonQueryAsync();
            }
        }
        finally
        {
            if (!wasOpen)
            {
                await connection.CloseAsync();
            }
        }
    }
}
