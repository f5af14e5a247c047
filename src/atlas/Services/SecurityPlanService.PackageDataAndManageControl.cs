/*
 * Builds two views of a tenant's security plan: an export-style package of one plan, and the
 * refreshed control list after adding or removing a single control. PackageData loads the plan and
 * its control implementations without tracking. It swaps full user entities for name-only
 * references, clears file contents, adds tenant custom fields, comments and links, and returns an
 * anonymous object. ManageControl loads the plan and resolves a source label and catalog name,
 * then either inserts a control with its implementation or deletes one along with its stored
 * files. It then clears the change tracker and rebuilds the list through RetrieveControlList and
 * NormalizeControls, attaching a base menu. ProcessControl is the shared lookup of one control by
 * plan and identifier.
 */
using atlas.Models;
using AutoMapper;
using HtmlAgilityPack;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System.Diagnostics.Metrics;
using System.Linq;
using System.Reflection;
using static atlas.Helpers.GeneralHelper;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;
using Microsoft.AspNetCore.Identity;
using Event = atlas.Models.Event;

namespace atlas.Services;

public sealed partial class SecurityPlanService
{
    /// <summary>
    /// Returns null when no plan with this id exists for the current tenant; otherwise returns an
    /// anonymous object meant for serialization rather than an entity.
    /// </summary>
    public async Task<object> PackageData(int intId, CancellationToken cancellationToken)
    {
        security_plans sp = null;

        // The query is AsNoTracking, so nulling user and file fields below changes only the
        // returned objects and nothing is saved back; the Id filter and the tenant check in
        // FirstOrDefaultAsync must both match.
        sp = await _context.security_plans.AsNoTracking()
            .Include(i => i.system_security_plans_implementations)
            .ThenInclude(imp => imp.assignedUser)
            .Include(i => i.controlImplementations)
                .ThenInclude(ci => ci.SecurityControl.catalog)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.SecurityControl.smt_requirements)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.ResponsibleRole)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.Parameters)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.ImplementingRoles)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.files)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.responsibilities)
                    .ThenInclude(i => i.assignedUser)
            .Include(i => i.controlImplementations)
                .ThenInclude(i => i.SecurityControl.source)
            .Where(i => i.Id == intId)
            .FirstOrDefaultAsync(i => i.TenantId == _tenantResolver.GetTenant());

        if (sp == null)
            return null;

        foreach (var imp in sp.system_security_plans_implementations)
        {
            // Keeps only Id and the name fields of the assigned user, so the package carries no
            // other user properties; the full entity is then dropped.
            imp.assignedRef = new atlasUser
            {
                Id = imp.assignedUser.Id,
                FirstName = imp.assignedUser.FirstName,
                LastName = imp.assignedUser.LastName,
                FullName = imp.assignedUser.FullName
            };

            // trim down these user objects
            imp.assignedUser = null;
        }

        foreach (var ci in sp.controlImplementations)
        {
            // File contents are blanked so the package carries no binary data; per-file metadata
            // is projected again under "files" below.
            foreach (var file in ci.files) { file.FileData= null; }

            foreach (var res in ci.responsibilities)
            {
                // Responsibilities get the same name-only user trimming as the plan
                // implementations above.
                res.assignedRef = new atlasUser
                {
                    Id = res.assignedUser.Id,
                    FirstName = res.assignedUser.FirstName,
                    LastName = res.assignedUser.LastName,
                    FullName = res.assignedUser.FullName
                };

                // trim down these user objects
                res.assignedUser = null;
            }
        }

        // do this manually where it's not compatible with automapper (Default Value & instantiating new)
        AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
        // Resolved once here and reused by both custom-field queries.
        var tenantId = _tenantResolver.GetTenant();

        // System-scope fields are ordered by DataType and given a default value: a Date field gets
        // today, a Dropdown gets its first option (options ["Low","High"] give "Low", no options
        // give null), and any other type gets null.
        var systemCustomFields = await _context.systemCustomFields
            .AsNoTracking()
            .OrderBy(i => i.DataType)
            .Where(i => i.Scope == (int)SystemCustomFieldType.System)
            .Where(i => i.TenantId == tenantId)
            .Select(i => new customFields
            {
                Type = (customFields.fieldType)i.DataType,
                Name = i.Label,
                Description = i.Description,
                Options = i.Options,
                Categories = i.Categories,
                DefaultValue = (customFields.fieldType)i.DataType == customFields.fieldType.Date
                    ? (object)DateTime.Today
                    : (customFields.fieldType)i.DataType == customFields.fieldType.Dropdown
                        ? (object)i.Options.FirstOrDefault()
                        : null,
                Hint = "",
            }).ToListAsync();

        // Same projection as the system fields but for Project scope; these are exposed under the
        // "customFields" key of the result.
        var projectCustomFields = await _context.systemCustomFields
            .AsNoTracking()
            .OrderBy(i => i.DataType)
            .Where(i => i.Scope == (int)SystemCustomFieldType.Project)
            .Where(i => i.TenantId == tenantId)
            .Select(i => new customFields
            {
                Type = (customFields.fieldType)i.DataType,
                Categories = i.Categories,
                Name = i.Label,
                Description = i.Description,
                Options = i.Options,
                DefaultValue = (customFields.fieldType)i.DataType == customFields.fieldType.Date
                    ? (object)DateTime.Today
                    : (customFields.fieldType)i.DataType == customFields.fieldType.Dropdown
                        ? (object)i.Options.FirstOrDefault()
                        : null,
                Hint = "",
            }).ToListAsync();

        // Comments belong to the plan through ParentID plus the literal module "securityplans",
        // and only the listed columns are sent.
        var SSPComments = await _context.comments.AsNoTracking()
            .Where(i => i.ParentID == sp.Id && i.ParentModule == "securityplans")
            .Select(i => new
            {
                i.CreatedByUserId,
                i.CreatedDate,
                i.LastModifiedDate,
                i.Id,
                i.ParentModule,
                i.ParentID,
                i.Comment
            })
            .ToListAsync();

        // Links use the same ParentID and "securityplans" pairing as the comments.
        var SSPLinks = await _context.links.AsNoTracking()
            .Where(i => i.ParentID == sp.Id && i.ParentModule == "securityplans")
            .Select(i => new
            {
                i.CreatedByUserId,
                i.CreatedDate,
                i.LastModifiedDate,
                i.Id,
                i.ParentModule,
                i.ParentID,
                i.Title,
                i.Description,
                i.Uri
            })
            .ToListAsync();

        // AtlasBuild reports the executing assembly's version. Each control carries both
        // controlFiles, the entity list with FileData cleared, and files, a metadata-only
        // projection. Controls are sorted by Identifier as strings, so "AC-10" comes before
        // "AC-2".
        var adapter = new
        {
            sp.Id,
            sp.TenantId,
            sp.Category,
            sp.Title,
            sp.AssigningAuthority,
            sp.Status,
            sp.CreatedByUserId,
            systemCustomFields,
            customFields = projectCustomFields,
            SSPComments,
            SSPLinks,
            sp.CreatedDate,
            AtlasBuild = assembly.Version.ToString(),
            sp.system_security_plans_implementations,
            securityControls = sp.controlImplementations.Select( ci => new
            {
                ci.ImplementationStatus,
                ci.CommonControl,
                ci.OriginationStatus,
                ci.MitigatedControl,
                ci.originationContext,
                ci.natureOfImplementation,
                ci.consumerOrs,
                ci.Inherited,
                ci.Description,
                ci.Narrative,
                ci.ControlAssessed,
                controlFiles = ci.files,
                ci.Responsibility,
                ci.Justification,
                ci.UpdatedDate,
                files = ci.files.Select(i => new { 
                    i.Id,
                    i.ParentId,
                    i.ParentModule,
                    i.FileName,
                    i.FileType,
                    i.CreatedByUserId,
                    i.CreatedDate,
                    i.LastModifiedDate,
                    i.SortOrder
                }),
                ci.InheritedControls,
                source = ci.controlSource,
                ci.SecurityControl.title,
                ci.SecurityControl.Identifier,
                controlDescription = ci.SecurityControl.Description,
                ci.SecurityControl.Guidance,
                controlImplementationId = ci.Id,
                ci.SecurityControl.catalog,
                ci.Parameters,
                ci.ImplementingRoles,
                ci.SecurityControl.smt_requirements,
                ci.ResponsibleRole
            }).OrderBy(o => o.Identifier).ToList()
        };
        return adapter;
    }

    /// <summary>
    /// Finds a plan's control by identifier ignoring case, within the current tenant. Any exception
    /// is logged and null is returned, so a caller cannot tell a missing control from a failed
    /// query.
    /// </summary>
    private async Task<security_controls> ProcessControl(int intId, string identifier)
    {
        security_controls control = null;
        try
        {
            // Both sides are lowercased, so "ac-1" matches a stored "AC-1".
            control = await _context.security_controls.AsNoTracking()
                .Where(sc => sc.SecurityPlanId == intId && sc.Identifier.ToLower() == identifier.ToLower())
                .FirstOrDefaultAsync(sc => sc.TenantId == _tenantResolver.GetTenant());
        }
        catch (Exception ex)
        {
            _LogProvider.GetLogger("SecurityPlanService").LogError(ex, "Error geting SecurityPlanService");
        }
        return control;
    }

    //this is to add/remove a control and return all controls in the plan (sent through the NormalizeControls function)
    public async Task<ICommandResult<List<ControlListView>>> ManageControl(string type, string identifier, int intId, CancellationToken cancellationToken)
    {
        // The plan is loaded untracked, including plan mappings with target plan and system; this
        // pre-change instance is what NormalizeControls receives later. A load failure is only
        // logged and falls through to the not-found result.
        security_plans sp = null;
        try
        {
            sp = await _context.security_plans.AsNoTracking()
                .Include(i => i.system_security_plans_implementations)
                .ThenInclude(imp => imp.assignedUser)
                .Include(i => i.systemPlanMappings).ThenInclude(i => i.Mapping).ThenInclude(i => i.target_security_plan).ThenInclude(i => i.system)
                .Include(i => i.controlImplementations).ThenInclude(t => t.SecurityControl).ThenInclude(t => t.catalog)
                .Include(i => i.controlImplementations).ThenInclude(i => i.SecurityControl.smt_requirements)
                .Include(i => i.controlImplementations).ThenInclude(i => i.ResponsibleRole)
                .Include(i => i.controlImplementations).ThenInclude(i => i.Parameters)
                .Include(i => i.controlImplementations).ThenInclude(i => i.ImplementingRoles)
                .Include(i => i.controlImplementations).ThenInclude(i => i.files)
                .Include(i => i.controlImplementations).ThenInclude(i => i.responsibilities).ThenInclude(i => i.assignedUser)
                .Include(i => i.controlImplementations).ThenInclude(i => i.SecurityControl.source)
                .Where(i => i.Id == intId)
                .FirstOrDefaultAsync(i => i.TenantId == _tenantResolver.GetTenant());
        }
        catch (Exception ex)
        {
            _LogProvider.GetLogger("SecurityPlanService").LogError(ex, "Error geting SecurityPlanService");
        }
        // Each failure path returns an empty list with PassedValidation false and a message in
        // Result.
        ICommandResult<List<ControlListView>> cr = new CommandResult<List<ControlListView>>();
        if (sp == null)
        {
            cr.WrappedObject = new();
            cr.PassedValidation = false;
            cr.Result = $"Security Plan {intId} not Found";
            return cr;
        }

        var source = "";
        // Picks the label of a tenant custom field whose label starts with "source" in any case,
        // with no ordering applied; "None" is used when there is none. The value only selects the
        // base menu name.
        source = await _context.systemCustomFields.AsNoTracking()
            .Where(i => i.Label.ToLower().StartsWith("source") &&
                   i.TenantId == _tenantResolver.GetTenant())
            .Select(i => i.Label)
            .FirstOrDefaultAsync(cancellationToken);
        if (source == null)
            source = "None";

        // A catalog control matching the identifier is preferred; a control with code "CA" is
        // used only when none matches the identifier; with no match it falls back to "CMMC
        // L2".
        var catalogName = await _context.catalog_controls.AsNoTracking()
            .Where(i => i.Code == "CA" || i.cs2Control == identifier)
            .Where(i => i.TenantId == _tenantResolver.GetTenant())
            .OrderByDescending(i => i.cs2Control == identifier)
            .Select(i => i.catalog.Name)
            .FirstOrDefaultAsync(cancellationToken);
        if (catalogName == null)
            catalogName = "CMMC L2";

        // Looked up for both operations; on the add path this result is replaced by the newly
        // built control.
        var control = await ProcessControl(intId, identifier);
        // Any type other than "add" is treated as a removal, and stored files are cleared before
        // the control row is deleted.
        if (control != null && type != "add")
        {
            // File identifiers are read while the control still exists; files are matched by the
            // control's Id and the module "controls".
            var filesToDelete = await _context.files.AsNoTracking().Where(i => i.ParentId == control.Id && i.ParentModule == "controls").Select(i => i.FileIdentifier).ToListAsync();
            var helper = new AzureMagement(_context);
            try
            {
                // The first deletion runs only when the identifier contains a letter, while the
                // second runs whenever files exist. "AC-1" triggers both, "3.1.1" only the second.
                // A storage failure is logged and the removal still goes ahead.
                if (filesToDelete.Count > 0 && System.Text.RegularExpressions.Regex.IsMatch(identifier, "[a-z]", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    await helper.DeleteManyFromAzure(filesToDelete, "00000000-0000-0000-0000-000000000001");
                if (filesToDelete.Count > 0)
                    await helper.DeleteManyFromAzure(filesToDelete, "00000000-0000-0000-0000-000000000002");
            }
            catch(Exception ex)
            {
                _LogProvider.GetLogger("SecurityPlanService").LogError(ex, "Error processing removal of controls and files SecurityPlanService");
            }
        }

        if (type == "add")
        {
            // The new control copies title, identifier, description and guidance from the catalog
            // entry returned by ControlCatalogToInsert. It is saved first so control.Id is
            // assigned before the implementation references it.
            var ctl = await ControlCatalogToInsert(identifier);
            control = new security_controls()
            {
                title = ctl.title,
                Identifier = ctl.Identifier,
                Description = ctl.Description,
                Guidance = ctl.Guidance,
                SecurityPlanId = intId,
                TenantId = _tenantResolver.GetTenant()
            };

            try
            {
                _context.security_controls.Add(control);
                await _context.SaveChangesAsync();

                // for now, hard-code the source because that's what we will ultimately be doing anyway
                var controlImplementation = new controlImplementation()
                {
                    SSPId = sp.system_security_plans_implementations[0].id,
                    Description = "",
                    Narrative = "",
                    SecurityControl = control,
                    ComponentName = "This System",
                    ResponsibleRoleId = null,
                    SecurityControlId = control.Id,
                    TenantId = _tenantResolver.GetTenant(),
                    controlSource = 1,
                    CreatedByUserId = UserId,
                    LastModifiedByUserId = UserId
                };

                // The implementation is tied to the plan's first implementation record, and the
                // plan status update runs only after both saves succeed.
                _context.controlImplementations.Add(controlImplementation);
                await _context.SaveChangesAsync();
                await lightningAS.UpdateSecurityPlanStatus(2, intId, cancellationToken);
            }
            catch (Exception e)
            {
                // Failures here are logged and execution continues, so the caller still gets a
                // rebuilt list marked as passed.
                _LogProvider.GetLogger("CatchAll").LogError(e, "Exception");
            }
        }
        else
        {
            // A removal with no matching control returns before any database change.
            if (control == null)
            {
                //don't error; this is usually a race condition
                cr.WrappedObject = new();
                cr.PassedValidation = false;
                cr.Result = $"Control {identifier} not Found";
                return cr;
            }

            // The control is deleted and saved immediately, before statement numbers are mapped.
            _context.security_controls.SafeRemoveRange(control);
            await _context.SaveChangesAsync();
        }

        // Receives the added control or the just-removed one.
        await MapStatementNumbers(control);

        //make sure everything is saved and reload it
        _context.ChangeTracker.Clear();

        // Collects the codes of implementation catalog entries starting with "SCH". These queries
        // run synchronously on the tracked context.
        var sch = _context.implementation_catalog.Where(i => i.Code.StartsWith("SCH")).Select(i => i.Code).ToList();

        // Selects ids of mapping controls from the mapping titled "CMMC to 800-53 High" whose Code
        // is one of those SCH codes; NormalizeControls receives this list.
        var mcIdList = _context.mapping_controls.Where(i => i.Mapping.Title.Equals("CMMC to 800-53 High")).Where(i => sch.Contains(i.Code)).Select(i => i.Id).ToList();

        // Reloaded after the tracker is cleared so the list reflects the saved add or remove,
        // while sp still holds the plan as it was loaded before the change.
        var hydratedSSP = await RetrieveControlList(intId);
        var output = NormalizeControls(hydratedSSP, sp, mcIdList, cancellationToken);

        // Menu lookup falls back in order: the source-specific view, the catalog-specific view,
        // the default item view, then the default form view. With source "None" the first name
        // tried is "SSP item view for None".
        var basemenu = await _context.BaseMenu.AsNoTracking()
            .Where(i => i.TenantId == _tenantResolver.GetTenant())
            .FirstOrDefaultAsync(i => i.Name == "SSP item view for " + source) ??
        await _context.BaseMenu.AsNoTracking()
            .Where(i => i.TenantId == _tenantResolver.GetTenant())
            .FirstOrDefaultAsync(i => i.Name == "SSP item view for " + catalogName) ??
        await _context.BaseMenu.AsNoTracking()
            .Where(i => i.TenantId == _tenantResolver.GetTenant())
            .FirstOrDefaultAsync(i => i.Name == "SSP item view default") ??
        await _context.BaseMenu.AsNoTracking()
            .Where(i => i.TenantId == _tenantResolver.GetTenant())
            .FirstOrDefaultAsync(i => i.Name == "SSP form view default");

        // The menu is attached to each list item only when one of the four names was found.
        if (basemenu != null)
            output = output.Select(i => AddBaseMenu(i, basemenu)).ToList();

        // Success result carries the normalized list with an empty message.
        cr.WrappedObject = output;
        cr.PassedValidation = true;
        cr.Result = "";
        return cr;
    }
}
