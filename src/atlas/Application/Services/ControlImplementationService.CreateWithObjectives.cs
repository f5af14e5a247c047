/*
 * Creates a control implementation for the current tenant and user, then links it to its security
 * control's objectives and records history. The request is validated first, then mapped field by
 * field onto a new entity that is saved through the data repository. After the save, the code
 * reads the control's objectives, excluding those typed "cci", and adds an
 * implementation-objective row for each one not already linked to the new record. It then writes
 * an audit log entry, reloads the record through Get, and stores a JSON snapshot of that view
 * model through the time-travel service.
 */
using atlas.ViewModels;
using System;
using System.Linq;
using atlas.Models;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Http;
using System.Threading;
using System.Threading.Tasks;
using atlas.Services;
using AutoMapper;
using OneOf;
using Microsoft.AspNetCore.Authorization;
using Atlas.ResponseModels;
using Newtonsoft.Json;
using Atlas.ServiceContracts;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Atlas.RepositoryContracts;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace Atlas.Application.Services
{
    public sealed partial class ControlImplementationService : IControlImplementationService
    {
        /// <summary>
        /// The save must come before the objective queries, audit log, Get and time-travel link,
        /// because all of them read newRecord.Id. Each await passes the caller's token except the
        /// two ToListAsync reads and Get.
        /// </summary>
        public async Task<ControlImplementationViewModel> CreateAsync(ControlImplementationCreateModel recordToCreate, CancellationToken cancellationToken)
        {
            // Validate reports problems as a message string; an empty string means the model
            // passed.
            var validationResult = this.Validate(recordToCreate);
            if (validationResult != string.Empty)
            {
                // Nothing has been read or written yet, so a failed validation leaves no partial
                // record behind.
                throw (new ValidationException(validationResult));
            }

            // Fetch the security control to get ControlObjectives
            var securityControl = await this._dataRepository.Read<security_controls>()
                .Where(sc => recordToCreate.ControlID == sc.Id)
                .Include(x => x.ControlObjectives)
                .ToListAsync();
            
            // Tenant, creator and last updater come from the request context rather than the
            // incoming model, so a client cannot set them. A supplied UUID is kept as given; a
            // null or empty one is replaced with a fresh GUID string. The remaining fields are
            // copied unchanged from the model.
            var newRecord = new controlImplementation
            {
                TenantsId = this._requestContext.TenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = this._requestContext.UserId,
                LastUpdatedById = this._requestContext.UserId,
                UUID = String.IsNullOrEmpty(recordToCreate.UUID) ? Guid.NewGuid().ToString() : recordToCreate.UUID,
                ParentId = recordToCreate.ParentId,
                ParentModule = recordToCreate.ParentModule,
                ControlID = recordToCreate.ControlID,
                ControlSource = recordToCreate.ControlSource,
                ExclusionJustification = recordToCreate.ExclusionJustification,
                Policy = recordToCreate.Policy,
                Inheritable = recordToCreate.Inheritable,
                Implementation = recordToCreate.Implementation,
                CloudImplementation = recordToCreate.CloudImplementation,
                CustomerImplementation = recordToCreate.CustomerImplementation,
                Status = recordToCreate.Status,
                PlannedImplementationDate = recordToCreate.PlannedImplementationDate,
                StepsToImplement = recordToCreate.StepsToImplement,
                MaturityLevel = recordToCreate.MaturityLevel,
                ProcessLevel = recordToCreate.ProcessLevel,
                PracticeLevel = recordToCreate.PracticeLevel,
                DateLastAssessed = recordToCreate.DateLastAssessed,
                LastAssessmentResult = recordToCreate.LastAssessmentResult,
                ControlOwnerId = recordToCreate.ControlOwnerId,
                SystemRoleId = recordToCreate.SystemRoleId,
                Weight = recordToCreate.Weight,
                CyberFunction = recordToCreate.CyberFunction,
                ImplementationType = recordToCreate.ImplementationType,
                ImplementationMethod = recordToCreate.ImplementationMethod,
                Responsibility = recordToCreate.Responsibility,
                AssessmentFrequency = recordToCreate.AssessmentFrequency,
                NextAssessmentDueDate = recordToCreate.NextAssessmentDueDate,

                // Quick options
                qdWellDesigned = recordToCreate.qdWellDesigned,
                qdProcedures = recordToCreate.qdProcedures,
                qdSegregation = recordToCreate.qdSegregation,
                qdFlowdown = recordToCreate.qdFlowdown,
                qdAutomated = recordToCreate.qdAutomated,
                qdOverall = recordToCreate.qdOverall,
                qiResources = recordToCreate.qiResources,
                qiMaturity = recordToCreate.qiMaturity,
                qiReporting = recordToCreate.qiReporting,
                qiVendorCompliance = recordToCreate.qiVendorCompliance,
                qiIssues = recordToCreate.qiIssues,
                qiOverall = recordToCreate.qiOverall,

                // Metadata from frontend
                bBaseline = recordToCreate.bBaseline,
                bInherited = recordToCreate.bInherited,
                bOverlay = recordToCreate.bOverlay,
                bTailored = recordToCreate.bTailored,
                bStatusImplemented = recordToCreate.bStatusImplemented,
                bStatusPartiallyImplemented = recordToCreate.bStatusPartiallyImplemented,
                bStatusPlanned = recordToCreate.bStatusPlanned,
                bStatusAlternative = recordToCreate.bStatusAlternative,
                bStatusNotApplicable = recordToCreate.bStatusNotApplicable,
                bServiceProviderCorporate = recordToCreate.bServiceProviderCorporate,
                bServiceProviderSystemSpecific = recordToCreate.bServiceProviderSystemSpecific,
                bServiceProviderHybrid = recordToCreate.bServiceProviderHybrid,
                bConfiguredByCustomer = recordToCreate.bConfiguredByCustomer,
                bProvidedByCustomer = recordToCreate.bProvidedByCustomer,
                bShared = recordToCreate.bShared,
                bInheritedFedrampAuthorization = recordToCreate.bInheritedFedrampAuthorization
            };

            // Every later step keys on newRecord.Id, so it relies on this call having stored the
            // record and given it its key.
            await this._dataRepository.AddOrUpdate<controlImplementation>(newRecord, cancellationToken);

            // Fetch control objectives, excluding CCI objectives (ObjectiveType = "cci")
            var controlObjectives = await this._dataRepository.Read<ControlObjective>()
                .Where(x => x.SecurityControlId == newRecord.ControlID && 
                           (x.ObjectiveType == null || x.ObjectiveType != "cci"))
                .ToListAsync();

            // Load existing implementation objectives for filtering
            var existingObjectives = await this._dataRepository.Read<ImplementationObjectives>()
                .Where(x => x.ImplementationId == newRecord.Id)
                .ToListAsync();

            // Create missing implementation objectives
            var objectivesToCreate = new List<ImplementationObjectives>();
            // This adds a row only for objectives with no existing link. For example, if the
            // control has objectives 5, 6 and 7 and objective 6 is already linked to this
            // implementation, rows are built for 5 and 7 only.
            foreach (var co in controlObjectives)
            {
                // This is a linear scan of the in-memory list, so the total work grows with
                // objectives times existing links. That is acceptable for the small per-control
                // counts involved.
                var exists = existingObjectives.Any(objIt => objIt.ControlObjectivesId == co.Id);
                if (!exists)
                {
                    // The new row is built from the objective id and the saved record, so it can
                    // take the implementation's id and tenant.
                    objectivesToCreate.Add(CreateObjectiveFromImplementation(co.Id, newRecord));
                }
            }

            // Add newly created objectives if any
            if (objectivesToCreate.Any())
            {
                // All new rows are saved in one batch call, and the call is skipped when the list
                // is empty.
                await this._dataRepository.AddOrUpdate<ImplementationObjectives>(objectivesToCreate, cancellationToken);
            }

            // Build objectives result using pre-fetched data - NO additional queries
            List<ObjectiveInfo> objectives = new List<ObjectiveInfo>();
            // Each entry keeps the order of controlObjectives. The matching row is looked up in
            // the rows loaded earlier first, then in the rows just created, so no further database
            // reads are needed.
            foreach (var co in controlObjectives)
            {
                // Find existing or newly created implementation objective
                var impl = existingObjectives.FirstOrDefault(objIt => objIt.ControlObjectivesId == co.Id) 
                          ?? objectivesToCreate.FirstOrDefault(objIt => objIt.ControlObjectivesId == co.Id);
                
                // Objectives holds the implementation-objective entity itself, not a copy. It is
                // null if neither list has a row whose ControlObjectivesId equals co.Id.
                objectives.Add(new ObjectiveInfo
                {
                    Id = co.Id,
                    Name = co.Name,
                    Description = co.Description,
                    OtherId = co.OtherId,
                    Objectives = impl
                });
            }

            // Create history for implementation record
            await this._historyService.CreateAuditLog<controlImplementation>(newRecord, IHistoryService.HistoryEventType.Update, cancellationToken);

            // create time travel event
            ControlImplementationViewModel response = await this.Get(newRecord.Id);
            // The service is built here over the repository's own DbContext and the same request
            // context, so it works in the same context as the writes above.
            var timeTravelService = new atlas.Services.TimeTravelService(this._dataRepository.GetDbContext(), this._requestContext);
            // The snapshot is the serialized result of Get, taken after every save above. It
            // therefore records the stored state, including the objective links, under the
            // "controls" label for this user, record and tenant.
            var linkCreatedSuccess = await timeTravelService.CreateLinkAsync(this._requestContext.UserId, newRecord.Id, "controls", JsonConvert.SerializeObject(response), this._requestContext.TenantId, cancellationToken);
            return response;
        }
    }
}
