/*
 * Seeds and reconciles startup data through Entity Framework Core: tenants, global roles, the
 * default admin account, each tenant's module form structure, metadata choice lists, color theme,
 * risk matrix and risk models, tags, compliance settings and wayfinder templates. It also holds a
 * one-time raw SQL migration of legacy custom fields and a move of legacy user widgets into
 * dashboards. Most methods are extension methods on ATLASDbContext that read a JSON file under
 * Launcher/Seed, resolved against the process working directory, and compare it with what the
 * database holds. They then add what is missing, or mark outdated rows, and save. Module seeding
 * runs SeedTenantModuleDataAsync, then LoadModuleData, then the Create/Update helpers, and draws
 * field choices from the tenant's active Metadata rows. Metadata seeding therefore decides which
 * choices module seeding can build, and SeedGlobalRolesAsync must run before the admin can get the
 * GlobalAdmin role.
 */
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using LinqKit;
using System.Text.Json;
using System.Text.Json.Nodes;
using Newtonsoft.Json;
using Atlas.Utilities;
using Atlas.Application.Models;
using Atlas.Models;
using YamlDotNet.RepresentationModel;
using Microsoft.Data.SqlClient;
using AutoMapper;

namespace Atlas.Launcher.Seed;

/// <summary>
/// Static holder for the seeding extension methods. It keeps no state of its own; the only outside
/// inputs are environment variables, read each time they are used, and the files under
/// Launcher/Seed.
/// </summary>
public static class SeedingUtilities
{
    /// <summary>
    /// The seeded admin's password, given at start by the DefaultAdminPassword setting. Unset, it
    /// is empty, which the password rules refuse, so no admin is created.
    /// </summary>
    private static string DefaultAdminPassword => Environment.GetEnvironmentVariable("DefaultAdminPassword") ?? string.Empty;

    /// <summary>
    /// Runs only while the Tenants table is completely empty. Once any tenant exists, tenants.json
    /// is never read again, so later edits to that file have no effect on an existing database.
    /// </summary>
    public static async Task SeedTenantsAsync(this ATLASDbContext context, CancellationToken cancellationToken = default)
    {
        var tenantExists = await context.Tenants.AnyAsync(cancellationToken);
        if (!tenantExists)
        {
            // The path is relative, so it resolves as Launcher/Seed/tenants.json under the current
            // working directory. If that file is missing, ReadAllTextAsync throws and the
            // exception leaves this method.
            var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "tenants.json"), cancellationToken);
            var tenantsToSeed = JsonConvert.DeserializeObject<List<tenants>>(json);
            foreach (var tenant in tenantsToSeed)
            {
                // Both timestamps come from separate DateTime.UtcNow calls, so they can differ by
                // a few ticks. All entities are added in one AddRange and written by one
                // SaveChanges.
                tenant.DateCreated = DateTime.UtcNow;
                tenant.DateLastUpdated = DateTime.UtcNow;
            }
            await context.AddRangeAsync(tenantsToSeed, cancellationToken);
            await context.SaveChangesAsync(cancellationToken);
        }
    }
    
    /// <summary>
    /// Inserts every role from roles.json into an empty AtlasRole table. On later runs it inserts
    /// only the roles whose Name is not yet present. Existing roles are never changed or deleted,
    /// even when the file no longer lists them.
    /// </summary>
    public static async Task SeedGlobalRolesAsync(this ATLASDbContext context, CancellationToken cancellationToken = default)
    {
        // The file is read before the existence check because both branches need the parsed list.
        var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "roles.json"), cancellationToken);
        var rolesToSeed = JsonConvert.DeserializeObject<List<atlasRole>>(json);
        
        var rolesExists = await context.AtlasRole.AnyAsync(cancellationToken);
        if (!rolesExists)
        {
            await context.AddRangeAsync(rolesToSeed, cancellationToken);
            await context.SaveChangesAsync(cancellationToken);
        } 
        else
        {
            // All existing roles are loaded into memory once, so each seed role is matched with an
            // in-memory Find rather than one query per role.
            var existingRoles = await context.AtlasRole.ToListAsync(cancellationToken);
            
            foreach (var role in rolesToSeed)
            {
                // The match uses string ==, which is ordinal and case-sensitive. With an existing
                // "GlobalAdmin", a seed entry named "globaladmin" counts as new and gets inserted.
                var matchingRole = existingRoles.Find(x => x.Name == role.Name);
                if (matchingRole is null)
                {
                    await context.AtlasRole.AddAsync(role, cancellationToken);
                }
            }
            // Runs even when every role already exists; with nothing added, SaveChanges writes
            // nothing.
            await context.SaveChangesAsync(cancellationToken);
        }
    }
    
    /// <summary>
    /// Has three outcomes. If no user named "admin" exists, the admin is created. If it exists and
    /// the AtlasityReset variable parses as true, its password is reset to DefaultAdminPassword.
    /// Otherwise every role of the admin other than GlobalAdmin is removed.
    /// </summary>
    public static async Task SeedOrResetGlobalAdminAsync(this ATLASDbContext context, UserManager<atlasUser> userManager, CancellationToken cancellationToken = default)
    {
        // The lookup queries AtlasUser directly by the exact UserName "admin", not through
        // UserManager.
        var adminExist = await context.AtlasUser.AnyAsync(x=>x.UserName == "admin", cancellationToken);
        if (!adminExist)
        {
            // The new admin is placed in tenant 1 and created already activated.
            var adminUser = new atlasUser
            {
                UserName = "admin",
                Email = "admin@admin.com",
                FirstName = "admin",
                LastName = "admin",
                JobTitle = "Atlas Default Admin Account",
                Activated = true,
                TenantId = 1,
                DateCreated = DateTime.UtcNow
            };

            // CreateAsync runs the Identity user and password validators. The role is assigned
            // only when creation succeeds, and AddToRoleAsync needs a role named GlobalAdmin to
            // exist, so global roles must be seeded first.
            var user = await userManager.CreateAsync(adminUser, DefaultAdminPassword);
            if (user.Succeeded)
            {
                await userManager.AddToRoleAsync(adminUser, "GlobalAdmin");
            }
        }
        else
        {
            // bool.TryParse accepts "true" or "false" in any letter case. An unset or unparsable
            // value, such as "1" or "yes", leaves the flag false, which leads into the role
            // cleanup branch instead.
            bool.TryParse(Environment.GetEnvironmentVariable("AtlasityReset"), out bool atlasityResetFlag);
            if (atlasityResetFlag)
            {
                try
                {
                    // SingleOrDefault runs synchronously and throws if more than one user is named
                    // "admin".
                    var userAdmin = context.AtlasUser.SingleOrDefault(x => x.UserName == "admin");
                    // The reset uses a freshly generated reset token, so it goes through the same
                    // Identity reset path as a user-requested reset and the same password
                    // validators apply.
                    var generatedPasswordToken = await userManager.GeneratePasswordResetTokenAsync(userAdmin);
                    await userManager.ResetPasswordAsync(userAdmin, generatedPasswordToken, DefaultAdminPassword);
                }
                catch (Exception e)
                {
                }
            }
            else
            {
                // query the admin's roles other than global admin
                var userAdmin = context.AtlasUser.SingleOrDefault(x => x.UserName == "admin");
                // Joins the admin's UserRoles rows to AtlasRole by RoleId and keeps the rows whose
                // role name is not GlobalAdmin. These are the rows deleted below, whatever the
                // variable name suggests. The GlobalAdmin link itself is never touched here.
                var usersWithGlobalAdmin = await context.UserRoles
                    .Join(context.AtlasRole, ur => ur.RoleId, r => r.Id, (ur, r) => new { ur, r })
                    .Where(j => j.ur.UserId == userAdmin.Id && j.r.Name != "GlobalAdmin")
                    .Select(j => j.ur)
                    .ToListAsync(cancellationToken);
                if (usersWithGlobalAdmin.Count > 0)
                {
                    foreach (var ur in usersWithGlobalAdmin)
                    {
                        // Remove only marks the row as deleted; the delete is written by the
                        // SaveChanges that follows the loop. Each removed RoleId is printed so the
                        // change shows in the startup log.
                        context.UserRoles.Remove(ur);
                        Console.WriteLine("Global Admin had a role removed: " + ur.RoleId);
                    }
                }

                await context.SaveChangesAsync(cancellationToken);
                // admin user already exists, pass
            }
        }
    }
    
    /// <summary>
    /// Builds the tenant's module definitions from every file in Launcher/Seed/ModuleData. Unless
    /// forceSeeding is set, it merges the tenant's stored module JSON on top of them. It then
    /// writes the structure to the Module and form tables and stores the final list back as the
    /// tenant's ModuleData JSON.
    /// </summary>
    public static async Task SeedTenantModuleDataAsync(this ATLASDbContext context, int intTenant, bool forceSeeding = false, CancellationToken cancellationToken = default)
    {
        // The tenant row is dereferenced further down, so the tenant with this id must exist
        // before this method is called.
        var tenantRecord = await context.Tenants.FirstOrDefaultAsync(t=>t.Id == intTenant, cancellationToken);
        // GetFiles returns every file in the folder, whatever its extension. The async lambdas
        // start only when Task.WhenAll enumerates the sequence, so all files are read
        // concurrently.
        var fileContentsTasks = Directory.GetFiles(System.IO.Path.Combine("Launcher", "Seed", "ModuleData"))
            .Select(async x =>
            {
                return await System.IO.File.ReadAllTextAsync(x, cancellationToken);
            });
            
        var fileContents = await Task.WhenAll(fileContentsTasks);
        // Each file must hold a single ModuleValidation object, not an array.
        // SetBaselineVisibilityFor changes the object in place and returns it, and the final sort
        // by displayName fixes the processing order whatever order the files came in.
        var moduleSeedingObjects = fileContents.Select(JsonConvert.DeserializeObject<ModuleValidation>)
            .Select(SetBaselineVisibilityFor)
            .OrderBy(x => x.displayName).ToList();
        
        // Starts as the same list as the raw seeds and is replaced only when the merge below
        // succeeds.
        List<ModuleValidation> updatedModuleSeedingObjects = moduleSeedingObjects;

        // check for existing and merge our seed data on top of it
        if (!forceSeeding && !string.IsNullOrEmpty(tenantRecord.ModuleData))
        {
            try
            {
                // Any deserialization or merge failure is caught below, and the raw seeds are used
                // instead.
                var existingModuleData = JsonConvert.DeserializeObject<List<ModuleValidation>>(tenantRecord.ModuleData ?? string.Empty);
                // Each seed module is paired by id with the stored module; a module that is new in
                // the seed files gets a null partner. The output is built from the seed list, so
                // with stored modules [A, B] and seeds [A, C] the result holds a merged A and C,
                // and B is dropped.
                updatedModuleSeedingObjects = moduleSeedingObjects.Select(y => y.MergeFieldsFrom(existingModuleData.FirstOrDefault(md => md.id == y.id))).ToList();
            }
            catch (Exception)
            {
                // Reached when the stored JSON cannot be parsed or merged;
                // updatedModuleSeedingObjects still points at the unmerged seeds.
                Console.WriteLine("Failed to merge existing module data with seed values. Database module JSON for this tenant is invalid. Using seed values.");
            }
        }

        // LoadModuleData catches its own exceptions, so the JSON below is still stored even when
        // loading the tables was rolled back or skipped because another replica held the lock. The
        // cancellation token is not passed into it.
        await LoadModuleData(updatedModuleSeedingObjects, context, intTenant);
        
        // The stored JSON becomes the merge base for the next run, so tenant-side values kept by
        // MergeFieldsFrom survive reseeding.
        tenantRecord.ModuleData = JsonFor(updatedModuleSeedingObjects ?? moduleSeedingObjects);
        // This save is separate from, and after, the transaction in LoadModuleData.
        await context.SaveChangesAsync(cancellationToken);
    }

    /// <summary>
    /// Reconciles the Module, FormTab, FormField and FormFieldChoice rows of one tenant with the
    /// given module definitions inside a single transaction. Each module is matched by RenlaRenId
    /// and then created or updated. Its tabs are ordered and its fields and choices are added or
    /// refreshed, and entities no longer in the seed are marked custom or inactive rather than
    /// deleted.
    /// </summary>
    private static async Task LoadModuleData(List<ModuleValidation> moduleValidations, ATLASDbContext context, 
        int tenantId)
    {
        // With a retrying execution strategy configured, EF Core requires a user-started
        // transaction to run inside strategy.ExecuteAsync so the whole block can be replayed as
        // one unit.
        var strategy = context.Database.CreateExecutionStrategy();

        await strategy.ExecuteAsync(async () =>
        {
            // The outer catch handles failures of beginning the transaction, taking the lock, or
            // committing and rolling back. Load errors are handled by the inner catch.
            try
            {
                // lock table for updates
                await using var transaction = await context.Database.BeginTransactionAsync();
                try
                {
                    // Takes a table-level lock held until the transaction ends, so only one
                    // process rewrites this tenant's module structure at a time. If the lock
                    // cannot be taken, the transaction is rolled back; the later commit or
                    // rollback on it then throws into the outer catch, which reports that
                    // another replica is seeding. The lock hint is T-SQL: SQL Server only.
                    if (context.Database.IsSqlServer())
                    {
                    try
                    {
                        await context.Database.ExecuteSqlRawAsync("select top 1 * from Module with (tablock, holdlock)");
                    }
                    catch (SqlException)
                    {
                        await transaction.RollbackAsync();
                        throw;
                    }
                    }

                    // Loads every module of the tenant with its full tracked graph, so later
                    // changes to these entities are saved by the single SaveChanges. AsSplitQuery
                    // sends one SQL query per included collection instead of one large join that
                    // would repeat module rows for every combination of tabs, fields and choices.
                    var modules = await context.Modules
                        .Include(x => x.FormTabs)
                        .ThenInclude(ft => ft.FormFields)
                        .ThenInclude(ff => ff.FormFieldChoices)
                        .Include(m => m.Status)
                        .Include(m => m.Reports)
                        .Include(m => m.Children)
                        .Include(m => m.HelpTextBullets)
                        .AsSplitQuery()
                        .Where(x => tenantId == x.TenantsId).ToListAsync();
                    foreach (var module in moduleValidations)
                    {

                        // Matched in memory against the loaded list; a seed module with no entity
                        // of the same RenlaRenId is created as new.
                        var moduleEntity = modules.FirstOrDefault(x => x.RenlaRenId == module.id);
                        var isNewModule = moduleEntity == null;
                        // One Metadata query runs per module; choices are keyed by the module's
                        // renlarenInformalName, which must equal Metadata.Module.
                        var choices = await GetChoicesForModule(module.renlarenInformalName, context, tenantId);

                        if (moduleEntity == null)
                        {
                            moduleEntity = CreateModuleFromSeed(module, tenantId);
                        }
                        else
                        {
                            moduleEntity = UpdateModuleFromSeed(moduleEntity, module, tenantId);
                        }

                        // move the default tab to the front of the list
                        var orderedFormTabItems =
                            module.formTabs.OrderBy(d => d.displayLabel)
                                .ToList();
                        // With one tab there is nothing to reorder. Example: tabs "Main"
                        // (default), "Alpha" and "Details" sort to Alpha, Details, Main; the
                        // default at index 2 is removed and put first, giving Main, Alpha,
                        // Details.
                        if (module.formTabs.Count > 1)
                        {
                            // isDefault is nullable, so a tab counts as default only when it holds
                            // true; FindIndex returns -1 when no tab does.
                            var defaultTabIndex = orderedFormTabItems.ToList()
                                .FindIndex(e => e.isDefault.HasValue && e.isDefault.Value);
                            if (defaultTabIndex > -1)
                            {
                                orderedFormTabItems.RemoveAt(defaultTabIndex);
                                orderedFormTabItems =
                                    orderedFormTabItems.ToList().Prepend(module.formTabs.FirstOrDefault(g =>
                                        g.isDefault.HasValue && g.isDefault.Value)).ToList();
                            }
                        }

                        // The order matters because a new tab's Sequence is the module's tab count
                        // at the moment it is created. A module that already has two tabs gives
                        // its new tabs Sequences 2, 3 and so on, in this loop order.
                        foreach (var formTab in orderedFormTabItems)
                        {
                            // Tabs are matched within this module only, by RenlaRenId equal to the
                            // seed tab id.
                            var formEntity =
                                moduleEntity.FormTabs.FirstOrDefault(ft => ft.RenlaRenId == formTab.id);
                            if (formEntity == null)
                            {
                                // A new tab is built with all of its fields. The ids
                                // "scorecardInfo" and "riskScorecardTab" get Sequence -1 instead
                                // of the running count. visible was made non-null by
                                // SetBaselineVisibilityFor, so IsActive follows it directly.
                                formEntity = new FormTab
                                {
                                    UUID = Guid.NewGuid().ToString(),
                                    TenantsId = tenantId,
                                    DateCreated = DateTime.UtcNow,
                                    DateLastUpdated = DateTime.UtcNow,
                                    DisplayName = formTab.displayLabel,
                                    Sequence = formTab.id is "scorecardInfo" or "riskScorecardTab"
                                        ? -1
                                        : moduleEntity.FormTabs.Count,
                                    IsActive = formTab.visible is true,
                                    IsDefault = formTab.isDefault is true,
                                    RenlaRenId = formTab.id,
                                    RenlaRenLink = formTab.link,
                                    RenlaRenName = formTab.renlarenLabel,
                                    HasFormFields = formTab.hasFormFields,
                                    IsPublic = true
                                };

                                //  create form fields
                                var formFields = module.formFields
                                    .Where(formField => formField.formTab == formTab.id)
                                    .Select(((formField, formFieldIndex) => CreateFormFieldFromSeed(formField,
                                            formEntity, formFieldIndex, tenantId, choices)))
                                    .ToList();

                                // The fields of a new tab take Sequences 0, 1, 2 and so on, in the
                                // order they appear in module.formFields for this tab.
                                formEntity.FormFields = formFields;

                                // Adding to the tracked module's collection is enough for EF Core
                                // to insert the tab and its fields on save. A new module's graph
                                // is attached later by context.Modules.Add.
                                moduleEntity.FormTabs.Add(formEntity);
                            }
                            else
                            {
                                /*
                                 * handle potential upstream changes that would be seeded in (not yet seeded from upstream)
                                 * compara the seeding objects to the existing model objects based on RenlaRenId
                                 */

                                var formFieldsToUpdate = formEntity.FormFields.Select(formFieldEntity =>
                                {
                                    // Active metadata values whose Field equals the field's
                                    // RenlaRenName are the choices this field should offer.
                                    var formFieldChoicesFormField = choices.Where(choice =>
                                        choice.Field == formFieldEntity.RenlaRenName).ToList();

                                    var formFieldChoicesToUpdate = formFieldEntity.FormFieldChoices.Select(
                                        choiceEntity =>
                                        {
                                            // User-made choices are returned untouched.
                                            if (choiceEntity.IsCustom) return choiceEntity;

                                            // A seeded choice whose label is no longer among the
                                            // field's active metadata values gets Sequence -1 and
                                            // IsActive false. Example: values {Low, High} with
                                            // choices Low and Medium leaves Low as it was and
                                            // turns Medium off. The expression can only clear
                                            // IsActive, so a value that comes back later does not
                                            // turn its old choice on again.
                                            var shouldUpdateChoice = !formFieldChoicesFormField.Any(c =>
                                                c.Value == choiceEntity.RenlaRenLabel &&
                                                c.Field == formFieldEntity.RenlaRenName);

                                            choiceEntity.Sequence = shouldUpdateChoice ? -1 : choiceEntity.Sequence;
                                            choiceEntity.IsActive = (choiceEntity.IsActive && !shouldUpdateChoice);

                                            return choiceEntity;
                                        }).ToList();

                                    // Metadata values with no choice of the same RenlaRenLabel
                                    // become new choices numbered after the existing ones. Three
                                    // existing choices and two new values give the new ones
                                    // Sequences 3 and 4.
                                    var newFormFieldChoiceEntities = formFieldChoicesFormField.Where(choice =>
                                        !formFieldEntity.FormFieldChoices.Any(c => c.RenlaRenLabel == choice.Value))
                                        .Select((choice, index) =>
                                            CreateFormFieldChoiceFromSeed(choice, formFieldEntity,
                                                formFieldChoicesToUpdate.Count + index, tenantId)).ToList();

                                    // This is the seed definition of the field for this tab, or
                                    // null when the seed no longer has it.
                                    var correspondingFormField =
                                        module.formFields.FirstOrDefault(field =>
                                            field.formTab == formEntity.RenlaRenId &&
                                            field.id == formFieldEntity.RenlaRenId);

                                    // For a custom field the choice list is not replaced and no
                                    // new choices are added, though the per-choice pass above has
                                    // already run on its entities.
                                    if (formFieldEntity.IsCustom) return formFieldEntity;
                                    
                                    // A seeded field whose tab and id no longer appear in the seed
                                    // becomes custom, and from then on the early return above
                                    // skips it on every later run.
                                    formFieldEntity.IsCustom = !module.formFields.Exists(field =>
                                        field.formTab == formEntity.RenlaRenId && field.id == formFieldEntity.RenlaRenId);
                                    formFieldEntity.FormFieldChoices = formFieldChoicesToUpdate
                                        .Concat(newFormFieldChoiceEntities)
                                        .ToList();
                                    // Without a seed definition the field falls back to not
                                    // required and editable, and it keeps its current FieldType.
                                    formFieldEntity.IsRequired = correspondingFormField?.required ?? false;
                                    formFieldEntity.IsEditable = correspondingFormField?.isEditable ?? true;
                                    formFieldEntity.FieldType = correspondingFormField?.type ?? formFieldEntity?.FieldType;

                                    return formFieldEntity;
                                });

                                // add new fields
                                var newFormFieldEntities = module.formFields.Where(formField =>
                                        formField.formTab == formTab.id && formEntity.FormFields.FirstOrDefault(ff =>
                                            ff.RenlaRenId == formField.id) ==
                                        null)
                                    .Select(
                                        ((formField, formFieldIndex) =>
                                            CreateFormFieldFromSeed(formField, formEntity,
                                                formFieldsToUpdate.Count() + formFieldIndex, tenantId, choices)))
                                    .ToList();

                                // Both dates are reset on each reseed of an existing tab,
                                // DateCreated included. formFieldsToUpdate is deferred, so its
                                // lambda runs whenever that sequence is enumerated: by Count()
                                // while numbering new fields, and again in the Concat below.
                                formEntity.DateCreated = DateTime.UtcNow;
                                formEntity.DateLastUpdated = DateTime.UtcNow;
                                formEntity.RenlaRenName = formTab.renlarenLabel;
                                formEntity.RenlaRenLink = formTab.link;
                                formEntity.HasFormFields = formTab.hasFormFields;
                                // New fields, numbered after the count of existing ones (four
                                // existing and two new give 4 and 5), are joined with the existing
                                // fields and sorted by Sequence. OrderBy is stable, so on equal
                                // Sequences the new field comes before the existing one.
                                formEntity.FormFields = newFormFieldEntities
                                    .Concat(formFieldsToUpdate)
                                    .OrderBy(formField => formField.Sequence)
                                    .ToList();
                            }
                        }

                        // This second pass covers every tab of the module, including tabs the seed
                        // no longer lists. A tab is custom exactly when the seed has no tab with
                        // its RenlaRenId.
                        foreach (var formTab in moduleEntity.FormTabs)
                        {
                            formTab.IsCustom = !module.formTabs.Exists(x => x.id == formTab.RenlaRenId);
                            foreach (var formField in formTab.FormFields)
                            {
                                if (formField.IsCustom) continue;
                                
                                // A field already custom stays custom. Another field becomes
                                // custom only if its tab is custom and the seed has no field at
                                // all for that tab id.
                                formField.IsCustom = formTab.IsCustom && !module.formFields.Exists(field =>
                                    field.formTab == formTab.RenlaRenId);
                            }
                        }

                        // The new module is attached only after its whole graph is built, so Add
                        // tracks the tabs, fields, choices, statuses, children, reports and
                        // bullets along with it.
                        if (isNewModule)
                        {
                            context.Modules.Add(moduleEntity);
                        }
                    }

                    // One SaveChanges writes the changes for every module, and the commit follows
                    // it. A failure anywhere rolls back all modules together.
                    await context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    // The error message is printed and the transaction rolled back; nothing is
                    // rethrown, so the caller continues.
                    Console.WriteLine("Exception encountered while loading module data. Rolling back transaction");
                    Console.WriteLine(ex.Message);
                    await transaction.RollbackAsync();
                }
            }
            catch (Exception e)
            {
                // Reached when the lock, begin, commit or rollback fails; the message is printed
                // and the method returns normally.
                Console.WriteLine("Module Data seeding is being handle by another replica.");
                Console.WriteLine(e.Message);
            }
        });
    }

    /// <summary>
    /// For each module name in a fixed list, reads Launcher/Seed/Metadata/&lt;name&gt;.json. It
    /// adds seed rows whose (Field, Value) pair is not among the tenant's active rows, and
    /// deactivates rows that no user has created or edited and that the file no longer lists. Rows
    /// are never deleted.
    /// </summary>
    public static async Task SeedTenantMetadataAsync(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        // Taken once before the loop and compared below against row timestamps.
        var pullTimestamp = DateTime.UtcNow;
        // Only active rows are loaded. An inactive row with the same pair does not block the seed
        // value, so that value is inserted again as a new active row.
        var existingTenantMetadata = await context.Metadata
            .Where(t => t.TenantsId == intTenant && t.Active)
            .ToListAsync(cancellationToken);

        // Each name needs a matching JSON file; a missing file makes ReadAllTextAsync throw and
        // ends the method, leaving the modules already processed saved.
        var moduleNames = new List<string>
        {
            "assessmentplans", "assessments", "assets", "capabilities", "cases", "causalanalysis", "changes",
            "components", "controls", "datacalls", "exceptions", "incidents", "interconnects", "issues",
            "masterassessments", "policies", "portsprotocols", "profiles", "programs", "projects", "requirements",
            "risks", "security-controls", "securityplans", "supplychain", "tasks", "threats", "threat-models"
        };
        // Sorting by a new Guid per element gives a random processing order on each run.
        var shuffledModuleNames = moduleNames.OrderBy(x => Guid.NewGuid()).ToList();

        foreach (var module in shuffledModuleNames)
        {
            var currentModuleMetadata = existingTenantMetadata.Where(y => y.Module == module).ToList();
            var moduleSeedingMetadata = await FieldSeedingDataFor<metadata>(module,
                System.IO.Path.Combine("Launcher", "Seed", "Metadata"), cancellationToken);

            // The tuples compare Field and Value with ordinal, case-sensitive string equality, so
            // "High" and "high" count as different values.
            var existingMetadataSet = new HashSet<(string, string)>(currentModuleMetadata
                .Select(x => (x.Field, x.Value))
                .Distinct());
            var moduleSeedingMetadataSet = new HashSet<(string, string)>(moduleSeedingMetadata
                .Select(x => (x.Field, x.Value))
                .Distinct());

            // Seed rows are filtered against the existing pairs only, so the same pair listed
            // twice in one file is added twice.
            var metadataObjectsToAdd = moduleSeedingMetadata
                .Where(seed => !existingMetadataSet.Contains((seed.Field, seed.Value)))
                .ToList();

            if (metadataObjectsToAdd.Count > 0)
            {
                // Checks whether any row of this module and tenant was created or updated after
                // the run began, and skips the inserts if so. The reason for skipping is not
                // stated in the code.
                var changedSincePull = await context.Metadata
                    .Where(m => m.TenantsId == intTenant && m.Module == module &&
                                (m.DateCreated > pullTimestamp || m.DateLastUpdated > pullTimestamp))
                    .AnyAsync(cancellationToken);
                if (!changedSincePull)
                {
                    // ProcessMetadataObjectAsync finishes synchronously, so Task.WhenAll only
                    // gathers already completed tasks; the stamping is done by the time it
                    // returns.
                    var processingTasks = metadataObjectsToAdd
                        .Select(metadataObject => ProcessMetadataObjectAsync(metadataObject, intTenant))
                        .ToList();
                    await Task.WhenAll(processingTasks);
                    // The deserialized seed objects are themselves inserted as entities after
                    // stamping.
                    await context.AddRangeAsync(metadataObjectsToAdd, cancellationToken);
                    await context.SaveChangesAsync(cancellationToken);
                }
            }

            // Only rows with no CreatedById and no LastUpdatedById are deactivated, so a value a
            // user added or edited survives even when the seed file drops it.
            var metadataToDeactivate = currentModuleMetadata
                .Where(seed => seed.CreatedById == null && seed.LastUpdatedById == null &&
                               !moduleSeedingMetadataSet.Contains((seed.Field, seed.Value)))
                .ToList();

            if (metadataToDeactivate.Count > 0)
            {
                foreach (var metadataObject in metadataToDeactivate)
                {
                    metadataObject.Active = false;
                    // Update marks every property of the row as modified, not only Active.
                    context.Metadata.Update(metadataObject);
                }
                await context.SaveChangesAsync(cancellationToken);
            }
        }
    }

    /// <summary>
    /// Sets the row's creation and update times and its tenant, in place, before the row is
    /// inserted.
    /// </summary>
    private static Task ProcessMetadataObjectAsync(metadata metadataObject, int intTenant)
    {
        metadataObject.DateCreated = DateTime.UtcNow;
        metadataObject.DateLastUpdated = DateTime.UtcNow;
        metadataObject.TenantsId = intTenant;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Acts only when the tenant has no theme row or the row's ColorTheme is null or empty; a
    /// filled theme is left alone. With several rows for a tenant, only the first returned is
    /// examined.
    /// </summary>
    public static async Task SeedTenantColorThemes(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var existingThemeToBeUpdated = await context.TenantColorThemes
            .Where(x => x.TenantsId == intTenant)
            .FirstOrDefaultAsync(cancellationToken);

        if (existingThemeToBeUpdated == null || string.IsNullOrEmpty(existingThemeToBeUpdated.ColorTheme))
        {
            if (existingThemeToBeUpdated == null)
            {
                // The new theme is not added explicitly. The Update call below starts tracking it,
                // and EF Core treats an entity whose generated key is unset as Added, so it is
                // inserted.
                existingThemeToBeUpdated = new TenantColorTheme
                {
                    Name = "DefaultLightMode",
                    TenantsId = intTenant,
                    GeneralIsCustom = false,
                    IssueIsCustom = false,
                    PerformanceIsCustom = false
                };
            }

            // The default theme file is read only when a theme is actually being created or filled
            // in.
            var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "defaultColorTheme.json"), cancellationToken);
            var defaultColorTheme = JsonConvert.DeserializeObject<ColorThemeValidation>(json);
            try
            {
                var mergedColorTheme = defaultColorTheme.MigrateFields(existingThemeToBeUpdated, defaultColorTheme, false);
                // Serialized the same way as module JSON. If the merge fails, ColorTheme is
                // saved as null, which makes the next run seed the theme again.
                existingThemeToBeUpdated.ColorTheme = JsonConvert.SerializeObject(mergedColorTheme);
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to merge existing color theme data with seed values. Database module JSON for this tenant is invalid. Using seed values.");
                existingThemeToBeUpdated.ColorTheme = null;
            }

            // Update covers both cases: an existing row is saved as modified, a new one is
            // inserted.
            context.TenantColorThemes.Update(existingThemeToBeUpdated);
            await context.SaveChangesAsync(cancellationToken);
        }
    }

    /// <summary>
    /// One-time migration of legacy custom fields, run as raw SQL for every tenant whose
    /// IsCustomFieldsMigrated flag is not 1. Its steps create a tab, the fields, their values and
    /// their choices, then delete tabs left empty, then fix the sequences. The last statement sets
    /// the flag for all tenants, so later runs find nothing to do.
    /// </summary>
    public static async Task MigrateCustomFields(this ATLASDbContext context, CancellationToken cancellationToken = default)
    {
        // Adds one "migratedCustomFields" tab to each module of each tenant not yet migrated. Its
        // Sequence starts at -1 and is corrected by the cursor step below.
        await context.Database.ExecuteSqlRawAsync(@"
            insert into dbo.FormTab (DisplayName, RenlaRenName, RenlaRenId, RenlaRenLink, [Sequence], IsActive, IsCustom, IsPublic, IsDefault, HasFormFields, ModuleId, TenantsId)
            select
                'Migrated Custom Fields' as DisplayName,
                'Migrated Custom Fields' as RenlaRenName,
                'migratedCustomFields' as RenlaRenId,
                'migratedCustomFields' as RenlaRenLink,
                -1 as [Sequence],
                1 as IsActive,
                1 as IsCustom,
                1 as IsPublic,
                0 as IsDefault,
                1 as HasFormFields,
                M.Id as ModuleId,
                T.Id as TenantsId
            from dbo.Tenants T
            inner join dbo.Module M
                on T.Id = M.TenantsId
            where T.IsCustomFieldsMigrated <> 1;
        ", cancellationToken);

        // Each CustomFields row whose moduleId equals a module's RenlaRenId becomes a custom
        // FormField on that module's migrated tab. RenlaRenId is the name without spaces, so "Due
        // Date" becomes "DueDate". The types text, number, date and select are mapped, and any
        // other type becomes a text input. disabled 1 gives an inactive field and disabled 0 an
        // active one.
        await context.Database.ExecuteSqlRawAsync(@"
            insert into dbo.FormField (DisplayName, RenlaRenName, RenlaRenId, FieldType, FormTabId, IsActive, IsRequired, IsEditable, IsPublic, TenantsId, IsCustom, [Sequence], CustomFieldId)
            select 
                CF.fieldName as DisplayName,
                CF.fieldName as RenlaRenName,
                REPLACE(CF.fieldName, ' ', '') as RenlaRenId,
                case
                when CF.fieldDataType = 'text' then 'FieldTypes.TextInput'
                when CF.fieldDataType = 'number' then 'FieldTypes.Number'
                when CF.fieldDataType = 'date' then 'FieldTypes.DateTime'
                when CF.fieldDataType = 'select' then 'FieldTypes.Select'
                else 'FieldTypes.TextInput'
                end as FieldType,
                FT.Id as FormTabId,
                case 
                when CF.disabled = 1 then 0
                when CF.disabled = 0 then 1
                end as IsActive,
                CF.fieldRequired as IsRequired,
                1 as IsEditable,
                1 as IsPublic,
                T.Id as TenantsId,
                1 as IsCustom,
                -1 as [Sequence],
                CF.Id as CustomFieldId
            from dbo.Tenants T
            inner join dbo.Module M
                on T.Id = M.TenantsId
            inner join dbo.CustomFields CF
                on CF.moduleId = M.RenlaRenId
            inner join dbo.FormTab FT
                on FT.ModuleId = M.Id and FT.RenlaRenId = 'migratedCustomFields'
            where T.IsCustomFieldsMigrated <> 1;
        ", cancellationToken);

        // Copies each stored value of a legacy field into FormFieldValue. The field is found
        // through its CustomFieldId, and ParentModule is the module's informal name.
        await context.Database.ExecuteSqlRawAsync(@"
            insert into dbo.FormFieldValue (ParentId, ParentModule, TenantsId, [Data], FormFieldId, IsPublic)
            select 
                CFD.parentId as ParentId,
                M.RenlaRenInformalName as ParentModule,
                T.Id as TenantsId,
                CFD.fieldValue as [Data],
                FF.Id as FormFieldId,
                0 as IsPublic
            from dbo.Tenants T
            inner join dbo.[Module] M
                on M.TenantsId = T.Id
            inner join dbo.FormTab FT
                on FT.ModuleId = M.Id
                and FT.RenlaRenId = 'migratedCustomFields'
            inner join dbo.FormField FF 
                on FF.FormTabId = FT.Id
                and FF.CustomFieldId is not null
            inner join dbo.CustomFieldsData CFD
                on FF.CustomFieldId = CFD.fieldId
            where T.IsCustomFieldsMigrated <> 1;
        ", cancellationToken);

        // Legacy select items become custom choices of the field whose CustomFieldId equals the
        // item's parentId. fieldKey becomes the Label and fieldValue the Value, and only a
        // disabled value of 1 makes a choice inactive.
        await context.Database.ExecuteSqlRawAsync(@"
            insert into dbo.FormFieldChoice (Label, [Value], IsCustom, IsActive, FormFieldId, [Sequence], IsPublic, TenantsId)
            select 
                CFSI.fieldKey as Label,
                CFSI.fieldValue as [Value],
                1 as IsCustom,
                case when CFSI.[disabled] = 1 then 0 else 1 end as IsActive,
                FF.Id as FormFieldId,
                -1 as [Sequence],
                1 as IsPublic,
                T.Id as TenantsId
            from dbo.Tenants T
            inner join dbo.CustomFieldsSelectItems CFSI
                on CFSI.TenantsId = T.Id
            inner join dbo.FormField FF
                on FF.CustomFieldId = CFSI.parentId
            inner join dbo.CustomFields CF
                on CF.Id = FF.CustomFieldId
            where T.IsCustomFieldsMigrated <> 1;
        ", cancellationToken);

        // Removes every "migratedCustomFields" tab that ended up with no fields, for example on a
        // module that had no legacy fields. This statement is not limited to unmigrated tenants.
        await context.Database.ExecuteSqlRawAsync(@"
            delete FT from dbo.FormTab as FT where RenlaRenId = 'migratedCustomFields' and not exists (
                select 1 from dbo.FormField FF where FT.Id = FF.FormTabId
            )
            ", cancellationToken);

        // A cursor visits each module with a migrated tab. The tab's Sequence becomes the module's
        // tab count minus one, so with five tabs it becomes 4 and comes last. The module's
        // migrated fields are numbered 1, 2, 3 in DisplayName order, and each migrated select
        // field's choices are numbered by Label. The temp tables are dropped inside the loops so
        // SELECT INTO can create them again on the next pass.
        await context.Database.ExecuteSqlRawAsync(@"
            declare @module_id int;
            declare module_cursor cursor for select M.Id as module_id 
            from dbo.Module M
            inner join dbo.Tenants T
                on M.TenantsId = T.Id
            inner join dbo.FormTab FT
                on FT.ModuleId = M.Id
                and FT.RenlaRenId = 'migratedCustomFields'
            where T.IsCustomFieldsMigrated <> 1;

            open module_cursor;

            fetch next from module_cursor into @module_id;

            while @@FETCH_STATUS = 0
            begin
                declare @LastFormTabSequence int;
                
                set @LastFormTabSequence = (select count(*) 
                from dbo.FormTab 
                where ModuleId = @module_id);

                update dbo.FormTab
                set [Sequence] = @LastFormTabSequence - 1
                where ModuleId = @module_id and RenlaRenId = 'migratedCustomFields';

                select 
                    ROW_NUMBER() over (order by FF.DisplayName) as NewSequence,
                    FF.Id as FormFieldId
                into #newSequences
                from dbo.FormField FF
                inner join dbo.FormTab FT
                    on FT.Id = FF.FormTabId
                    and FT.ModuleId = @module_id
                where FF.CustomFieldId is not null;

                update dbo.FormField
                set [Sequence] = NewSequence
                from #newSequences
                where FormFieldId = Id;

                declare @formField_id int;
                declare formField_cursor cursor for select Id as formField_id from dbo.FormField where CustomFieldId is not null and FieldType = 'FieldTypes.Select';

                open formField_cursor;
                fetch next from formField_cursor into @formField_id;

                while @@FETCH_STATUS = 0
                begin
                    select
                        ROW_NUMBER() over (order by FFC.Label) as NewChoiceSequence,
                        FFC.Id as FormFieldChoiceId
                    into #newChoiceSequences
                    from dbo.FormFieldChoice FFC
                    inner join dbo.FormField FF
                        on FF.Id = FFC.FormFieldId
                        and FF.CustomFieldId is not null
                    inner join dbo.FormTab FT
                        on FT.Id = FF.FormTabId
                        and FT.ModuleId = @module_id
                        and FT.RenlaRenId = 'migratedCustomFields'
                    where FF.Id = @formField_id;

                    update dbo.FormFieldChoice
                    set [Sequence] = NewChoiceSequence
                    from #newChoiceSequences
                    where FormFieldChoiceId = Id;

                    drop table #newChoiceSequences;

                    fetch next from formField_cursor into @formField_id;
                end;

                close formField_cursor;
                deallocate formField_cursor;

                drop table #newSequences;

                fetch next from module_cursor into @module_id;
            end;

            close module_cursor;
            deallocate module_cursor;
            ", cancellationToken);

        // There is no WHERE clause, so every tenant is flagged, including any created after the
        // statements above ran.
        await context.Database.ExecuteSqlRawAsync("Update [dbo].[Tenants] set IsCustomFieldsMigrated = 1", cancellationToken);
    }

    /// <summary>
    /// Seeds the risk matrix from risks.json only when the tenant has no RiskMatrix rows at all; a
    /// partly filled matrix is left as is.
    /// </summary>
    public static async Task SeedRisksAsync(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var risksExist = await context.RiskMatrix.Where(x => x.TenantsId == intTenant).AnyAsync(cancellationToken);
        if (!risksExist)
        {
            var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "risks.json"), cancellationToken);
            var risksToSeed = JsonConvert.DeserializeObject<List<RiskMatrix>>(json);
            risksToSeed.ForEach(risk =>
            {
                risk.TenantsId = intTenant;
                risk.DateCreated = DateTime.UtcNow;
                risk.DateLastUpdated = DateTime.UtcNow;
            });
            await context.AddRangeAsync(risksToSeed, cancellationToken);
            await context.SaveChangesAsync(cancellationToken);
        }
    }

    /// <summary>
    /// On the first run for a tenant, creates a default risk model and a default opportunity model
    /// and attaches the tenant's unassigned matrices to the risk model. On every run, it then
    /// attaches any risks and threat models without a parent model to one model of the tenant.
    /// </summary>
    public static async Task SeedRiskModelsAsync(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var riskModelId = 0;
        var riskModelsExist = await context.RiskModels.Where(x => x.TenantsId == intTenant).AnyAsync(cancellationToken);
        if (!riskModelsExist)
        {
            var riskModel = new RiskModels
            {
                TenantsId = intTenant,
                UUID = Guid.NewGuid().ToString(),
                Title = "Default Risk Model",
                ModelType = "Risk",
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };
            context.RiskModels.Add(riskModel);
            // This separate save is needed to read the store-generated Id of the risk model, which
            // the matrices and risks are linked to below.
            await context.SaveChangesAsync(cancellationToken);
            riskModelId = riskModel.Id;

            var opportunityModel = new RiskModels
            {
                TenantsId = intTenant,
                UUID = Guid.NewGuid().ToString(),
                Title = "Default Opportunity Model",
                ModelType = "Opportunity",
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };
            context.RiskModels.Add(opportunityModel);
            await context.SaveChangesAsync(cancellationToken);

            // Matrices already attached to a model keep their parent; only rows with a null
            // ParentModelId are changed.
            var unassignedMatrices = await context.RiskMatrix
                .Where(x => x.TenantsId == intTenant && x.ParentModelId == null)
                .ToListAsync(cancellationToken);
            if (unassignedMatrices.Count > 0)
            {
                unassignedMatrices.ForEach(m =>
                {
                    m.ParentModelId = riskModel.Id;
                    m.DateLastUpdated = DateTime.UtcNow;
                    context.RiskMatrix.Update(m);
                });
                await context.SaveChangesAsync(cancellationToken);
            }

            Console.WriteLine("Default Risk Models initialized for Tenant #" + intTenant);
        }
        else
        {
            // When models already exist, the tenant's model with the lowest Id is used as the
            // target for unassigned risks and threat models.
            var firstRiskModel = await context.RiskModels
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(x => x.TenantsId == intTenant, cancellationToken);
            riskModelId = firstRiskModel.Id;
        }

        // An AnyAsync check is made first so the list is loaded and saved only when there is work;
        // both queries use the same filter.
        var unassignedRisksExist = await context.Risks
            .Where(x => x.TenantsId == intTenant && x.ParentRiskModelId == null)
            .AnyAsync(cancellationToken);
        if (unassignedRisksExist)
        {
            var unassignedRisks = await context.Risks
                .Where(x => x.TenantsId == intTenant && x.ParentRiskModelId == null)
                .ToListAsync(cancellationToken);
            unassignedRisks.ForEach(r =>
            {
                r.ParentRiskModelId = riskModelId;
                context.Risks.Update(r);
            });
            await context.SaveChangesAsync(cancellationToken);
            Console.WriteLine("Default Risk Model assigned to " + unassignedRisks.Count + " Risks for Tenant #" + intTenant);
        }

        var unassignedThreatsExist = await context.ThreatModels
            .Where(x => x.TenantsId == intTenant && x.ParentRiskModelId == null)
            .AnyAsync(cancellationToken);
        if (unassignedThreatsExist)
        {
            var unassignedThreats = await context.ThreatModels
                .Where(x => x.TenantsId == intTenant && x.ParentRiskModelId == null)
                .ToListAsync(cancellationToken);
            unassignedThreats.ForEach(t =>
            {
                t.ParentRiskModelId = riskModelId;
                context.ThreatModels.Update(t);
            });
            await context.SaveChangesAsync(cancellationToken);
            Console.WriteLine("Default Risk Model assigned to " + unassignedThreats.Count + " Threat Models for Tenant #" + intTenant);
        }
    }

    /// <summary>
    /// Moves the legacy LeftWidgets and RightWidgets of a tenant's users into one private "User"
    /// dashboard each, but only while the tenant has no dashboard at all. Once any dashboard exists
    /// the migration never runs again.
    /// </summary>
    public static async Task MigrateDashboards(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var tenantDashboardCount = await context.Dashboards
            .AsNoTracking()
            .Where(x => x.TenantsId == intTenant)
            .CountAsync(cancellationToken);
        // A user counts only when both widget strings are non-empty; a user with only one side set
        // is left out of the migration.
        var usersWithWidgetsCount = await context.Users
            .AsNoTracking()
            .Where(x => !string.IsNullOrEmpty(x.LeftWidgets) && !string.IsNullOrEmpty(x.RightWidgets) && x.TenantId == intTenant)
            .CountAsync(cancellationToken);

        if (tenantDashboardCount == 0 && usersWithWidgetsCount > 0)
        {
            // AsNoTracking is enough here because the users are only read; nothing on them
            // changes.
            var usersWithWidgets = await context.Users
                .AsNoTracking()
                .Where(x => !string.IsNullOrEmpty(x.LeftWidgets) && !string.IsNullOrEmpty(x.RightWidgets) && x.TenantId == intTenant)
                .ToListAsync(cancellationToken);

            foreach (var user in usersWithWidgets)
            {
                var dashboard = new atlas.Models.Dashboards
                {
                    Name = "Default Dashboard - " + user.UserName,
                    Description = "Migrated from legacy user dashboard",
                    OwnerId = user.Id,
                    Public = false,
                    Type = "User",
                    LeftWidgets = user.LeftWidgets,
                    RightWidgets = user.RightWidgets,
                    TenantsId = intTenant
                };
                // The dashboards are only added to the change tracker here. They reach the
                // database with the next SaveChanges on this context.
                await context.Dashboards.AddAsync(dashboard, cancellationToken);
                Console.WriteLine("Widgets for user " + user.UserName + " migrated to new dashboard");
            }
        }
    }

    /// <summary>
    /// Seeds file tags from file-tags.json only when the tenant has no tags. Each tag gets a new
    /// UUID, the tenant id and the current time.
    /// </summary>
    public static async Task SeedTagsAsync(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var tagsExist = await context.Tags.Where(x => x.TenantsId == intTenant).AnyAsync(cancellationToken);
        if (!tagsExist)
        {
            var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "file-tags.json"), cancellationToken);
            var tagsToSeed = JsonConvert.DeserializeObject<List<Tags>>(json);
            tagsToSeed.ForEach(t =>
            {
                t.UUID = Guid.NewGuid().ToString();
                t.TenantsId = intTenant;
                t.DateCreated = DateTime.UtcNow;
                t.DateLastUpdated = DateTime.UtcNow;
            });
            await context.AddRangeAsync(tagsToSeed, cancellationToken);
            await context.SaveChangesAsync(cancellationToken);
        }
    }

    /// <summary>
    /// Runs in two stages. First it makes sure each of the nine rollup values exists for the
    /// tenant. Then, for each setting in complianceSettings.json, it creates the whole setting tree
    /// when the tenant has no setting with that title, or brings an existing one up to date.
    /// </summary>
    public static async Task SeedComplianceSettingsAsync(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var rollupsJson = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "complianceRollup.json"), cancellationToken);
        var rollups = JsonConvert.DeserializeObject<ComplianceRollup[]>(rollupsJson);

        var rollupValues = new[]
        {
            "Fully Implemented", "Partially Implemented", "Not Implemented", "Not Applicable", "Inherited",
            "Planned or In Remediation", "Planned", "Compensated", "Implemented"
        };

        foreach (var value in rollupValues)
        {
            var rollupExists = await context.ComplianceRollup.AnyAsync(
                x => x.TenantsId == intTenant && x.Value == value, cancellationToken);
            if (!rollupExists)
            {
                // Single throws unless complianceRollup.json holds exactly one entry with this
                // value, so each of the nine values must appear there once.
                var referenceRollup = rollups.Single(x => x.Value == value);
                var newRollup = new ComplianceRollup
                {
                    Value = referenceRollup.Value,
                    Color = referenceRollup.Color,
                    IsPublic = true,
                    TenantsId = intTenant
                };
                await context.ComplianceRollup.AddAsync(newRollup, cancellationToken);
                // Saved one at a time, so the rollup lookups further down can find the new rows in
                // the database.
                await context.SaveChangesAsync(cancellationToken);
            }
        }

        var settingsJson = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "complianceSettings.json"), cancellationToken);
        var settings = JsonConvert.DeserializeObject<ComplianceSettings[]>(settingsJson);
        var mappingsJson = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "complianceRollupToListMappings.json"), cancellationToken);
        var rollupToListMappings = JsonConvert.DeserializeObject<ComplianceRollupToSettingsListMapping[]>(mappingsJson);

        foreach (var referenceSetting in settings)
        {
            // Settings are matched by Title only. The groups, lists and WayfinderOption are
            // included because UpdateExistingComplianceSetting reads all of them.
            var existingSetting = await context.ComplianceSettings
                .Where(x => x.TenantsId == intTenant && x.Title == referenceSetting.Title)
                .Include(x => x.ComplianceSettingsFieldGroups)
                .ThenInclude(x => x.ComplianceSettingsLists)
                .Include(x => x.WayfinderOption)
                .FirstOrDefaultAsync(cancellationToken);

            if (existingSetting == null)
            {
                var setting = new ComplianceSettings
                {
                    Title = referenceSetting.Title,
                    HasParts = true,
                    TenantsId = intTenant,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    IsPublic = true,
                    ComplianceSettingsFieldGroups = new List<ComplianceSettingsFieldGroups>()
                };

                var fieldGroups = new List<ComplianceSettingsFieldGroups>();
                foreach (var referenceFieldGroup in referenceSetting.ComplianceSettingsFieldGroups)
                {
                    var fieldGroup = new ComplianceSettingsFieldGroups
                    {
                        FormFieldId = referenceFieldGroup.FormFieldId,
                        TenantsId = intTenant,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        IsPublic = true,
                        ComplianceSettingsLists = new List<ComplianceSettingsList>()
                    };

                    var listGroups = new List<ComplianceSettingsList>();
                    foreach (var complianceSettingsList in referenceFieldGroup.ComplianceSettingsLists)
                    {
                        // The mapping file links a setting title and list status name to a rollup
                        // value; with no mapping, the list item gets no rollup.
                        var rollupItem = rollupToListMappings.FirstOrDefault(x =>
                            x.ComplianceSettingName == setting.Title &&
                            x.ComplianceSettingsListStatusName == complianceSettingsList.StatusName);

                        ComplianceRollup? rollup = null;
                        if (rollupItem != null)
                        {
                            rollup = await context.ComplianceRollup
                                .Where(x => x.TenantsId == intTenant && x.Value == rollupItem.ComplianceRollupValue)
                                .FirstOrDefaultAsync(cancellationToken);
                        }

                        var listItem = new ComplianceSettingsList
                        {
                            StatusName = complianceSettingsList.StatusName,
                            MachineValue = complianceSettingsList.MachineValue,
                            Order = complianceSettingsList.Order,
                            IsDefault = complianceSettingsList.IsDefault,
                            IsInheritedDefault = complianceSettingsList.IsInheritedDefault,
                            TenantsId = intTenant,
                            DateCreated = DateTime.UtcNow,
                            DateLastUpdated = DateTime.UtcNow,
                            IsPublic = true,
                            ComplianceRollupId = rollup?.Id,
                            IsEditable = false,
                            ScannerIntegrationFailValue = complianceSettingsList.ScannerIntegrationFailValue,
                            ScannerIntegrationPassValue = complianceSettingsList.ScannerIntegrationPassValue
                        };
                        listGroups.Add(listItem);
                    }

                    fieldGroup.ComplianceSettingsLists.AddRange(listGroups);
                    fieldGroups.Add(fieldGroup);
                }

                setting.ComplianceSettingsFieldGroups.AddRange(fieldGroups);
                await context.ComplianceSettings.AddAsync(setting, cancellationToken);
                await context.SaveChangesAsync(cancellationToken);

                // Security plans with no setting, null or 0, are attached to the setting just
                // created. When the file creates several settings in one run, the first one takes
                // all such plans and later ones find none.
                var securityPlans = await context.SecurityPlans
                    .Where(x => (x.ComplianceSettingsId == null || x.ComplianceSettingsId == 0) && x.TenantsId == intTenant)
                    .ToListAsync(cancellationToken);
                securityPlans.ForEach(x => x.ComplianceSettingsId = setting.Id);
                await context.SaveChangesAsync(cancellationToken);

                // Plans that point at a "RenlaRen Default Setting" other than the tenant's own are
                // re-pointed to the tenant's one. If the tenant has none, defaultSetting is null
                // and the Id access throws.
                await ModifyDefaultComplianceSetting(context, intTenant, cancellationToken);
            }
            else
            {
                // Existing settings are not recreated, only brought up to date; see
                // UpdateExistingComplianceSetting.
                await UpdateExistingComplianceSetting(context, referenceSetting, existingSetting, rollupToListMappings, intTenant, cancellationToken);
            }
        }
    }

    /// <summary>
    /// Adds each template from wayfinderTemplates.json whose DisplayTitle the tenant does not have
    /// yet. Existing templates are never changed. Added templates are read-only, with the module
    /// defaulting to "securityplans" and the status to "Active".
    /// </summary>
    public static async Task SeedWayfinderTemplatesAsync(this ATLASDbContext context, int intTenant, CancellationToken cancellationToken = default)
    {
        var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine("Launcher", "Seed", "wayfinderTemplates.json"), cancellationToken);
        var templatesToSeed = JsonConvert.DeserializeObject<List<WayfinderTemplateCreateModel>>(json);
        var existingTemplates = await context.WayfinderTemplates
            .Where(x => x.TenantsId == intTenant)
            .ToListAsync(cancellationToken);

        foreach (var seed in templatesToSeed)
        {
            // The check runs against the list loaded before the loop, so two seed entries with the
            // same title are both added.
            if (!existingTemplates.Any(x => x.DisplayTitle == seed.DisplayTitle))
            {
                var template = new WayfinderTemplate
                {
                    TenantsId = intTenant,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    DisplayTitle = seed.DisplayTitle,
                    Description = seed.Description,
                    Module = !string.IsNullOrEmpty(seed.Module) ? seed.Module : "securityplans",
                    Status = !string.IsNullOrEmpty(seed.Status) ? seed.Status : "Active",
                    Stages = JsonConvert.SerializeObject(CreateStages(seed.Stages)),
                    IsReadOnly = true
                };
                await context.WayfinderTemplates.AddAsync(template, cancellationToken);
            }
        }

        await context.SaveChangesAsync(cancellationToken);
        Console.WriteLine("Wayfinder Templates initialized for Tenant #" + intTenant);
    }
    
    /// <summary>
    /// Returns the tenant's active Metadata rows for one module, shaped as choice seeds.
    /// LoadModuleData matches them to fields by Field equal to the field's RenlaRenName or
    /// renlarenLabel.
    /// </summary>
    private static async Task<List<FormFieldChoiceSeeding>> GetChoicesForModule(
        string moduleName, 
        ATLASDbContext context,
        int tenantId)
    {
        var choices = await (from metadata in context.Metadata
            where metadata.Module == moduleName && 
                  metadata.TenantsId == tenantId &&
                  metadata.Active
            select new FormFieldChoiceSeeding
            {
                // The query keeps only active rows, so this is "true" for every result.
                Active = metadata.Active ? "true" : "false",
                Field = metadata.Field,
                Module = metadata.Module,
                Value = metadata.Value
            }).ToListAsync();
        
        return choices;
    }
    
    /// <summary>
    /// Builds a new, untracked Module graph from a seed definition, with new UUIDs throughout.
    /// helpText, whatIsIt and whyUseIt must be non-null, and status, children, reports and both
    /// bullet lists must be lists, possibly empty. Tabs are added later by LoadModuleData.
    /// </summary>
    private static Atlas.Models.Module CreateModuleFromSeed(ModuleValidation module, int tenantId)
    {
        var moduleEntity = new Atlas.Models.Module
        {
            TenantsId = tenantId,
            UUID = Guid.NewGuid().ToString(),
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            DisplayName = module.displayName,
            RenlaRenId = module.id,
            RenlaRenName = module.renlarenName,
            DisplayPluralizedName = module.displayPluralizedName,
            RenlaRenPluralizedName = module.renlarenPluralizedName,
            RenlaRenInformalName = module.renlarenInformalName,
            AtlasModule = module.atlasModule,
            Documentation = module.documentation,
            Workbench = module.workbench,
            NewFormRoute = module.newFormRoute,
            Route = module.route,
            WhyUseItSummary = module.helpText.whyUseIt.summary,
            WhatIsItSummary = module.helpText.whatIsIt.summary
        };

        foreach (var x in module.status)
        {
            // Each child entity points back through Module, so EF Core links it to the new module
            // when the graph is added.
            var moduleStatusEntity = new ModuleStatus
            {
                UUID = Guid.NewGuid().ToString(),
                Module = moduleEntity,
                Color = x.color,
                IconName = x.iconName,
                DisplayTitle = x.displayTitle,
                RenlaRenTitle = x.renlarenTitle
            };
            moduleEntity.Status.Add(moduleStatusEntity);
        }

        foreach (var child in module.children)
        {
            var moduleChildrenEntity = new ModuleChildren
            {
                UUID = Guid.NewGuid().ToString(),
                Module = moduleEntity,
                ModuleName = child.moduleName,
                ModuleInformalName = child.moduleInformalName
            };
            moduleEntity.Children.Add(moduleChildrenEntity);
        }

        foreach (var report in module.reports)
        {
            var moduleReportEntity = new ModuleReport
            {
                UUID = Guid.NewGuid().ToString(),
                Module = moduleEntity,
                Name = report.name,
                Path = report.path
            };
            moduleEntity.Reports.Add(moduleReportEntity);
        }

        foreach (var helpText in module.helpText.whatIsIt.bulletList)
        {
            var helpTextEntity = new ModuleHelpTextBullets
            {
                UUID = Guid.NewGuid().ToString(),
                Module = moduleEntity,
                Value = helpText,
                HelpTextType = ModuleHelpTextBullets.BulletType.WhatIsIt
            };
            moduleEntity.HelpTextBullets.Add(helpTextEntity);
        }

        foreach (var helpText in module.helpText.whyUseIt.bulletList)
        {
            var helpTextEntity = new ModuleHelpTextBullets
            {
                UUID = Guid.NewGuid().ToString(),
                Module = moduleEntity,
                Value = helpText,
                HelpTextType = ModuleHelpTextBullets.BulletType.WhyUseIt
            };
            moduleEntity.HelpTextBullets.Add(helpTextEntity);
        }

        return moduleEntity;
    }
    
    /// <summary>
    /// Copies the seed's descriptive fields onto an existing module. For statuses, children,
    /// reports and help bullets, it adds the seed entries that are missing and removes the entities
    /// the seed no longer lists. Entries already present are matched by key and not otherwise
    /// updated, so a changed status color or report path is not copied.
    /// </summary>
    private static Atlas.Models.Module UpdateModuleFromSeed(Atlas.Models.Module module, ModuleValidation originalModule, int tenantId)
    {
        module.RenlaRenName = originalModule.renlarenName;
        module.RenlaRenInformalName = originalModule.renlarenInformalName;
        module.AtlasModule = originalModule.atlasModule;
        module.Documentation = originalModule.documentation;
        module.Workbench = originalModule.workbench;
        module.NewFormRoute = originalModule.newFormRoute;
        module.Route = originalModule.route;
        module.RenlaRenPluralizedName = originalModule.renlarenPluralizedName;
        // Reassigning RenlaRenId is a no-op, since the entity was looked up by this same id.
        // DisplayName and DisplayPluralizedName are left as the tenant has them.
        module.RenlaRenId = originalModule.id;
        module.WhatIsItSummary = originalModule.helpText.whatIsIt.summary;
        module.WhyUseItSummary = originalModule.helpText.whyUseIt.summary;

        // Statuses are matched by RenlaRenTitle; a status whose color or icon changed in the seed
        // keeps its stored values.
        foreach (var status in originalModule.status)
        {
            if (!module.Status.Any(s => s.RenlaRenTitle == status.renlarenTitle))
            {
                var moduleStatusEntity = new ModuleStatus
                {
                    UUID = Guid.NewGuid().ToString(),
                    Module = module,
                    Color = status.color,
                    IconName = status.iconName,
                    DisplayTitle = status.displayTitle,
                    RenlaRenTitle = status.renlarenTitle
                };
                module.Status.Add(moduleStatusEntity);
            }
        }
        
        // Removal runs after the additions, so the list ends up holding exactly the seed's titles.
        // Example: stored {Open, Closed, Draft} with seed {Open, Closed, Archived} adds Archived
        // and removes Draft.
        module.Status.RemoveAll(status => !originalModule.status.Exists(s => s.renlarenTitle == status.RenlaRenTitle));

        foreach (var child in originalModule.children)
        {
            if (!module.Children.Any(c => c.ModuleName == child.moduleName))
            {
                var moduleChildrenEntity = new ModuleChildren
                {
                    UUID = Guid.NewGuid().ToString(),
                    Module = module,
                    ModuleName = child.moduleName,
                    ModuleInformalName = child.moduleInformalName
                };
                module.Children.Add(moduleChildrenEntity);
            }
        }
        
        // Children are keyed by ModuleName, reports by Name.
        module.Children.RemoveAll(child => !originalModule.children.Exists(c => c.moduleName == child.ModuleName));

        foreach (var report in originalModule.reports)
        {
            if (!module.Reports.Any(r => r.Name == report.name))
            {
                var moduleReportEntity = new ModuleReport
                {
                    UUID = Guid.NewGuid().ToString(),
                    Module = module,
                    Name = report.name,
                    Path = report.path
                };
                module.Reports.Add(moduleReportEntity);
            }
        }
        
        module.Reports.RemoveAll(report => !originalModule.reports.Exists(r => r.name == report.Name));

        foreach (var helpText in originalModule.helpText.whatIsIt.bulletList)
        {
            // Bullets are matched by text only, whatever their type. A whyUseIt line whose text is
            // already stored as a whatIsIt bullet is not added again.
            if (!module.HelpTextBullets.Any(h => h.Value == helpText))
            {
                var helpTextEntity = new ModuleHelpTextBullets
                {
                    Module = module,
                    UUID = Guid.NewGuid().ToString(),
                    Value = helpText,
                    HelpTextType = ModuleHelpTextBullets.BulletType.WhatIsIt
                };
                module.HelpTextBullets.Add(helpTextEntity);
            }
        }

        foreach (var helpText in originalModule.helpText.whyUseIt.bulletList)
        {
            if (!module.HelpTextBullets.Any(h => h.Value == helpText))
            {
                var helpTextEntity = new ModuleHelpTextBullets
                {
                    UUID = Guid.NewGuid().ToString(),
                    Module = module,
                    Value = helpText,
                    HelpTextType = ModuleHelpTextBullets.BulletType.WhyUseIt
                };
                module.HelpTextBullets.Add(helpTextEntity);
            }
        }
        
        // A bullet is removed only when its text appears in neither seed list.
        module.HelpTextBullets.RemoveAll(helpText => !originalModule.helpText.whatIsIt.bulletList.Exists(h => h == helpText.Value) && !originalModule.helpText.whyUseIt.bulletList.Exists(h => h == helpText.Value));

        return module;
    }

    /// <summary>
    /// Creates one field of a new tab, along with its choices. These are the metadata values whose
    /// Field equals the seed's renlarenLabel, numbered 0, 1, 2 in query order. IsActive comes from
    /// visible, which SetBaselineVisibilityFor has already set to true.
    /// </summary>
    private static FormField CreateFormFieldFromSeed(FormFieldSeeding fieldSeeding, FormTab formEntity, int sequence,
        int tenantId, List<FormFieldChoiceSeeding> choices)
    {
        var formFieldEntity = new FormField
        {
            UUID = Guid.NewGuid().ToString(),
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            DisplayName = fieldSeeding.displayLabel,
            Sequence = sequence,
            IsActive = fieldSeeding.visible ?? false,
            IsEditable = fieldSeeding.isEditable ?? true,
            RenlaRenId = fieldSeeding.id,
            RenlaRenName = fieldSeeding.renlarenLabel,
            SelectType = fieldSeeding.selectType,
            Pattern = fieldSeeding.pattern,
            IsRequired = fieldSeeding.required,
            IsPublic = true,
            FieldType = fieldSeeding.type,
            FormTab = formEntity
        };

        formFieldEntity.FormFieldChoices = choices.Where(choice => choice.Field == fieldSeeding.renlarenLabel)
            .Select(((choice, index) => CreateFormFieldChoiceFromSeed(choice, formFieldEntity, index, tenantId)))
            .ToList();

        return formFieldEntity;
    }

    /// <summary>
    /// Value, Label and RenlaRenLabel all take the metadata value. LoadModuleData later matches
    /// choices on RenlaRenLabel, so changing Label in the app does not break that match.
    /// </summary>
    private static FormFieldChoice CreateFormFieldChoiceFromSeed(FormFieldChoiceSeeding choice, 
        FormField formFieldEntity,
        int sequence, 
        int tenantId)
    {
        var formFieldChoiceEntity = new FormFieldChoice
        {
            UUID = Guid.NewGuid().ToString(),
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            IsActive = true,
            Sequence = sequence,
            FormField = formFieldEntity,
            Value = choice.Value,
            Label = choice.Value,
            RenlaRenLabel = choice.Value,
            IsPublic = true,
            IsCustom = false
        };
        
        return formFieldChoiceEntity;
    }
    
    /// <summary>
    /// Reads pathToFileDir/moduleName.json as a JSON array of T.
    /// </summary>
    private static async Task<List<T>> FieldSeedingDataFor<T>(
        string moduleName,
        string pathToFileDir,
        CancellationToken cancellationToken)
    {
         var json = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine(pathToFileDir, moduleName + ".json"), cancellationToken);
         return JsonConvert.DeserializeObject<List<T>>(json);
    }
    
    private static string JsonFor(List<ModuleValidation> arrayOfSeeds)
    {
        // The seeds are serialized as-is, so escaped quotes and backslashes in string values are
        // kept intact.
        return JsonConvert.SerializeObject(arrayOfSeeds);
    }

    /// <summary>
    /// A tab with no visible value becomes visible. visibilityEditable is decided for the whole
    /// module: it is true only when no field of the module is required, so one required field
    /// anywhere makes it false on every tab. Every field is then set visible.
    /// </summary>
    private static ModuleValidation SetBaselineVisibilityFor(ModuleValidation moduleSeedingObject)
    {
        moduleSeedingObject.formTabs.ForEach(tab =>
        {
            tab.visible = !tab.visible.HasValue || tab.visible.Value;
            tab.visibilityEditable = moduleSeedingObject.formFields.Count(f => f.required) == 0;
        });
        moduleSeedingObject.formFields.ForEach(field => field.visible = true);
        return moduleSeedingObject;
    }
    
    
    /// <summary>
    /// Re-points the tenant's security plans to the tenant's own setting titled "RenlaRen Default
    /// Setting". The filter on the ComplianceSettings navigation is translated into a join in SQL,
    /// and the Include loads the setting with each plan.
    /// </summary>
    private static async Task ModifyDefaultComplianceSetting(this ATLASDbContext context,
        int intTenant,
        CancellationToken cancellationToken = default)
    {
        var defaultSetting =
            await context.ComplianceSettings.FirstOrDefaultAsync(
                x => x.TenantsId == intTenant && x.Title == "RenlaRen Default Setting", cancellationToken);

        var securityPlans = await context.SecurityPlans.Include(x => x.ComplianceSettings)
            .Where(x => x.ComplianceSettings.Title == "RenlaRen Default Setting" && x.ComplianceSettingsId != defaultSetting.Id && x.TenantsId == intTenant).ToListAsync(cancellationToken);

        if (securityPlans.Count > 0)
        {
            foreach (var plan in securityPlans)
            {
                plan.ComplianceSettingsId = defaultSetting.Id;
            }

            await context.SaveChangesAsync(cancellationToken);

            Console.WriteLine("Default Compliance Setting Update for " + securityPlans.Count + " Security Plans");
        }
    }
    
    /// <summary>
    /// Brings an existing compliance setting up to date with the reference. For each field group
    /// that both sides share by FormFieldId, list items missing by StatusName are added and changed
    /// items have their values copied. A missing wayfinder template link is then filled in. One
    /// SaveChanges at the end writes everything.
    /// </summary>
    private static async Task UpdateExistingComplianceSetting(
        this ATLASDbContext context,
        ComplianceSettings referenceSetting,
        ComplianceSettings existingSetting,
        ComplianceRollupToSettingsListMapping[] rollupToListMappings,
        int intTenant,
        CancellationToken cancellationToken = default)
    {
        var existingStatusFieldGroup =
            existingSetting.ComplianceSettingsFieldGroups?.FirstOrDefault(x => x.FormFieldId == "status");
        // A setting without a "status" group, or with one whose lists were not loaded, returns
        // before any change, the template link included.
        if (existingStatusFieldGroup == null || existingStatusFieldGroup.ComplianceSettingsLists == null)
        {
            // No action required as there is no structural functionality specific to RenlaRen expectations for the "comments" field group
            // other than the alphabetical sorting of the lists.
            return;
        }

        var referenceStatusFieldGroup =
            referenceSetting.ComplianceSettingsFieldGroups?.FirstOrDefault(x => x.FormFieldId == "status");

        // Process the reference settings and ensure that the field groups and lists are present
        // in the existing settings
        if (referenceStatusFieldGroup?.ComplianceSettingsLists != null)
        {
            // When the reference has a status list, every existing group shared with the reference
            // is synced, not only the status group.
            foreach (var existingFieldGroup in existingSetting.ComplianceSettingsFieldGroups)
            {
                var referenceFieldGroup = referenceSetting.ComplianceSettingsFieldGroups.FirstOrDefault(x => x.FormFieldId == existingFieldGroup.FormFieldId);

                if (referenceFieldGroup?.ComplianceSettingsLists != null && existingFieldGroup.ComplianceSettingsLists != null)
                {
                    foreach (var referenceListItem in referenceFieldGroup.ComplianceSettingsLists)
                    {
                        var existingListItem =
                            existingFieldGroup.ComplianceSettingsLists.FirstOrDefault(x =>
                                x.StatusName == referenceListItem.StatusName);

                        // get rollup value from reference
                        var rollupItem = rollupToListMappings.FirstOrDefault(x =>
                            x.ComplianceSettingName == existingSetting.Title &&
                            x.ComplianceSettingsListStatusName == referenceListItem.StatusName);

                        ComplianceRollup? rollup = null;
                        if (rollupItem != null)
                        {
                            var rollupTask = context.ComplianceRollup.FirstOrDefaultAsync(
                                x => x.TenantsId == intTenant && x.Value == rollupItem.ComplianceRollupValue,
                                cancellationToken);
                            // The rollup is used only for newly added items; the
                            // ComplianceRollupId of an existing item is not changed here.
                            rollup = await rollupTask;
                        }

                        // Attempt to find the equivalent item in the existing settings list
                        // If it doesn't exist, add it to the existing list

                        if (existingListItem == null)
                        {
                            var newListItem = new ComplianceSettingsList
                            {
                                StatusName = referenceListItem.StatusName,
                                MachineValue = referenceListItem.MachineValue,
                                Order = referenceListItem.Order,
                                IsDefault = referenceListItem.IsDefault,
                                IsInheritedDefault = referenceListItem.IsInheritedDefault,
                                TenantsId = intTenant,
                                DateCreated = DateTime.UtcNow,
                                DateLastUpdated = DateTime.UtcNow,
                                IsPublic = true,
                                ComplianceRollupId = rollup?.Id,
                                IsEditable = false,
                                ScannerIntegrationFailValue = referenceListItem.ScannerIntegrationFailValue,
                                ScannerIntegrationPassValue = referenceListItem.ScannerIntegrationPassValue
                            };

                            existingFieldGroup.ComplianceSettingsLists.Add(newListItem);
                        }
                        else
                        {
                            // Check for differences in the ComplianceSettingsList items and update the existing settings
                            // And also update the existing settings with any new items
                            var hasChanges = false;

                            // Each differing property is copied, and DateLastUpdated is set only
                            // when at least one actually changed. Items that exist only in the
                            // tenant's list are kept.
                            if (existingListItem.MachineValue != referenceListItem.MachineValue)
                            {
                                existingListItem.MachineValue = referenceListItem.MachineValue;
                                hasChanges = true;
                            }

                            if (existingListItem.Order != referenceListItem.Order)
                            {
                                existingListItem.Order = referenceListItem.Order;
                                hasChanges = true;
                            }

                            if (existingListItem.IsDefault != referenceListItem.IsDefault)
                            {
                                existingListItem.IsDefault = referenceListItem.IsDefault;
                                hasChanges = true;
                            }

                            if (existingListItem.IsInheritedDefault != referenceListItem.IsInheritedDefault)
                            {
                                existingListItem.IsInheritedDefault = referenceListItem.IsInheritedDefault;
                                hasChanges = true;
                            }

                            if (referenceListItem.ScannerIntegrationPassValue !=
                                existingListItem.ScannerIntegrationPassValue)
                            {
                                existingListItem.ScannerIntegrationPassValue =
                                    referenceListItem.ScannerIntegrationPassValue;
                                hasChanges = true;
                            }

                            if (referenceListItem.ScannerIntegrationFailValue !=
                                existingListItem.ScannerIntegrationFailValue)
                            {
                                existingListItem.ScannerIntegrationFailValue =
                                    referenceListItem.ScannerIntegrationFailValue;
                                hasChanges = true;
                            }

                            if (hasChanges)
                            {
                                existingListItem.DateLastUpdated = DateTime.UtcNow;
                            }
                        }
                    }
                }
            }
        }

        // Runs when the setting has a WayfinderOption but no template link. It looks for the
        // tenant's read-only template whose DisplayTitle equals the option's Name, so the
        // wayfinder templates must already be seeded for the link to be found.
        if (existingSetting.WayfinderOption is not null && (existingSetting.WayfinderTemplateId is null or 0))
        {
            var readOnlyTemplate =
                await context.WayfinderTemplates.FirstOrDefaultAsync(
                    x => x.TenantsId == existingSetting.TenantsId &&
                         x.DisplayTitle == existingSetting.WayfinderOption.Name && x.IsReadOnly == true,
                    cancellationToken);

            if (readOnlyTemplate is not null)
            {
                existingSetting.WayfinderTemplateId = readOnlyTemplate.Id;
                // Marking the entry Modified makes EF Core update every column of the setting, not
                // only WayfinderTemplateId.
                context.Entry(existingSetting).State = EntityState.Modified;
            }
        }


        await context.SaveChangesAsync(cancellationToken);
    }
    
    /// <summary>
    /// Sorts stages by their Order and renumbers them 0, 1, 2 and so on, writing the new number
    /// back into the input model. Orders 10, 5, 20 become 1, 0, 2.
    /// </summary>
    private static List<WayfinderStage> CreateStages(List<WayfinderStageCreateModel> stages)
    {
        return stages.OrderBy(stage => stage.Order).Select(((stage, index) =>
        {
            stage.Order = index;

            return new WayfinderStage
            {
                Description = stage.Description,
                DisplayTitle = stage.DisplayTitle,
                Order = stage.Order,
                Activities = CreateActivities(stage.Activities)
            };
        })).ToList();
    }

    /// <summary>
    /// Activities are renumbered from 0 in the same way, but the new number is not written back to
    /// the input. Each activity gets a new NUID every time this runs.
    /// </summary>
    private static List<WayfinderActivity> CreateActivities(List<WayfinderActivityCreateModel> activities)
    {
        return activities.OrderBy(activity => activity.Order).Select(((activity, index) => new WayfinderActivity
        {
            Description = activity.Description,
            DisplayTitle = activity.DisplayTitle,
            Order = index,
            IsReadOnly = activity.IsReadOnly,
            NUID = Guid.NewGuid().ToString(),
            ActivityType = activity.ActivityType,
            Links = (CreateLinks(activity.Links))
        })).ToList();
    }

    /// <summary>
    /// A null link list gives an empty list, so activities without links still serialize with an
    /// empty Links array.
    /// </summary>
    private static List<WayfinderActivityLink> CreateLinks(List<WayfinderActivityLinkCreateModel>? links)
    {
        return links?.OrderBy(link => link.Order).Select(((link, index) => new WayfinderActivityLink
        {
            URL = link.URL,
            Description = link.Description,
            DisplayTitle = link.DisplayTitle,
            Order = index,
        })).ToList() ?? new List<WayfinderActivityLink>();
    }
}
