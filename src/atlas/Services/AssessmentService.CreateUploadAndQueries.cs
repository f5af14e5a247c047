/*
 * Reads, charts and creates tenant-scoped assessment records through the EF Core context, and
 * keeps access rules, audit history, lineage and parent records in step when new records are
 * saved. The graph methods load one year of assessments and count them per monthly interval,
 * either in total or per status. Schedule and the identifier lookups build queries, while
 * QueryByCustomField picks Ids from custom field values and hands them to List to load. Create,
 * BatchCreate and HeimdallUpload copy create models onto new entities. Create and BatchCreate save
 * first because the follow-up calls need the database Id, and UpdateRecordAccess may then clear
 * IsPublic and save again.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Atlas.ServiceContracts;
using atlas.Models;
using Atlas.ResponseModels;
using Newtonsoft.Json;
using atlas.ViewModels;
using atlas.Helpers;
using Atlas.Application.Entities;
using System.Threading;

namespace atlas.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Assessment Graph Data
        /// </summary>
        /// <param name="strUserName"></param>
        /// <returns></returns>
        public async Task<object> GraphDueDate(string strUserName, int year, CancellationToken cancellationToken)
        {
            // The tenant and year test on PlannedFinish runs in the database, so only that year's
            // rows for the current tenant are loaded into memory.
            var listAssessments = await _atlasDbContext.Assessments.Where(p => p.TenantsId == _requestContext.TenantId && p.PlannedFinish.Value.Year == year).ToListAsync(cancellationToken);
            if (listAssessments == null)
            {
                var graphResults = new
                {
                    ds = new List<dynamic>()
                };
                return graphResults;
            }
            var dateInterval = Interval.Monthly;

            // GroupBy yields only months that have at least one assessment, so the list can hold
            // fewer than twelve entries. For example, two assessments in one month and one in
            // another give two entries, counts 2 and 1, ordered by the ToIntervalName key. The key
            // itself is dropped, so the caller sees counts only, in key order.
            var intervalData = listAssessments
            .GroupBy(item => item.PlannedFinish.Value.ToIntervalName(intervals: dateInterval)).ToList()
            .OrderBy(grp => grp.Key)
            .Select(grp => new
            {
                count = grp.Count()
            })
            .ToList();

            var graphResult = new
            {
                ds = ApiResultFactory.DynamicObjectResult(
                        new
                        {
                            ds = intervalData
                        }
                    )
            };
            return graphResult;
        }


        public async Task<object> GraphDueDateByStatus(string strUserName, int year, CancellationToken cancellationToken)
        {
            string strStatus1 = "Ready";
            string strStatus2 = "Authorized";
            string strStatus3 = "Submit";
            string strStatus4 = "Overdue";
            // The same tenant and year query as GraphDueDate. Status filtering happens afterwards
            // in memory, so one database round trip serves all four series.
            var listAssessments = await _atlasDbContext.Assessments.Where(p => p.TenantsId == _requestContext.TenantId && p.PlannedFinish.Value.Year == year).ToListAsync(cancellationToken);
            if (listAssessments == null)
            {
                var graphResults = new
                {
                    ds = new List<dynamic>()
                };
                return graphResults;
            }
            var dateInterval = Interval.Monthly;

            // Each series filters on an exact, case-sensitive in-memory string match and then
            // groups by month on its own. The four lists can therefore differ in length, and the
            // same index in two lists need not be the same month. Assessments whose Status is none
            // of the four strings are loaded but counted in no series.
            var statusData1 = listAssessments.Where(x => x.Status == strStatus1)
            .GroupBy(item => item.PlannedFinish.Value.ToIntervalName(intervals: dateInterval))
            .OrderBy(grp => grp.Key)
            .Select(grp => new
            {
                count = grp.Count()
            })
            .ToList();
            var statusData2 = listAssessments.Where(x => x.Status == strStatus2)
            .GroupBy(item => item.PlannedFinish.Value.ToIntervalName(intervals: dateInterval))
            .OrderBy(grp => grp.Key)
            .Select(grp => new
            {
                count = grp.Count()
            })
            .ToList();
            var statusData3 = listAssessments.Where(x => x.Status == strStatus3)
            .GroupBy(item => item.PlannedFinish.Value.ToIntervalName(intervals: dateInterval))
            .OrderBy(grp => grp.Key)
            .Select(grp => new
            {
                count = grp.Count()
            })
            .ToList();
            var statusData4 = listAssessments.Where(x => x.Status == strStatus4)
            .GroupBy(item => item.PlannedFinish.Value.ToIntervalName(intervals: dateInterval))
            .OrderBy(grp => grp.Key)
            .Select(grp => new
            {
                count = grp.Count()
            })
            .ToList();

            // The four series are returned under the fixed names status1 to status4, in the order
            // of strStatus1 to strStatus4, so callers rely on that position to know which status
            // each list belongs to.
            dynamic graphResult = new
            {
                status1 = statusData1,
                status2 = statusData2,
                status3 = statusData3,
                status4 = statusData4,
            };
            return graphResult;
        }
        /// <summary>
        /// Schedule View
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="year"></param>
        /// <param name="dvar"></param>
        /// <returns></returns>
        public async Task<IQueryable<object>> Schedule(string strUserName, int year, string dvar,CancellationToken cancellationToken)
        {
            // Local date now. Converting it with TimeOnly.MinValue gives midnight at the start of
            // today, which is used as the cutoff below.
            DateOnly currentDate = DateOnly.FromDateTime(DateTime.Now);

           // The query keeps open assessments of the year that were created before today. With the
           // clock at 15:30, the cutoff is 00:00 the same day, so a record created at 09:00 today
           // is left out. The projection keeps the list fields and drops navigation data.
           var result = _atlasDbContext.Assessments.Where(p => p.TenantsId == _requestContext.TenantId && p.PlannedFinish.Value.Year == year && p.Status!="Completed" && p.DateCreated < currentDate.ToDateTime(TimeOnly.MinValue)).Select(p => new
           {
               p.Id,
               p.Title,
               p.UUID,
               p.OtherIdentifier,
               p.LeadAssessorId,
               p.AssessmentType,
               p.Status,
               p.DateCreated,
               p.PlannedStart,
               p.PlannedFinish,
               p.ActualFinish
           });

            // Nothing is executed here. The query runs against the context only when the caller
            // enumerates it, so any further filters or paging the caller adds are still translated
            // to SQL.
            var queryableResult = result.AsQueryable();
            return queryableResult;
        }
        public async Task<object> Report(string strUserName, string strReport, CancellationToken cancellationToken)
        {   
            // Passes a freshly constructed Search to Get and returns Get's result unchanged.
            var assessmentViewModels= await Get(strUserName, new Search(), cancellationToken);
            return assessmentViewModels;
        }
        /// <summary>
        /// Advance filter
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public async Task<ListView<object>> Filter(string strUserName, SearchModel search, CancellationToken cancellationToken)
        {
            // Forwards the search model to the context's generic filter helper, using an empty
            // assessments instance to pick the entity type and asking for the CreatedBy navigation
            // to be included.
            var listViewIssueModel = await _atlasDbContext.GetQueryFilterAsync(new assessments(), search, x => x.Include(i => i.CreatedBy), cancellationToken);

            return listViewIssueModel;
        }

        /// <summary>
        /// Custom Field Query
        /// </summary>
        /// <param name="strFieldName"></param>
        /// <param name="strValue"></param>
        /// <param name="strUserName"></param>
        /// <returns></returns>
        public async Task<IEnumerable<AssessmentViewModel>> QueryByCustomField(string strFieldName, string strValue, string strUserName, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The Id of every assessment whose custom field strFieldName holds strValue is
            // collected here.
            var results = _atlasDbContext.Set<Atlas.Models.FormFieldValue>()
                .Where(v => v.ParentModule == "assessments" && v.FormField.RenlaRenId == strFieldName && v.Data == strValue)
                .Select(n => n.ParentId).ToList();

            // Only those assessments are returned: to admins all of them in the tenant, to other
            // users the public ones and those whose Id is among the ChildRecordIds granted
            // through security-plan RBAC.
            if (_requestContext.IsAdmin)
            {
                // The custom value query above has no tenant test, so this tenant filter is what
                // limits the matched Ids to the current tenant. The results list becomes an IN
                // list in SQL.
                var list = await _atlasDbContext.Assessments
                .Where(x => x.TenantsId == _requestContext.TenantId && results.Contains(x.Id))
                .Distinct()
                .ToListAsync(cancellationToken: cancellationToken);

                // Only the Ids are kept, because List reloads the rows with their navigations.
                var assessmentsList = list.Select(n => n.Id).ToList();

                // List orders by Title, so the result comes back alphabetical, not in the order
                // the custom values were found.
                var assessmentResults = List(_requestContext.IsAdmin, assessmentsList, cancellationToken);

                return assessmentResults;
            }
            else
            {
                // Security-plan permissions for the assessments module are fetched for the current
                // user. Each one's ChildRecordId is compared with assessment Ids below.
                var rbacPlans = await _rbacService.GetPermissionsFor<security_plans>(
                    ModuleIdentification.GetModuleId(AtlasModules.Assessments), cancellationToken);

                var rbacPlansIds = rbacPlans.Select(p => p.ChildRecordId).ToList();

                // A row passes when it is in the tenant, carries the matching custom value, and is
                // either public or granted through a permission's ChildRecordId.
                var list = await _atlasDbContext.Assessments
                    .Where(x => x.TenantsId == _requestContext.TenantId && results.Contains(x.Id) && (x.IsPublic == true || rbacPlansIds.Contains(x.Id)))
                    .Distinct()
                    .ToListAsync(cancellationToken: cancellationToken);

                var assessmentsList = list.Select(n => n.Id).ToList();

                var assessmentResults = List(_requestContext.IsAdmin, assessmentsList, cancellationToken);

                return assessmentResults;
            }
        }
        /// <summary>
        /// Heimdall Upload
        /// </summary>
        /// <param name="d"></param>
        /// <param name="tenantId"></param>
        /// <param name="strUserId"></param>
        /// <returns></returns>
        public async Task<AssessmentCreateModel[]> HeimdallUpload(int intId, AssessmentCreateModel[] d, int tenantId, string strUserId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only control implementations of this tenant whose ParentId is intId are loaded.
            // These are the only ones an uploaded assessment can update below.
            List<controlImplementation> listControlImplementations = _atlasDbContext.ControlImplementation.Where(x => x.TenantsId == tenantId && x.ParentId == intId).ToList();
            foreach (AssessmentCreateModel assessment in d)
            {
                // Every uploaded assessment becomes a new row stamped with the given user and
                // tenant. The Ids assigned on save are not written back to d, so the array
                // returned is the input as it came in.
                assessments dpo = new()
                {

                    CreatedById = strUserId,
                    LastUpdatedById = strUserId,
                    DateCreated = DateTime.Now,
                    DateLastUpdated = DateTime.Now,
                    TenantsId = tenantId
                };

                controlImplementation? ci;

                // A new UUID is generated for every row. All four schedule dates are set to the
                // upload time and any dates in the model are ignored, so an uploaded assessment is
                // planned, started and finished at the moment of import.
                dpo.UUID = Guid.NewGuid().ToString();
                dpo.Title = assessment.Title;
                dpo.OtherIdentifier = assessment.OtherIdentifier;
                dpo.AssessmentType = assessment.AssessmentType;
                dpo.AssessmentResult = assessment.AssessmentResult;
                dpo.PlannedStart = DateTime.Now;
                dpo.PlannedFinish = DateTime.Now;
                dpo.OriginalPlannedFinish = DateTime.Now;
                dpo.ActualFinish = DateTime.Now;
                dpo.AssessmentReport = assessment.AssessmentReport;
                dpo.LeadAssessorId = assessment.LeadAssessorId;
                dpo.Status = assessment.Status;
                dpo.FacilityId = assessment.FacilityId;
                dpo.OrgId = assessment.OrgId;
                dpo.MasterId = assessment.MasterId;
                dpo.ComplianceScore = assessment.ComplianceScore;
                dpo.ParentId = assessment.ParentId;
                dpo.ParentModule = assessment.ParentModule;
                dpo.Targets = assessment.Targets;
                dpo.AutomationInfo = assessment.AutomationInfo;
                dpo.AutomationId = assessment.AutomationId;
                dpo.Metadata = assessment.Metadata;
                dpo.AssessmentPlan = assessment.AssessmentPlan;
                // A zero OSCAL id counts as no link. For example, 0 or null is stored as null,
                // while 7 is stored as 7. The same rule appears at the next line and in Create and
                // BatchCreate.
                dpo.OSCALSSPId = ((assessment.OSCALSSPId == null || assessment.OSCALSSPId == 0) ? null : assessment.OSCALSSPId);
                dpo.OSCALComponentId = ((assessment.OSCALComponentId == null || assessment.OSCALComponentId == 0) ? null : assessment.OSCALComponentId);
                assessments createdOutput =dpo;
                _atlasDbContext.Assessments.Add(createdOutput);
                // The assessment's ParentId is looked up among the preloaded control
                // implementations. If there is no match, such as a parent outside intId or no
                // parent at all, nothing else changes for that item.
                ci = listControlImplementations.SingleOrDefault(p => p.Id == createdOutput.ParentId);
                if (ci != null)
                {
                    // DateLastAssessed takes the date only, at midnight, while DateLastUpdated
                    // takes the full time. LastAssessmentResult copies this assessment's result,
                    // so with several uploads for one control the last one in d wins.
                    ci.DateLastAssessed = DateTime.Today;
                    ci.LastAssessmentResult = createdOutput.AssessmentResult;
                    ci.DateLastUpdated = DateTime.Now;
                    ci.LastUpdatedById = strUserId;
                    _atlasDbContext.ControlImplementation.Update(ci!);
                }
            }
            // The single save commits all new assessments and control updates together. If it
            // fails, none of them is stored.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            return d;
        }

        /// <summary>
        /// Create Assessment
        /// </summary>
        /// <param name="assessmentCreateModel"></param>
        /// <returns></returns>
        public async Task<AssessmentViewModel> Create(AssessmentCreateModel assessmentCreateModel, int tenantId, string strUserName, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The user name is turned into a user id for the audit stamps. The name itself is
            // still passed to the lineage and RBAC calls later.
            string strUser = await _userService.GetUserIdByUserName(strUserName, cancellationToken);
            assessments dpo = new()
            {
                DateCreated = DateTime.Now,
                DateLastUpdated = DateTime.Now,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                TenantsId = tenantId
            };

            dpo.UUID = Guid.NewGuid().ToString();
            dpo.Title = assessmentCreateModel.Title;
            dpo.OtherIdentifier = assessmentCreateModel.OtherIdentifier;
            dpo.AssessmentType = assessmentCreateModel.AssessmentType;
            dpo.AssessmentResult = assessmentCreateModel.AssessmentResult;
            dpo.PlannedStart = assessmentCreateModel.PlannedStart;
            dpo.PlannedFinish = assessmentCreateModel.PlannedFinish;
            dpo.OriginalPlannedFinish = assessmentCreateModel.PlannedFinish;
            dpo.ActualFinish = assessmentCreateModel.ActualFinish;
            dpo.AssessmentReport = assessmentCreateModel.AssessmentReport;            
            dpo.LeadAssessorId = assessmentCreateModel.LeadAssessorId;
            dpo.Status = assessmentCreateModel.Status;
            dpo.FacilityId = assessmentCreateModel.FacilityId;
            dpo.OrgId = assessmentCreateModel.OrgId;
            dpo.MasterId = assessmentCreateModel.MasterId;
            dpo.ComplianceScore = assessmentCreateModel.ComplianceScore;
            dpo.ParentId = assessmentCreateModel.ParentId;
            dpo.ParentModule = assessmentCreateModel.ParentModule;
            dpo.Targets = assessmentCreateModel.Targets;
            dpo.AutomationInfo = assessmentCreateModel.AutomationInfo;
            dpo.AutomationId = assessmentCreateModel.AutomationId;
            dpo.Metadata = assessmentCreateModel.Metadata;
            dpo.AssessmentPlan = assessmentCreateModel.AssessmentPlan;
            dpo.Methodology = assessmentCreateModel.Methodology;
            dpo.RulesOfEngagement = assessmentCreateModel.RulesOfEngagement;
            dpo.Disclosures = assessmentCreateModel.Disclosures;
            dpo.ScopeIncludes = assessmentCreateModel.ScopeIncludes;
            dpo.ScopeExcludes = assessmentCreateModel.ScopeExcludes;
            dpo.LimitationsOfLiability = assessmentCreateModel.LimitationsOfLiability;
            dpo.DocumentsReviewed = assessmentCreateModel.DocumentsReviewed;
            dpo.ActivitiesObserved = assessmentCreateModel.ActivitiesObserved;
            dpo.FixedDuringAssessment = assessmentCreateModel.FixedDuringAssessment;
            dpo.SummaryOfResults = assessmentCreateModel.SummaryOfResults;
            dpo.SecurityPlanId = assessmentCreateModel.SecurityPlanId;
            dpo.OSCALSSPId = ((assessmentCreateModel.OSCALSSPId == null || assessmentCreateModel.OSCALSSPId == 0) ? null : assessmentCreateModel.OSCALSSPId);
            dpo.OSCALComponentId = ((assessmentCreateModel.OSCALComponentId == null || assessmentCreateModel.OSCALComponentId == 0) ? null : assessmentCreateModel.OSCALComponentId);
            // A record with a parent module inherits its visibility from the parent's permission
            // check. A record without one starts public.
            assessments createdOutput = dpo;
            if (!string.IsNullOrEmpty(createdOutput.ParentModule))
                createdOutput.IsPublic = await _rbacService.GetGrandparentPermissionFor<assessments>(ModuleIdentification.GetModuleId(createdOutput.ParentModule), createdOutput.ParentId, tenantId, cancellationToken);
            else
                createdOutput.IsPublic = true;

            _atlasDbContext.Assessments.Add(createdOutput);
            // The save comes before the follow-up calls because each of them needs the database Id
            // that it assigns.
            await _atlasDbContext.SaveChangesAsync(cancellationToken);

            await _historyService.CreateAuditLog("assessments", createdOutput.Id, "Create", cancellationToken);
            await _lineageService.AssessmentLookup(createdOutput.Id, strUserName);
            
            // Parent-derived RBAC child records are made only for records that came out non-public
            // from the check above. The test is made before UpdateRecordAccess, so a record
            // cloaked by its security plan on the next step does not get them here.
            if (!string.IsNullOrEmpty(createdOutput.ParentModule) && !createdOutput.IsPublic)
            {
                await _rbacService.CreateChildRbacRecordsFor<assessments>(createdOutput.ParentModule, createdOutput.ParentId, AtlasModules.Assessments, createdOutput.Id, strUserName, cancellationToken);
            }

            // May turn IsPublic off and save again. It runs before Find so the snapshot stored
            // below shows the final visibility.
            await UpdateRecordAccess(createdOutput);

            // A security-plan link is made only for a positive SecurityPlanId. Null and zero both
            // mean no plan.
            if (createdOutput.SecurityPlanId != null&& createdOutput.SecurityPlanId>0)
                await _rbacService.CreateChildRbacRecordsFor<assessments>(AtlasModules.SecurityPlans, (int)createdOutput.SecurityPlanId, AtlasModules.Assessments, createdOutput.Id);

            // Reloads the saved row without tracking and with its navigations. This fuller view
            // model is what gets serialized into the time-travel link, while the method returns a
            // mapping of the tracked entity.
            var results = await Find(createdOutput.Id, tenantId, cancellationToken);

            var tlService = new TimeTravelService(_atlasDbContext);
            await tlService.CreateLinkAsync(strUser, createdOutput.Id, "assessments", JsonConvert.SerializeObject(results), tenantId, cancellationToken);

            // Only a Status of exactly "Complete" with a parent of controls or requirements passes
            // this test. Only then does UpdateParent receive the assessment's result and
            // ActualFinish.
            if (createdOutput.Status == "Complete")
            {                
                if (createdOutput.ParentModule == "controls" || createdOutput.ParentModule == "requirements")
                {                    
                    var result = await UpdateParent(createdOutput.ParentId, strUser, createdOutput.ParentModule, createdOutput.AssessmentResult, createdOutput.ActualFinish, tenantId, cancellationToken);
                }
            }
            return _mapper.Map<AssessmentViewModel>(createdOutput);
        }

        ///<summary>
        /// Batch Create Assessments
        /// <param name="newArray"></param>
        /// <returns></returns>
        ///</summary>
        public async Task<AssessmentCreateModel[]> BatchCreate(AssessmentCreateModel[] newArray, int tenantId, string strUserName, CancellationToken cancellationToken = default(CancellationToken))
        {
            string strUser = await _userService.GetUserIdByUserName(strUserName, cancellationToken);
            // Every item in the batch starts public. Unlike Create, there is no permission check
            // against a parent module.
            bool bPublic = true;
            foreach (var newObject in newArray)
            {
                assessments dpo = new()
                {
                    DateCreated = DateTime.Now,
                    DateLastUpdated = DateTime.Now,                    
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };

                dpo.UUID = Guid.NewGuid().ToString();
                dpo.Title = newObject.Title;
                dpo.OtherIdentifier = newObject.OtherIdentifier;
                dpo.AssessmentType = newObject.AssessmentType;
                dpo.AssessmentResult = newObject.AssessmentResult;
                dpo.PlannedStart = newObject.PlannedStart;
                dpo.PlannedFinish = newObject.PlannedFinish;
                dpo.OriginalPlannedFinish = newObject.PlannedFinish;
                dpo.ActualFinish = newObject.ActualFinish;
                dpo.AssessmentReport = newObject.AssessmentReport;
                dpo.LeadAssessorId = newObject.LeadAssessorId;
                dpo.Status = newObject.Status;
                dpo.FacilityId = newObject.FacilityId;
                dpo.OrgId = newObject.OrgId;
                dpo.MasterId = newObject.MasterId;
                dpo.ComplianceScore = newObject.ComplianceScore;
                dpo.ParentId = newObject.ParentId;
                dpo.ParentModule = newObject.ParentModule;
                dpo.Targets = newObject.Targets;
                dpo.AutomationInfo = newObject.AutomationInfo;
                dpo.AutomationId = newObject.AutomationId;
                dpo.Metadata = newObject.Metadata;
                dpo.AssessmentPlan = newObject.AssessmentPlan;
                dpo.Methodology = newObject.Methodology;
                dpo.RulesOfEngagement = newObject.RulesOfEngagement;
                dpo.Disclosures = newObject.Disclosures;
                dpo.ScopeIncludes = newObject.ScopeIncludes;
                dpo.ScopeExcludes = newObject.ScopeExcludes;
                dpo.LimitationsOfLiability = newObject.LimitationsOfLiability;
                dpo.DocumentsReviewed = newObject.DocumentsReviewed;
                dpo.ActivitiesObserved = newObject.ActivitiesObserved;
                dpo.FixedDuringAssessment = newObject.FixedDuringAssessment;
                dpo.SummaryOfResults = newObject.SummaryOfResults;
                dpo.SecurityPlanId = newObject.SecurityPlanId;
                dpo.IsPublic = bPublic;
                dpo.OSCALSSPId = ((newObject.OSCALSSPId == null || newObject.OSCALSSPId == 0) ? null : newObject.OSCALSSPId);
                dpo.OSCALComponentId = ((newObject.OSCALComponentId == null || newObject.OSCALComponentId == 0) ? null : newObject.OSCALComponentId);

                var createdOutput = dpo;
                _atlasDbContext.Assessments.Add(createdOutput);
                // Each item is saved on its own so its Id is known before the audit, lineage and
                // access calls. If one item fails, the items before it remain stored.
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                // The saved Id is written back onto the input model. The second loop and the
                // caller both read it from there.
                newObject.Id = createdOutput.Id;
                await _historyService.CreateAuditLog("assessments", createdOutput.Id, "Create", cancellationToken);
                await _lineageService.AssessmentLookup(createdOutput.Id, strUserName, cancellationToken);
                await UpdateRecordAccess(createdOutput, cancellationToken);
            }
            // Security-plan RBAC links are made after every item is saved, using the saved Id
            // copied onto each input model and its SecurityPlanId.
            foreach (var newObject in newArray)
            {
                if (newObject.SecurityPlanId != null && newObject.SecurityPlanId>0)
                    await _rbacService.CreateChildRbacRecordsFor<assessments>(AtlasModules.SecurityPlans, (int)newObject.SecurityPlanId, AtlasModules.Assessments, newObject.Id);
            }
            return newArray;
        }
        /// <summary>
        /// Update Assessment Access
        /// </summary>
        /// <param name="assessmentRecord"></param>
        /// <returns></returns>
        private async Task UpdateRecordAccess(assessments assessmentRecord, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A record counts as cloaked only when it has a positive SecurityPlanId and the
            // permission check on that plan returns false.
            bool isCloaked = false;

            if (assessmentRecord.SecurityPlanId != null && assessmentRecord.SecurityPlanId>0)
                isCloaked = !(await _rbacService.GetGrandparentPermissionFor<assessments>(ModuleIdentification.GetModuleId(AtlasModules.SecurityPlans), (int)assessmentRecord.SecurityPlanId, _requestContext.TenantId));

            // This only ever turns IsPublic from true to false, and it saves only then. A public,
            // cloaked record is made private. A private record, or one whose plan check passes, is
            // left as it is with no extra save.
            if (isCloaked && assessmentRecord.IsPublic)
            {
                assessmentRecord.IsPublic = false;
                _atlasDbContext.Assessments.Update(assessmentRecord);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
            }
        }


        /// <summary>
        /// Find Assessment Record
        /// </summary>
        /// <param name="intId"></param>
        /// <returns></returns>
        private async Task<AssessmentViewModel?> Find(int intId, int tenantId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The row is read without tracking and limited to the given tenant, with the
            // navigations the view model maps.
            var dpo = await _atlasDbContext.Assessments
                .Include(x => x.OSCALComponent)
                .Include(x => x.OSCALSSP)
                .Include(x => x.Org)
                .Include(x => x.Facility)
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .AsNoTracking().FirstOrDefaultAsync(d => d.Id == intId && d.TenantsId == tenantId, cancellationToken);

            // A missing Id or a row from another tenant gives null rather than an exception.
            if (dpo is null) return null;

            var results = _mapper.Map<AssessmentViewModel>(dpo);

            return results;
        }

        /// <summary>
        /// The assessments with the given ids, as view models ordered by title. isAdmin tells how the
        /// caller chose the ids (all it may see, or those granted through rbac); the list is read alike.
        /// </summary>
        private IEnumerable<AssessmentViewModel> List(bool isAdmin, List<int> ids, CancellationToken cancellationToken = default)
        {
            // The rows are loaded synchronously, with no tenant test. Both callers pass Ids they
            // have already limited to the current tenant, and the cancellation token is not
            // consulted.
            var assessments = _atlasDbContext.Assessments
                .AsNoTracking()
                .Include(x => x.LeadAssessor)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => ids.Contains(x.Id))
                .OrderBy(x => x.Title)
                .ToList();

            return _mapper.Map<List<AssessmentViewModel>>(assessments);
        }

        public async Task<List<AssessmentViewModel>?> FindByOtherIdentifier(string strId, int tenantId)
        {
            // Only the first row with this exact OtherIdentifier in the tenant is read. If several
            // rows share it, one of them is returned, and no ordering is set here to choose which.
            var dpo = await _atlasDbContext.Assessments
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Org)
                .Include(x => x.Facility)
                .Include(x => x.LeadAssessor)
                .Include(x => x.OSCALSSP)
                .Include(x => x.OSCALComponent)
                .FirstOrDefaultAsync(d => d.OtherIdentifier == strId && d.TenantsId == tenantId);

            // No match gives null, not an empty list. Callers must check for null, unlike with
            // OtherIdentifierStartsWith.
            if (dpo is null) return null;

            // The single match is wrapped in a one-element list, so the return type matches the
            // prefix search.
            var results = new List<AssessmentViewModel> { _mapper.Map<AssessmentViewModel>(dpo) };

            return results;
        }
        
        public async Task<List<AssessmentViewModel>> OtherIdentifierStartsWith(string strId, int tenantId)
        {
            // This is a prefix match within the tenant. For example, strId "AC-2" matches "AC-2"
            // and "AC-21" but not "XAC-2".
            var assessmentData = await _atlasDbContext.Assessments
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Org)
                .Include(x => x.Facility)
                .Include(x => x.LeadAssessor)
                .Include(x => x.OSCALSSP)
                .Include(x => x.OSCALComponent)
                .Where(d => d.OtherIdentifier.StartsWith(strId) && d.TenantsId == tenantId)
                .ToListAsync();

            // No match gives an empty list instead of null.
            if (assessmentData == null || assessmentData.Count == 0) return new List<AssessmentViewModel>();

            var results = _mapper.Map<List<AssessmentViewModel>>(assessmentData);

            return results;
        }
    }
}
