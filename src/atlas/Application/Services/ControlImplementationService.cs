/*
 * Reads, summarises and removes control implementations, which are records attached to a parent
 * identified by an id and a module name such as "securityplans" or "components". Read paths query
 * the data repository, or the injected database context directly, and project rows into view
 * models: assessment results, parameter details, status counts and control lists. Every delete
 * path loads the target records for update and funnels them into one private routine. That routine
 * runs inside a repository transaction. It first asks the dependent services to remove tests,
 * issues, objectives, assessment results and parameters, then marks the implementations disabled
 * and writes delete history entries.
 */
using ControlType = atlas.Services.ControlImplementationService.ControlType;
using Atlas.Application.Entities;
using Atlas.Application.Exceptions;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using AutoMapper.QueryableExtensions;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;
using ControlInheritence = atlas.Models.ControlInheritance;

namespace Atlas.Application.Services
{
    public sealed partial class ControlImplementationService
                        : IControlImplementationService
    {
        private readonly RequestContext _requestContext;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IControlTestsService _controlTestsService;
        private readonly IAssessmentService _assessmentService;
        private readonly IIssueService _issueService;
        private readonly IParametersService _parametersService;
        private readonly IImplementationObjectiveService _implementationObjectiveService;
        private readonly IHistoryService _historyService;
        private readonly IRegmlService _regmlService;
        private readonly ILogger<ControlImplementationService> _logger;
        private readonly IValidatorService _validatorService;
        private readonly AutoMapper.IMapper _mapper;
        private readonly IComplianceSettingsService _complianceSettingsService;

        /// <summary>
        /// The database context is exposed as a public settable property and assigned in the
        /// constructor. GetControlWithAllChildDetails queries its implementationstatus set directly
        /// rather than going through the repository.
        /// </summary>
        public atlas.Models.ATLASDbContext _context { get; set; }

        /// <summary>
        /// Each dependency is injected and stored once, and the constructor does no other work. The
        /// history, child-record and validation services are only reached through the methods
        /// below.
        /// </summary>
        public ControlImplementationService(IAtlasDataRepository dataRepository,
                    RequestContext requestContext,
                    IControlTestsService controlTestsService,
                    IAssessmentService assessmentService,
                    IIssueService issueService,
                    IParametersService parametersService,
                    IImplementationObjectiveService implementationObjectiveService,
                    IHistoryService historyService,
                    ILogger<ControlImplementationService> logger,
                    IRegmlService regmlService,
                    atlas.Models.ATLASDbContext context,
                    IValidatorService validatorService,
                    AutoMapper.IMapper mapper,
                    IComplianceSettingsService complianceSettingsService)
        {
            _dataRepository = dataRepository;
            _requestContext = requestContext;
            _controlTestsService = controlTestsService;
            _assessmentService = assessmentService;
            _historyService = historyService;
            _issueService = issueService;
            _parametersService = parametersService;
            _implementationObjectiveService = implementationObjectiveService;
            _logger = logger;
            _context = context;
            _regmlService = regmlService;
            _validatorService = validatorService;
            _mapper = mapper;
            _complianceSettingsService = complianceSettingsService;
        }

        /// <summary>
        /// Returns security control assessments attached to the implementations of one parent,
        /// boxed as objects. The join matches an assessment's ParentId to an implementation Id, but
        /// only for assessments whose own ParentModule is "controlimplementations". This keeps
        /// assessments owned by other modules out even when their ids collide. Disabled assessments
        /// are skipped, and rows come back ordered by the implementation's ControlID, highest
        /// first.
        /// </summary>
        public async Task<List<object>> GetAssessmentResultsByParent(int parentId, string parentModule)
        {
            var assessment = await (from scAssessment in _dataRepository.Read<atlas.Models.SecurityControlAssessment>()
                                    join controlImplementation in _dataRepository.Read<atlas.Models.controlImplementation>()
                                    on scAssessment.ParentId equals controlImplementation.Id
                                    where controlImplementation.ParentId == parentId
                                    && controlImplementation.ParentModule == parentModule
                                    && scAssessment.ParentModule == "controlimplementations"
                                    && !scAssessment.Disabled
                                    let securityControlId = controlImplementation.ControlID
                                    orderby securityControlId descending
                                    select new AssessmentResultType
                                    {
                                        // StatusColumn and Result are both filled from the
                                        // assessment's Status. The nested ControlObject mixes
                                        // catalogue fields from Control with the implementation's
                                        // own Status and VersionNumber.
                                        Id = scAssessment.Id,
                                        AssessmentId = scAssessment.StigAssessmentId,
                                        StatusColumn = scAssessment.Status,
                                        Result = scAssessment.Status,
                                        DisplayName = controlImplementation.Control.DisplayName,
                                        FamilyDescription = controlImplementation.Control.ShortDescription,
                                        AssessedOn = scAssessment.LastAssessed,
                                        ParentId = scAssessment.ParentId,
                                        ParentModule = scAssessment.ParentModule,
                                        Control = new ControlObject
                                        {
                                            Id = securityControlId,
                                            ControlId = controlImplementation.Control.ControlId,
                                            Title = controlImplementation.Control.Title,
                                            Family = controlImplementation.Control.Family,
                                            IsLatestVersion = controlImplementation.Control.IsLatestVersion,
                                            Status = controlImplementation.Status,
                                            VersionNumber = controlImplementation.VersionNumber
                                        }
                                    }).ToListAsync();

            // The typed list is materialised first and then cast element by element, so callers
            // receive a List<object> holding AssessmentResultType instances.
            return assessment.Cast<object>().ToList();
        }

        /// <summary>
        /// Get the parameters associated with the control implementation
        /// </summary>
        /// <param name="intId">Integer id of the control implementation</param>
        /// <returns>Parameters associated with the control implementation or null</returns>
        public async Task<List<ParameterDetails>> GetParameterDetailsByControlImplementation(int intId, CancellationToken cancellationToken)
        {
            // The implementation is loaded first because its ControlID selects the catalogue
            // parameters and its Id selects the saved values. A missing implementation yields null
            // rather than an empty list.
            var ctrl = await _dataRepository.Read<atlas.Models.controlImplementation>().Where(x => x.Id == intId).FirstOrDefaultAsync();
            if (ctrl == null)
            {
                return null;
            }
            // Two separate queries are used. controlParameters holds the parameter definitions of
            // the catalogue control, and parameters holds the values stored against this
            // implementation.
            var controlParameters = await _dataRepository.Read<atlas.Models.ControlParameter>().Where(x => x.SecurityControlId == ctrl.ControlID).ToListAsync();
            var parameters = await _dataRepository.Read<atlas.Models.Parameters>().Where(x => x.ControlImplementationId == ctrl.Id).ToListAsync();

            var paramDetails = new List<ParameterDetails>();
            // One ParameterDetails is produced per catalogue definition, so a definition with no
            // saved value still appears, with Parameter left null. If several saved values point
            // to the same definition, only the first found is attached. For example, definitions 7
            // and 8 with one value whose ParentParameterId is 8 give two entries, and only the
            // second carries a Parameter.
            foreach (var cp in controlParameters)
            {
                var pp = parameters.FirstOrDefault(x => x.ParentParameterId == cp.Id);
                paramDetails.Add(new ParameterDetails()
                {
                    Id = cp.Id,
                    Text = cp.Text,
                    ParameterId = cp.ParameterId,
                    Default = cp.Default,
                    DataType = cp.DataType,
                    Constraints = cp.Constraints,
                    Guidance = cp.Guidance,
                    DisplayName = cp.DisplayName,
                    Parameter = pp
                });
            }
            return paramDetails;
        }

        public async Task<ControlImplementationDetails> GetControlWithAllChildDetails(int intId)
        {
            // Returns null when no implementation has this id. Otherwise it builds two groupings
            // of the same status rows.
            var ctrl = await _dataRepository.Read<atlas.Models.controlImplementation>()
                .Where(x => x.Id == intId).FirstOrDefaultAsync();

            if (ctrl == null)
            {
                return null;
            }

            // The implementation's status rows (implementationstatus, keyed by ParentId).
            var ctrlStatuses = await _context.implementationstatus.Where(x => x.ParentId == ctrl.Id).ToListAsync();

            // Rows are grouped by Name, and each group gets a colour and a count. Since every row
            // in a group shares the same Name, Max just returns that single mapped colour. Only
            // the lowercase name "inherited" maps to Green through the ToLower branch, and any
            // unlisted name falls to Red. For example, names IMPLEMENTED, PLANNED and IMPLEMENTED
            // give IMPLEMENTED/Green/2 and PLANNED/Yellow/1.
            var controlDetail = (from status in ctrlStatuses
                                 group status by status.Name into statusg
                                 select new ControlStatusDetails()
                                 {
                                     Name = statusg.Key,
                                     Text = statusg.Max(status =>
                                                    status.Name == "PARTIALLY IMPLEMENTED" ? "Yellow"
                                                  : status.Name == "IMPLEMENTED" ? "Green"
                                                  : status.Name == "Inherited".ToLower() ? "Green"
                                                  : status.Name == "PLANNED" ? "Yellow" : "Red"),
                                     Value = statusg.Count()
                                 }
                                 ).ToList<ControlStatusDetails>();
            // Position records each entry's place in the list. Grouping in memory keeps the order
            // in which each name first appears, so in the example IMPLEMENTED gets 0 and PLANNED
            // gets 1.
            controlDetail.ForEach(c =>
            {
                var index = controlDetail.IndexOf(c);
                c.Position = index;
            });

            // Providers repeats the same name grouping, but Text holds the status name instead of
            // a colour and no Position is set.
            var result = new ControlImplementationDetails
            {
                Id = ctrl.Id,
                Providers = (from status in ctrlStatuses
                             group status by status.Name into statusg
                             select new ControlStatusDetails()
                             {
                                 Name = statusg.Key,
                                 Text = statusg.Key,
                                 Value = statusg.Count()
                             }
                             ).ToList<ControlStatusDetails>(),
                Status = controlDetail
            };

            return result;
        }

        /// <summary>
        /// Accepts either one implementation or a list, so single and bulk deletes share the same
        /// cascade.
        /// </summary>
        private async Task<bool> DeleteRecords(OneOf<atlas.Models.controlImplementation, List<atlas.Models.controlImplementation>> controlImplementationsToDelete,
            CancellationToken cancellationToken = default)
        {
            if (!controlImplementationsToDelete.IsT0 && !controlImplementationsToDelete.IsT1)
            {
                _logger.LogWarning("No records found to delete ControlImplementationService.Delete");
                return false;
            }

            // A single record is wrapped in a one-element list, so the rest of the method only
            // deals with lists and their ids.
            var recordsToDelete = !controlImplementationsToDelete.IsT0
                ? controlImplementationsToDelete.AsT1
                : new List<atlas.Models.controlImplementation>(1) { controlImplementationsToDelete.AsT0 };

            var recordIds = recordsToDelete.Select(rec => rec.Id).ToList();
            var deleted = false;

            // The whole cascade runs as one repository transaction. Dependent records are removed
            // before their parent implementations are changed. Each child call overwrites deleted,
            // so only the final assignment after the history write decides the returned value.
            await _dataRepository.ExecuteInTransactionAsync(async () =>
            {
                //Delete the children first
                //Delete control Tests
                deleted = await _controlTestsService.DeleteByControlImplementation(recordIds, cancellationToken);

                //Delete Issues
                deleted = await _issueService.DeleteByControlImplementation(recordIds, cancellationToken);

                //Delete Objectives
                deleted = await _implementationObjectiveService.DeleteByControlImplementation(recordIds, cancellationToken);

                //Delete AssessmentResults
                deleted = await _assessmentService.DeleteByControlImplementation(recordIds, cancellationToken);

                //Delete Parameters
                deleted = await _parametersService.DeleteByControlImplementation(recordIds, cancellationToken);

                // Implementations are soft-deleted by setting Disabled and saving them through
                // Update, not removed from the table. The same modified objects are then passed to
                // the history service.
                var recordsToHistorize = new List<atlas.Models.controlImplementation>();
                foreach (var rec in recordsToDelete)
                {
                    rec.Disabled = true;
                    recordsToHistorize.Add(rec);
                }
                await _dataRepository.Update<atlas.Models.controlImplementation>(recordsToDelete, cancellationToken);
                // One delete history entry for each disabled record.
                await _historyService.BatchCreateAuditLog(recordsToHistorize, IHistoryService.HistoryEventType.Delete, cancellationToken);
                deleted = true;
            });

            // Returns true only when the transaction body reached its last step and set deleted to
            // true.
            return deleted;
        }

        /// <summary>
        /// A single id matches ParentId directly, while a list is matched through Contains. In both
        /// cases only parents in the "components" module are considered.
        /// </summary>
        public async Task<bool> DeleteByComponent(OneOf<int, List<int>> componentIds, CancellationToken cancellationToken = default)
        {
            var controlImplementationsToDelete = componentIds.IsT0
                ? await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.controlImplementation>(x => x.ParentId == componentIds.AsT0 && x.ParentModule == "components", cancellationToken)
                : await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.controlImplementation>(x => x.ParentModule == "components" && componentIds.AsT1.Contains(x.ParentId), cancellationToken);

            // Only a null result stops here. An empty list still reaches DeleteRecords, which then
            // runs the cascade with no ids and reports true.
            if (controlImplementationsToDelete == null)
            {
                _logger.LogWarning("No records found to delete ControlImplementationService.DeleteByComponent");
                return false;
            }

            // The loaded list converts implicitly to the list case of the OneOf parameter.
            var deleted = await DeleteRecords(controlImplementationsToDelete, cancellationToken);

            return deleted;
        }
        /// <summary>
        /// This mirrors DeleteByComponent but restricts matches to parents in the "securityplans"
        /// module.
        /// </summary>
        public async Task<bool> DeleteBySecurityPlan(OneOf<int, List<int>> securityPlanIds, CancellationToken cancellationToken = default)
        {
            var controlImplementationsToDelete = securityPlanIds.IsT0
                ? await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.controlImplementation>(x => x.ParentId == securityPlanIds.AsT0 && x.ParentModule == "securityplans", cancellationToken)
                : await _dataRepository.ReadAllRecordsForUpdate<atlas.Models.controlImplementation>(x => x.ParentModule == "securityplans" && securityPlanIds.AsT1.Contains(x.ParentId), cancellationToken);

            // As with components, only a null read is treated as nothing to delete.
            if (controlImplementationsToDelete == null)
            {
                _logger.LogWarning("No records found to delete ControlImplementationService.DeleteBySecurityPlan");
                return false;
            }

            var deleted = await DeleteRecords(controlImplementationsToDelete, cancellationToken);

            return deleted;
        }

        public async Task<bool> Delete(int recordId, CancellationToken cancellationToken = default)
        {
            // Loads the single record for update. Passing it on uses the single-record case of
            // DeleteRecords.
            var controlImplementationsToDelete = await _dataRepository.ReadRecordForUpdate<atlas.Models.controlImplementation>(recordId, cancellationToken: cancellationToken);

            if (controlImplementationsToDelete == null)
            {
                // A missing record returns false without logging, unlike the parent-based deletes.
                return false;
            }

            var deleted = await DeleteRecords(controlImplementationsToDelete, cancellationToken);

            return deleted;
        }

        /// <summary>
        /// Returns an unexecuted query, so callers can add filters or projections before anything
        /// reaches the database.
        /// </summary>
        public IQueryable<atlas.Models.controlImplementation> GetByParent(int parentId, string parentModule)
        {
            return _dataRepository.Read<atlas.Models.controlImplementation>()
                .Where(x => x.ParentId == parentId && x.ParentModule == parentModule);
        }

        public async Task<List<atlas.Models.controlImplementation>> GetAllByParent(int parentId, string parentModule)
        {
            // The includes load owner, creator, last updater, catalogue control with its
            // catalogue, and parameters. The results are ordered by ControlID, and an empty list
            // is returned if the repository gives no query.
            var recs = _dataRepository.Read<atlas.Models.controlImplementation>();
            if (recs != null)
            {
                return await recs
                    .Include(t => t.ControlOwner)
                    .Include(t => t.CreatedBy)
                    .Include(t => t.LastUpdatedBy)
                    .Include(t => t.Control)
                    .Include(t => t.Control.Catalogue)
                    .Include(t => t.Parameters)
                    .Where(x => x.ParentId == parentId && x.ParentModule.Equals(parentModule))
                    .OrderBy(x => x.ControlID)
                    .ToListAsync();
            }
            return new List<atlas.Models.controlImplementation>();
        }

        /// <summary>
        /// Projects the implementations of one security plan into ControlType rows sorted by
        /// control title. Owner is formatted as "LastName, FirstName". Objectives are filled by the
        /// projection itself, while TotalObjectives is left at zero here.
        /// </summary>
        public async Task<List<ControlType>> GetScListByPlan(int securityPlanId)
        {
            var sc = await _dataRepository.Read<atlas.Models.controlImplementation>()
                .Where(x => x.ParentId == securityPlanId
                    && x.ParentModule == "securityplans").OrderBy(x => x.Control.Title)
                    .Include(x => x.Objectives)
                    .Select(x => new ControlType
                    {
                        Id = x.Id,
                        SCId = x.Control.Id,
                        SCWeight = x.Control.Weight,
                        ControlId = x.Control.ControlId,
                        Family = x.Control.Family,
                        Title = x.Control.Title,
                        Owner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                        OwnerId = x.ControlOwnerId,
                        Status = x.Status,
                        Objectives = x.Objectives,
                        TotalObjectives = 0
                    }).ToListAsync();
            return sc;
        }

        /// <summary>
        /// This is the same projection as GetScListByPlan, filtered to a component parent in the
        /// "components" module instead.
        /// </summary>
        public async Task<List<ControlType>> GetScListByComponent(int componentId)
        {
            var sc = await _dataRepository.Read<atlas.Models.controlImplementation>()
                .Where(x => x.ParentId == componentId
                    && x.ParentModule == "components").OrderBy(x => x.Control.Title)
                    .Include(x => x.Objectives)
                    .Select(x => new ControlType
                    {
                        Id = x.Id,
                        SCId = x.Control.Id,
                        SCWeight = x.Control.Weight,
                        ControlId = x.Control.ControlId,
                        Family = x.Control.Family,
                        Title = x.Control.Title,
                        Owner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                        OwnerId = x.ControlOwnerId,
                        Status = x.Status,
                        Objectives = x.Objectives,
                        TotalObjectives = 0
                    }).ToListAsync();
            return sc;
        }
    }
}
