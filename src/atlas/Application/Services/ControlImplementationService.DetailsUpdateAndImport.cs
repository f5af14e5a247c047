/*
 * Reads, updates and seeds control implementation data for a security plan. The read methods
 * gather an implementation, its control, parameters, objectives, inherited controls, mappings,
 * roles and file into one result, and work out the next assessment due date. The update method
 * compares the submitted values with the previous values the caller sends, saves the scalar
 * fields, then applies changes to each child collection and records a snapshot. The population
 * methods create objectives and fill objective owner names, and the scheduling method opens a
 * transaction, adds an assessor task and then adds its assessments. The export method flattens a
 * plan's implementations with their parameters and objectives.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Net.Http.Headers;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using Microsoft.AspNetCore.Identity;
using Atlas.Utilities;
using MachineSecrets = Atlas.Utilities.Machine_Secrets;
using atlas.Models;
using Atlas.Application.Models;
using System.Security.Cryptography;
using Atlas.Application.Interfaces;
using MediatR;
using System.Threading.Channels;
using System.Data.Common;
using Microsoft.Data.SqlClient;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Threading.RateLimiting;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using HtmlAgilityPack;
using System.ComponentModel;
using System.Xml.Linq;
using Color = System.Drawing.Color;
using JobStatus = Atlas.Entities.JobStatus;
using ScheduleType = atlas.Models.ScheduleType;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;
using Unit = Atlas.Entities.Unit;
using System.IO.Compression;
using System.Xml.XPath;
using static Atlas.Utilities.Assessor_Tasks;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Single consolidated service for all Control Implementation operations.
    /// </summary>
    public sealed partial class ControlImplementationService : IControlImplementationService
    {
        #region Dropdown Lists

        /// <inheritdoc/>
        public async Task<List<object>> GetDropdownChildProducts(int parentId, string parentModule)
        {
            // Inner join, so an implementation whose ControlID has no security_controls row is
            // left out of the list.
            var query = _dataRepository.Read<controlImplementation>()
                .Join(_dataRepository.Read<security_controls>(),
                    ci => ci.ControlID,
                    sc => sc.Id,
                    (ci, sc) => new { ci, sc })
                .Where(x => x.ci.ParentId == parentId && x.ci.ParentModule == parentModule)
                .Select(x => new
                {
                    Id = x.ci.Id,
                    ControlID = x.ci.ControlID,
                    Title = x.sc.Title,
                    Name = x.sc.ControlId,
                    Status = x.ci.Status,
                    LastAssessmentResult = x.ci.LastAssessmentResult,
                    DateLastAssessed = x.ci.DateLastAssessed,
                    NextAssessmentDueDate = x.ci.NextAssessmentDueDate
                });

            // The query is run here so that sorting happens in memory on the materialized rows.
            var results = await query.ToListAsync();

            // Client-side sorting for alphanumeric sorting (C# string comparison doesn't work in SQL)
            var sortedResults = AlphanumericSorter.OrderByAlphanumeric(results, c => c.Title)
                .ToList();

            // The elements are anonymous-typed, so they are cast to object to fit the interface's
            // List<object> return type.
            return sortedResults.Cast<object>().ToList();
        }
        #endregion

        #region Details & Update Operations

        /// <inheritdoc/>
        public async Task<ControlImplementationDetails> GetControlImplementationDetails(int intId)
        {
            // Soft-deleted implementations are treated as absent, so a deleted Id yields null just
            // as a missing one does.
            var controlImplementation = await _dataRepository.Read<controlImplementation>(
                x => x.Id == intId && x.Status != "Deleted")
                .FirstOrDefaultAsync();

            if (controlImplementation == null)
            {
                return null;
            }

            // Get control info
            var securityControl = await _dataRepository.Read<security_controls>(
                x => x.Id == controlImplementation.ControlID)
                .Select(s => new SecurityControlInfo
                {
                    Id = s.Id,
                    ControlId = s.ControlId,
                    Title = s.Title,
                    Description = s.ControlDescription,
                    ControlOrigination = s.ControlOrigination,
                    FamilyId = s.FamilyId,
                    MicrosoftValidated = s.MicrosoftValidated,
                    AmazonValidated = s.AmazonValidated
                })
                .FirstOrDefaultAsync();

            // Get parameters with their data
            var controlParameters = await _dataRepository.Read<ControlParameter>(
                x => x.ControlImplementationId == intId)
                .ToListAsync();
            

            // Parameter names and option lists are loaded in one query for all linked ids and then
            // matched in memory.
            var parameterIds = controlParameters.Select(cp => cp.ParameterId).ToList();
            var parametersData = await _dataRepository.Read<Parameters>(
                x => parameterIds.Contains(x.Id))
                .ToListAsync();

            // A link whose Parameters row is not found still appears, with a null name and no
            // options.
            var parameters = controlParameters.Select(cp =>
            {
                var param = parametersData.FirstOrDefault(p => p.Id == cp.ParameterId);
                // OptionValues splits the stored text on commas and trims each piece, so "Low,
                // High" becomes "Low" and "High"; null or empty text gives an empty list.
                return new ParameterDetails
                {
                    ParameterId = cp.ParameterId,
                    ParameterName = param?.Name,
                    ParameterValue = cp.ParameterValue,
                    OptionValues = string.IsNullOrEmpty(param?.ParameterValues)
                        ? new List<string>()
                        : param.ParameterValues.Split(',').Select(v => v.Trim()).ToList()
                };
            }).ToList();

            // Get objectives with their details
            var controlObjectives = await _dataRepository.Read<ControlObjective>(
                x => x.ControlImplementationId == intId)
                .ToListAsync();

            // Objectives are loaded the same way as parameters: one query for all linked ids, then
            // an in-memory match. Unlike the export method, this list keeps links of every status,
            // including Omitted.
            var objectiveIds = controlObjectives.Select(co => co.ObjectiveId).ToList();
            var objectivesData = await _dataRepository.Read<ImplementationObjectives>(
                x => objectiveIds.Contains(x.Id))
                .ToListAsync();

            // A link whose objective row is missing keeps its id and status with a null name.
            var objectives = controlObjectives.Select(co =>
            {
                var obj = objectivesData.FirstOrDefault(o => o.Id == co.ObjectiveId);
                return new ObjectiveInfo
                {
                    ObjectiveId = co.ObjectiveId,
                    ObjectiveName = obj?.Name,
                    ObjectiveStatus = co.Status
                };
            }).ToList();

            // Get inherited controls from the $visibleInheritances virtual column
            var inheritedControlsQuery = _dataRepository.Read<DiViewParentControls_visibility>(
                x => x.Id == intId);

            // Inheritances holds a JSON array of parent control ids. The view rows are narrowed to
            // those ids only when the array has entries; with null, empty text or an empty array,
            // every view row for this Id is returned.
            if (!string.IsNullOrEmpty(controlImplementation.Inheritances))
            {
                // Text that is not a valid JSON integer array makes Deserialize throw, which
                // aborts the whole read.
                var inheritanceIds = JsonSerializer.Deserialize<List<int>>(controlImplementation.Inheritances);
                if (inheritanceIds != null && inheritanceIds.Any())
                {
                    inheritedControlsQuery = inheritedControlsQuery.Where(p => inheritanceIds.Contains(p.parentControlId));
                }
            }

            // Only the parent id and its title are taken from the view rows.
            var inheritedControls = await inheritedControlsQuery
                .Select(p => new InheritedControlInfo
                {
                    Id = p.parentControlId,
                    OriginalControlTitle = p.OriginalControlTitle,
                })
                .ToListAsync();

            // Get mappings
            var controlMappings = await _dataRepository.Read<ControlImplementationMap>(
                m => m.ControlImplementationId == intId && m.Missing != true)
                .Join(_dataRepository.Read<NIST800_53R5_MAPPING>(),
                    map => map.StandardMappingId,
                    n => n.Id,
                    (map, n) => new ControlMappingInfo
                    {
                        Id = map.StandardMappingId,
                        ControlIdentifier = n.control_identifier,
                        Title = n.title
                    })
                .ToListAsync();

            // Get available objectives if an implementation type is set
            var availableObjectives = new List<atlas.Models.ImplementationOption>();
            // With no implementation type, AvailableObjectives stays an empty list and no query is
            // made. With a type, its non-disabled, non-deleted options are returned in OptionText
            // order.
            if (controlImplementation.ImplementationTypeId != null)
            {
                availableObjectives = await _dataRepository.Read<atlas.Models.ImplementationOption>(
                    x => x.ImplementationTypeId == controlImplementation.ImplementationTypeId
                         && x.Disabled != true
                         && x.Status != "Deleted")
                    .OrderBy(x => x.OptionText)
                    .ToListAsync();
            }

            // Get roles from the $visibleRoles virtual column
            var roles = new List<RoleInfo>();
            
            // DiViewVisibilityMapRoles
            var visibleRoles = await _dataRepository.Read<DiViewVisibilityMapRoles_visibility>(
                x => x.Id == intId)
                .Select(v => new RoleInfo
                {
                    Role = v.roleTitle,
                    IsSystemRole = v.roleTitle.StartsWith("SR"),
                    ResponsibilityRole = v.responsibilityRole
                })
                .ToListAsync();

            // DiViewVisibilityMapSystemRoles
            var visibleSystemRoles = await _dataRepository.Read<DiViewVisibilityMapSystemRoles_visibility>(
                x => x.Id == intId)
                .Select(v => new SystemRoleInfo
                {
                    SystemRoleId = int.Parse(v.roleTitle.Substring(2)),
                    IsSystemRole = v.roleTitle.StartsWith("SR"),
                    ResponsibilityRole = v.responsibilityRole
                })
                .ToListAsync();

            // Combine the results from both queries
            roles = visibleRoles.Concat(visibleSystemRoles).ToList();


            // Handle file information
            string fileName = null;
            // fileMissing is true when the file id points to no record, or when the record has no
            // FilePath; in the first case FileName also stays null.
            bool fileMissing = false;
            if (controlImplementation.File != null)
            {
                var file = await _dataRepository.Read<files>(f => f.Id == controlImplementation.File)
                    .FirstOrDefaultAsync();
                if (file != null)
                {
                    fileName = file.Title;
                    if (file.FilePath == null)
                    {
                        fileMissing = true;
                    }
                }
                else
                {
                    // File ID exists but no file record found
                    fileMissing = true;
                }
            }

            // Calculate assessment dates
            var nextDate = controlImplementation.DateLastAssessed;
            // Next date starts as the last assessment date and is moved forward by the schedule.
            // For example, Quarterly with a last assessment ten days ago gives a date about eighty
            // days ahead. Other schedule values, including None, leave it at the last assessment
            // date, and a null last assessment date gives null.
            switch (controlImplementation.ScheduleType)
            {
                case ScheduleType.Monthly:
                    nextDate = controlImplementation.DateLastAssessed?.AddMonths(1);
                    break;
                case ScheduleType.Quarterly:
                    nextDate = controlImplementation.DateLastAssessed?.AddMonths(3);
                    break;
                case ScheduleType.Annually:
                    nextDate = controlImplementation.DateLastAssessed?.AddYears(1);
                    break;
            }
            // When a retest date exists and a schedule is set, the later of the two dates wins. If
            // the scheduled date is null, the comparison is false and the retest date is used.
            if (controlImplementation.RetestDate != null && controlImplementation.ScheduleType != ScheduleType.None)
            {
                DateTime maxNextDate = nextDate > controlImplementation.RetestDate
                    ? (nextDate ?? controlImplementation.RetestDate.Value)
                    : (controlImplementation.RetestDate ?? nextDate ?? DateTime.Now);
                nextDate = maxNextDate;
            }
            // If both dates are still null, the due date falls back to the current time, so the
            // result always has a value.
            DateTime nextAssessmentDueDate = nextDate ?? controlImplementation.RetestDate ?? DateTime.Now;

            return new ControlImplementationDetails
            {
                SecurityControl = securityControl,
                Parameters = parameters,
                Objectives = objectives,
                InheritedControls = inheritedControls,
                ControlMappings = controlMappings,
                AvailableObjectives = availableObjectives,
                Roles = roles,
                ImplementationType = controlImplementation.ImplementationTypeId,
                Status = controlImplementation.Status,
                ControlId = controlImplementation.ControlID,
                ControlInheritance = controlImplementation.Inheritances,
                BriefDescription = controlImplementation.BriefDescription,
                DescDetailedPlan = controlImplementation.DescDetailedPlan,
                UploadDocumentation = controlImplementation.UploadDocumentation,
                ImplementationStatus = controlImplementation.ImplementationStatus,
                File = controlImplementation.File,
                FileName = fileName,
                FileMissing = fileMissing,
                Source = controlImplementation.Source,
                ScheduleType = controlImplementation.ScheduleType,
                RetestDate = controlImplementation.RetestDate,
                LastAssessmentResult = controlImplementation.LastAssessmentResult,
                DateLastAssessed = controlImplementation.DateLastAssessed,
                NextAssessmentDueDate = nextAssessmentDueDate
            };
        }

        /// <inheritdoc/>
        public async Task<string> UpdateControlImplementation(UpdateControlImplementationRequest request)
        {
            // Holds one deleted flag per child collection. Anonymous-type members are read-only,
            // so each flag is changed by building a new object with a with-expression.
            var response = new
            {
                objectives = new { deleted = false },
                inheritances = new { deleted = false },
                parameters = new { deleted = false },
                mappings = new { deleted = false },
                roles = new { deleted = false }
            };

            // Check if there's anything to update
            bool descriptionsChanged =
                !string.Equals(request.BriefDescription, request.PreviousBriefDescription, StringComparison.OrdinalIgnoreCase) ||
                !string.Equals(request.DescDetailedPlan, request.PreviousDescDetailedPlan, StringComparison.OrdinalIgnoreCase) ||
                !string.Equals(request.UploadDocumentation, request.PreviousUploadDocumentation, StringComparison.OrdinalIgnoreCase);

            // Each flag compares a submitted value with the matching Previous value from the same
            // request, so detection depends on the caller sending accurate previous values.
            bool typeChanged = request.ImplementationType != request.PreviousImplementationTypeId;
            bool statusChanged = request.Status != request.PreviousStatus;
            bool fileIdChanged = request.File != request.PreviousFileId;
            bool dateLastAssessedChanged = request.DateLastAssessed != request.PreviousDateLastAssessed;
            bool resultChanged = request.LastAssessmentResult != request.PreviousLastAssessmentResult;

            // A child collection counts as changed when any of its items is marked Updated. The
            // collections are read directly, so each must be non-null.
            bool parametersChanged = request.Parameters.Any(p => p.Updated);
            bool objectivesChanged = request.Objectives.Any(o => o.Updated);
            bool inheritancesChanged = request.Inheritances.Any(i => i.Updated);
            bool mappingsChanged = request.Mappings.Any(m => m.Updated);
            bool rolesChanged = request.Roles.Any(r => r.Updated);

            // RetestDate and ScheduleType are not part of this check, so a request that changes
            // only those two fields returns below without saving.
            bool anythingChanged = descriptionsChanged || typeChanged || statusChanged || fileIdChanged || dateLastAssessedChanged || resultChanged ||
                parametersChanged || objectivesChanged || inheritancesChanged || mappingsChanged || rolesChanged;

            // With nothing changed, the success text is returned without reading or writing the
            // database.
            if (!anythingChanged)
            {
                return "Control implementation updated successfully";
            }

            // Get existing control implementation
            var implementation = await _dataRepository.Read<controlImplementation>(
                x => x.Id == request.Id && x.Status != "Deleted")
                .FirstOrDefaultAsync();

            // A missing or soft-deleted implementation gives null, which the caller must tell
            // apart from the success text.
            if (implementation == null)
            {
                return null;
            }

            // Handle file updates - validate file exists if changed
            if (request.File != null)
            {
                var file = await _dataRepository.Read<files>(f => f.Id == request.File)
                    .FirstOrDefaultAsync();

                // A non-null file id must match a files row, or the update stops here before
                // anything is saved. A null file id clears the reference without any check.
                if (file == null)
                {
                    throw new InvalidOperationException($"File with ID {request.File} not found. Implementation file reference may be invalid.");
                }
            }

            int implementationId;


            // Update scalar properties

            implementation.BriefDescription = request.BriefDescription;
            // All scalar fields are overwritten from the request, whether or not each one changed.
            implementation.DescDetailedPlan = request.DescDetailedPlan;
            implementation.UploadDocumentation = request.UploadDocumentation;
            implementation.ImplementationTypeId = request.ImplementationType;
            implementation.Status = request.Status;
            implementation.File = request.File;
            implementation.DateLastAssessed = request.DateLastAssessed;
            implementation.LastAssessmentResult = request.LastAssessmentResult;
            implementation.RetestDate = request.RetestDate;
            implementation.ScheduleType = request.ScheduleType;

            // The scalar changes are saved before any child collection is touched. If a later step
            // throws, these changes are already stored.
            _applicationDB.Update(implementation);
            await _applicationDB.SaveChangesAsync();
            // The id is kept for the snapshot call at the end of the method.
            implementationId = implementation.Id;

            // Handle child collection updates
            // 1. Objectives
            foreach (var item in request.Objectives.Where(o => o.Updated))
            {
                // Each objective link is keyed by implementation id and objective id, and is
                // looked up once per updated item.
                var existingObj = await _dataRepository.Read<ControlObjective>(
                    x => x.ControlImplementationId == request.Id && x.ObjectiveId == item.ObjectiveId)
                    .FirstOrDefaultAsync();

                // A non-current item removes an existing link. A current item adds a link or
                // updates its status. A non-current item with no existing link changes nothing.
                if (!item.Current && existingObj != null)
                {
                    response = response with { objectives = new { deleted = true } };
                    _applicationDB.Remove(existingObj);
                }
                else if (item.Current)
                {
                    if (existingObj == null)
                    {
                        _applicationDB.Add(new ControlObjective
                        {
                            ControlImplementationId = request.Id,
                            ObjectiveId = item.ObjectiveId,
                            Status = item.Status
                        });
                    }
                    else
                    {
                        existingObj.Status = item.Status;
                        _applicationDB.Update(existingObj);
                    }
                }
                // Each item is saved on its own, so items handled before a failure stay stored.
                await _applicationDB.SaveChangesAsync();
            }

            // 2. Inheritances
            foreach (var item in request.Inheritances.Where(i => i.Updated))
            {
                // A single non-current inheritance item removes the inheritance of this
                // implementation for item.ControlId.
                if (!item.Current)
                {
                    // Every inheritance row for this parent control is removed, not just the first
                    // one.
                    var existingInheritances = await _dataRepository.Read<ControlInheritance>(
                        x => x.ControlImplementationId == request.Id && x.ParentControlId == item.ControlId)
                        .ToListAsync();

                    foreach (var inheritance in existingInheritances)
                    {
                        _applicationDB.Remove(inheritance);
                    }
                    response = response with { inheritances = new { deleted = true } };
                }
                else
                {
                    // A current item adds a new inheritance row without looking for an existing
                    // one.
                    _applicationDB.Add(new ControlInheritance
                    {
                        ControlImplementationId = request.Id,
                        ParentControlId = item.ControlId,
                        Status = item.Status
                    });
                }
                // Saved per item, like the other collections.
                await _applicationDB.SaveChangesAsync();
            }

            // 3. Parameters
            foreach (var item in request.Parameters.Where(p => p.Updated))
            {
                // Parameters follow the same add, update or remove rule as objectives, keyed by
                // parameter id; an update replaces the stored value.
                var existingParam = await _dataRepository.Read<ControlParameter>(
                    x => x.ControlImplementationId == request.Id && x.ParameterId == item.ParameterId)
                    .FirstOrDefaultAsync();

                if (!item.Current && existingParam != null)
                {
                    response = response with { parameters = new { deleted = true } };
                    _applicationDB.Remove(existingParam);
                }
                else if (item.Current)
                {
                    if (existingParam == null)
                    {
                        _applicationDB.Add(new ControlParameter
                        {
                            ControlImplementationId = request.Id,
                            ParameterId = item.ParameterId,
                            ParameterValue = item.Value
                        });
                    }
                    else
                    {
                        existingParam.ParameterValue = item.Value;
                        _applicationDB.Update(existingParam);
                    }
                }
                // Saved per item.
                await _applicationDB.SaveChangesAsync();
            }

            // 4. Mappings
            foreach (var item in request.Mappings.Where(m => m.Updated))
            {
                // A mapping link is keyed by implementation id and standard mapping id.
                var existingMap = await _dataRepository.Read<ControlImplementationMap>(
                    x => x.ControlImplementationId == request.Id && x.StandardMappingId == item.StandardMappingId)
                    .FirstOrDefaultAsync();

                // A non-current item removes the link row. A current item either adds a new link
                // with Missing and Modified false, or revives an existing one.
                if (!item.Current && existingMap != null)
                {
                    response = response with { mappings = new { deleted = true } };
                    _applicationDB.Remove(existingMap);
                }
                else if (item.Current)
                {
                    if (existingMap == null)
                    {
                        _applicationDB.Add(new ControlImplementationMap
                        {
                            ControlImplementationId = request.Id,
                            StandardMappingId = item.StandardMappingId,
                            Missing = false,
                            Modified = false,
                            PreviousMappingId = null
                        });
                    }
                    else
                    {
                        // Set status to 'Active' when re-enabling a previously deleted/inactive mapping
                        if (_applicationDB.Entry(existingMap).State == EntityState.Deleted ||
                            existingMap.Missing == true)
                        {
                            // Reviving clears the missing flag and the modified state along with
                            // the previous mapping reference. An existing link that is not flagged
                            // Missing is left unchanged.
                            existingMap.Missing = false;
                            existingMap.Modified = false;
                            existingMap.PreviousMappingId = null;
                            _applicationDB.Update(existingMap);
                        }
                    }
                }
                // Saved per item.
                await _applicationDB.SaveChangesAsync();
            }

            // 5. Roles
            foreach (var item in request.Roles.Where(r => r.Updated))
            {
                // The visibilityMap and visibilityMapSystemRoles rows with Id equal to request.Id
                // are loaded first and deleted only when they exist.
                var visibilityRow = await _applicationDB.FindAsync<visibilityMap>(request.Id);
                // The item's own contents are not used. Any updated role item deletes both
                // visibility rows for this implementation.
                if (visibilityRow != null)
                {
                    _applicationDB.Remove(visibilityRow);
                }

                var systemRoleRow = await _applicationDB.FindAsync<visibilityMapSystemRoles>(request.Id);
                // After the first pass has saved, later passes find nothing to remove, so only the
                // deleted flag is set again.
                if (systemRoleRow != null)
                {
                    _applicationDB.Remove(systemRoleRow);
                }

                response = response with { roles = new { deleted = true } };
                await _applicationDB.SaveChangesAsync();
            }

            // Runs only after every collection step has been saved. The label uses ExtraColumn1
            // when present, otherwise Title.
            await _snapshotService.CaptureImplementationSnapshotAsync(
                implementationId,
                $"Control Implementation Updated - {implementation.ExtraColumn1 ?? implementation.Title}");

            // The same text is returned whether or not any child rows were changed.
            return "Control implementation updated successfully";
        }

        /// <inheritdoc/>
        public async Task<dynamic> GetControlImplementationNotes(int intId)
        {
            // Soft-deleted rows are not excluded here. The result is an anonymous object with one
            // notes member, or null when the id does not exist.
            var notes = await _dataRepository.Read<controlImplementation>(x => x.Id == intId)
                .Select(method => new
                {
                    notes = method.Notes
                })
                .FirstOrDefaultAsync();
            return notes;
        }
        #endregion

        #region Population Operations

        /// <inheritdoc/>
        public async Task PopulateControlObjectivesForImplementation(string stdName, int stdId, controlImplementation control, int controlImplementationId)
        {
            // Read objectives from database
            var dbObjectives = await _dataRepository.Read<controlObjectives>(x =>
                    x.ControlId == control.ControlID && x.StandardName == stdName)
                .ToListAsync();

            // Finds the single mapping row whose control identifier equals the implementation's
            // ExtraColumn1 within framework stdId. It may be null, and it is looked up once and
            // used for every objective.
            var correspondingMappings = await _dataRepository.Read<NIST800_53R5_MAPPING>(x =>
                    x.control_identifier == control.ExtraColumn1 && x.framework_identifier == stdId)
                .Select(p => new { p.Id, p.control_identifier })
                .FirstOrDefaultAsync();


            // If no objectives to map, exit early
            if (dbObjectives.Count == 0) return;

            // Each objective is handled and saved one at a time, so objectives processed before a
            // failure stay linked.
            foreach (var objective in dbObjectives)
            {
                // Map database fields to expected format
                var objectiveData = new
                {
                    Name = objective.ObjectiveName,
                    Objective_Type = objective.ObjectiveType,
                    Practices = objective.ObjectivePractices,
                    Mappings = objective.StandardMapping != 0 ? new[]
                    {
                        new { Id = objective.StandardMapping }
                    } : null
                };

                // Logs the objective's control id, its name and its mapping id.
                ProcessingLogger.Information($"{objective.ControlId} - {objective.ObjectiveName} Mapping ID: {objective.StandardMapping}");

                // DependOn is copied onto the new link whichever branch runs below.
                var dependOn = objective.DependOn;

                // Get JSON mapping ID if it exists - may be null if no mapping is present
                int? mappingId = correspondingMappings?.Id ?? objective.StandardMapping;

                // The resolved mapping id is logged again only in development mode.
                if (AtlasEnvironment.DevMode)
                {
                    ProcessingLogger.Information("mappingId => {mappingId}", mappingId);
                }

                // Check if Objective already exists using LINQ
                var implementationObjective = await _dataRepository.Read<ImplementationObjectives>(x =>
                        x.ObjectiveStatement == objectiveData.Name &&
                        x.RequirementType == objectiveData.Objective_Type &&
                        (mappingId == null || x.StandardMapping == mappingId))
                    .FirstOrDefaultAsync();

                // An existing objective is reused when its statement and requirement type match,
                // and its mapping matches too unless mappingId is null. Otherwise a new objective
                // is created.
                if (implementationObjective is null)
                {
                    // The new objective's StandardMapping is set to the resolved mappingId,
                    // falling back to stdId when none is known.
                    var newObjective = new ImplementationObjectives
                    {
                        StandardMapping = mappingId ?? stdId,
                        ObjectiveStatement = objectiveData.Name,
                        RequirementType = objectiveData.Objective_Type,
                        Title = objective.ExtraColumn4,
                        ASSIGNED_TO = null,
                        ExchangeDate = null,
                        PracticeStmt = objectiveData.Practices,
                        ExtraColumn1 = objective.ExtraColumn1,
                        MappingImplementedBy = objective.MappingImplementedBy
                    };

                    // The insert is saved first so that the database assigns newObjective.Id,
                    // which the link below needs.
                    _applicationDB.Add(newObjective);
                    await _applicationDB.SaveChangesAsync();

                    // Create relationship between control implementation and objective
                    var controlObjective = new ControlObjective
                    {
                        ControlImplementationId = controlImplementationId,
                        ObjectiveId = newObjective.Id,
                        Status = "Planned",
                        DependOn = dependOn
                    };

                    // Links created here always start with the status "Planned".
                    _applicationDB.Add(controlObjective);
                    await _applicationDB.SaveChangesAsync();
                }
                else
                {
                    // Create relationship between control implementation and objective
                    var controlObjective = new ControlObjective
                    {
                        ControlImplementationId = controlImplementationId,
                        ObjectiveId = implementationObjective.Id,
                        Status = "Planned",
                        DependOn = dependOn
                    };

                    // Reusing an existing objective still adds a new link. This method does not
                    // check whether the implementation is already linked to that objective.
                    _applicationDB.Add(controlObjective);
                    await _applicationDB.SaveChangesAsync();
                }
            }
        }

        /// <inheritdoc/>
        public async Task PopulateControlObjectivesImplementationNames()
        {
            // Get control objectives where ImplementedBy is null but MappingImplementedBy is not null and Omitted is false
            var controlObjectives = await _applicationDB.ControlObjectives.Where(co =>
                co.Omitted == false &&
                co.ImplementedBy == null &&
                co.MappingImplementedBy != null).ToListAsync();

            // Query implementation objectives that match the ExtraColumn1 values from control objectives
            var implementationObjectives = _applicationDB.ImplementationObjectives.Where(io =>
                    io.ExtraColumn1 != null &&
                    controlObjectives.Select(co => co.MappingImplementedBy).Contains(io.ExtraColumn1))
                .AsEnumerable()
                .GroupBy(io => io.ExtraColumn1)
                .ToDictionary(g => g.Key, g => g.First());

            // Update objectives if found
            foreach (var objective in controlObjectives)
            {
                // Each objective takes the Title of the implementation objective whose
                // ExtraColumn1 equals its MappingImplementedBy. The dictionary is keyed on
                // ExtraColumn1, and the first implementation objective is kept when several share
                // a value.
                if (implementationObjectives.TryGetValue(objective.MappingImplementedBy, out var io))
                {
                    // Only objectives that are not omitted, have no ImplementedBy and have a
                    // MappingImplementedBy are filled. Those with no matching key stay unchanged.
                    objective.ImplementedBy = io.Title;
                    _applicationDB.Update(objective);
                }
            }

            // Save if any objectives were modified
            if (_applicationDB.ChangeTracker.HasChanges())
            {
                // A single save covers every updated objective, and none is made when nothing
                // matched.
                await _applicationDB.SaveChangesAsync();
            }
        }
        #endregion

        #region Scheduling
        /// <inheritdoc/>
        public async Task AddNewImplementationTask(controlImplementation controlImplementation)
        {
            // Skip if the control implementation doesn't have a standard assigned or assignment type, this are mandatory
            if (controlImplementation.StandardId == null || controlImplementation.AssignmentTypeId == null ||
                controlImplementation.ImplementationTypeId == null)
                return;

            //Get the AssessorTasks for the AssignementType

            var assignTypeObj = _applicationDB.AssignmentTypes.Where(x => x.ID == controlImplementation.AssignmentTypeId).FirstOrDefault();
            // Stays empty when the assignment type is missing or has no task type. The task is
            // still created, with an empty Type.
            string taskType = "";

            if (assignTypeObj != null && assignTypeObj.TaskType != null)
            {
                taskType = assignTypeObj.TaskType;
            }

            // Get the assignment type tasks
            var assignmentTypeTasks = _applicationDB.assessorTasks
                .Where(t => t.Type == taskType && t.Status != "Deleted").ToList();

            // Get the standard name
            var standardName = _applicationDB.Standards
                .Where(s => s.Id == controlImplementation.StandardId)
                .Select(s => s.ShortName)
                .FirstOrDefault() ?? "Unknown Standard";

            // Create the base title
            var baseTitle = $"{standardName} - {controlImplementation.ExtraColumn1} - {controlImplementation.Title} on {System.DateTime.Now:MM/dd/yyyy}";
            // The title has the form "{standard short name} - {ExtraColumn1} - {Title} on
            // MM/dd/yyyy", using today's local date and "Unknown Standard" when the standard is
            // not found.
            var newTitle = baseTitle;

            // Create new task
            var taskInstance = new assessorTasks
            {
                Title = newTitle,
                Type = taskType,
                DateStart = System.DateTime.Now,
                RecurrenceType = assignTypeObj?.ScheduleRecurrence,
                RepeatEvery = assignTypeObj?.RepeatEvery,
                Frequency = 1,
                ImplementationId = controlImplementation.Id
            };

            // Use the framework to implement retry logic for catching DbUpdateExceptions
            System.Data.Common.DbConnection dBConnection = null;
            // The connection lookup and the transaction start run inside the repository's
            // execution strategy. The transaction is begun only when a connection object is
            // returned.
            IDbContextTransaction transaction = null;
            _dataRepository.CreateExecutionStrategy().Execute(() =>
            {
                dBConnection = _applicationDB.Database.GetDbConnection();

                if (dBConnection != null)
                {
                    transaction = _applicationDB.Database.BeginTransaction();
                }
            }
            );

            // Add the task
            _applicationDB.assessorTasks.Add(taskInstance);

            // Saving assigns taskInstance.Id inside the open transaction.
            await _applicationDB.SaveChangesAsync();

            // The task insert is committed before assessments are added, so the task stays stored
            // even if the next call fails.
            transaction.Commit();

            // Add control implementation objectives to the task assessments
            await _notificationService.AddAssessment(taskInstance.Id, controlImplementation.Id);
        }

        #endregion

        #region Excel Processing




        /// <summary>
        /// Builds one export row per non-deleted implementation in the given security plan, with
        /// its parameters, its objectives that are not Omitted, and its control's id, title and
        /// statement.
        /// </summary>
        public async Task<List<ControlImplementationExtractionData>> ExtractExcelDataForImport(int intSecurityPlan)
        {
            // Replaced by the join result below.
            var responseData = new List<ControlImplementationExtractionData>();

            // The Parameters and Objectives lists are created empty in the projection and filled
            // in the loop below. The anonymous members are read-only, but the lists they point to
            // can be filled.
            var controlImplementations = await _dataRepository.Read<controlImplementation>(ci => ci.SPIID == intSecurityPlan && ci.Status != "Deleted")
                .Select(ci => new
                {
                    ControlImplementation = ci,
                    Parameters = new List<ParameterDetails>(),
                    Objectives = new List<ObjectiveInfo>(),
                    Source = ci.Source
                })
                .ToListAsync();

            // Load Parameters & Objectives per control implementation
            foreach (var item in controlImplementations)
            {
                // Two queries run for each implementation (links, then parameter rows), and the
                // same again for objectives.
                var controlParameters = await _dataRepository.Read<ControlParameter>(p => p.ControlImplementationId == item.ControlImplementation.Id)
                    .ToListAsync();

                var parameterIds = controlParameters.Select(p => p.ParameterId).ToList();
                var parameters = await _dataRepository.Read<Parameters>(p => parameterIds.Contains(p.Id))
                    .ToListAsync();

                // Parameter options are split on commas and trimmed, the same way as in the
                // details read.
                item.Parameters.AddRange(controlParameters.Select(cp =>
                {
                    var param = parameters.FirstOrDefault(p => p.Id == cp.ParameterId);
                    return new ParameterDetails
                    {
                        ParameterId = cp.ParameterId,
                        ParameterName = param?.Name,
                        ParameterValue = cp.ParameterValue,
                        OptionValues = string.IsNullOrEmpty(param?.ParameterValues)
                            ? new List<string>()
                            : param.ParameterValues.Split(',').Select(v => v.Trim()).ToList()
                    };
                }));

                // Omitted objective links are excluded from the export.
                var controlObjectives = await _dataRepository.Read<ControlObjective>(o => o.ControlImplementationId == item.ControlImplementation.Id && o.Status != "Omitted")
                    .ToListAsync();

                var objectiveIds = controlObjectives.Select(o => o.ObjectiveId).ToList();
                var objectives = await _dataRepository.Read<ImplementationObjectives>(o => objectiveIds.Contains(o.Id))
                    .ToListAsync();

                // An objective link whose row is missing keeps its id and status with a null name.
                item.Objectives.AddRange(controlObjectives.Select(co =>
                {
                    var obj = objectives.FirstOrDefault(o => o.Id == co.ObjectiveId);
                    return new ObjectiveInfo
                    {
                        ObjectiveId = co.ObjectiveId,
                        ObjectiveName = obj?.Name,
                        ObjectiveStatus = co.Status
                    };
                }));
            }

            // Combine results with the corresponding security control records
            responseData = controlImplementations
            .Join(_dataRepository.Read<security_controls>(),
                 ci => ci.ControlImplementation.ControlID,
                 sc => sc.Id,
                 (ci, sc) => new ControlImplementationExtractionData
                 {
                     ControlId = sc.ControlId,
                     ControlTitle = sc.Title,
                     ControlIdStatement = sc.ControlDescription,
                     Parameters = ci.Parameters,
                     Objectives = ci.Objectives,
                     Source = ci.Source
                 })

            .ToList();

            // The join runs in memory against the security_controls rows. Implementations without
            // a matching control are dropped, and the rows keep the order of the implementation
            // list.
            return responseData;
        }
        #endregion
    }
}
