/*
 * Implements listing, single lookup, editing and deletion of assessment records, plus a count of
 * assessments finished on time. Reads combine the role-based query from _rbacService, which uses
 * the HTTP context's user name, with a tenant filter taken from the strUserName argument. Edits
 * and deletions load through _atlasDbContext directly and run the CanUpdate check only when the
 * record is not public. Completing an assessment whose parent is a control or requirement passes
 * its result and finish date to UpdateParent. UpdateParent writes them onto that parent and
 * records audit and time-travel entries.
 */
using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System;
using Atlas.ServiceContracts;
using HotChocolate;
using HotChocolate.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Returns one page of the tenant's visible assessments as anonymous projections, with
        /// TotalItems set to the count before paging.
        /// </summary>
        public async Task<Models.ListView<object>> Get(string strUserName, Search search, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            IQueryable<assessments> iqList;
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            // The tenant filter is layered on top of the role-based query, so a row must pass both
            // to appear.
            iqList = db.Where(x => x.TenantsId == tenantId);

            // Sorting and filtering are applied before the count, so TotalItems reflects the
            // filtered set rather than the whole tenant.
            if (search != null)
            {
                if (search.Sort != null)
                {
                    if (search.Sort.Count > 0)
                    {
                        search.Sort.Apply(ref iqList);
                    }
                }

                if (search.Filter != null)
                {
                    if (search.Filter.Count > 0)
                    {
                        search.Filter.Apply(ref iqList);
                    }
                }
            }

            //Model result for return
            Models.ListView<object> lstResults = new Models.ListView<object>();

            // The count runs before search.Apply pages the query, which lets the caller compute
            // the page count from TotalItems.
            int intTotal = await iqList.CountAsync(cancellationToken);
            lstResults.TotalItems = intTotal;

            if (search != null)
            {
                // These defaults are written back into the caller's Search object, so later
                // readers of it see Top 20 and page 1 instead of 0 and null.
                if (search.Top == 0) search.Top = 20;

                if (search.PageNumber == null)
                {
                    search.PageNumber = 1;
                }

                search.Apply(ref iqList);
            }

            // Items is only filled when no Format is requested; otherwise the result carries just
            // TotalItems.
            if (search?.Format == null)
            {
                // The projection pulls only the listed columns, flattening the facility name and
                // creator's full name into the anonymous object.
                List<object> lstReturn = await iqList.Include(x => x.Facility).Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.AssessmentResult,
                    x.Status,
                    x.ParentModule,
                    x.AssessmentType,
                    x.Facility.Name,
                    x.CreatedBy.FullName,
                    x.DateCreated,
                    x.PlannedStart,
                    x.PlannedFinish,
                    x.ActualFinish
                }).ToListAsync<object>(cancellationToken);


                // Return list for display
                lstResults.Items = lstReturn;

                return lstResults;
            }

            return lstResults;
        }

        /// <summary>
        /// Returns the mapped view model for one assessment, or null when the id is absent, belongs
        /// to another tenant or is hidden by the role-based query.
        /// </summary>
        public async Task<AssessmentViewModel> Find(string strUserName, int intId, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            assessments? ent;
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            // The related users, facility and OSCAL records are eagerly loaded so the mapper can
            // fill the view model. AsNoTracking is used because the entity is only read.
            db = db.Where(d => d.Id == intId && d.TenantsId == tenantId)
                .Include(atlasUser => atlasUser.LeadAssessor)
                .Include(atlasUser => atlasUser.LastUpdatedBy)
                .Include(atlasUser => atlasUser.CreatedBy)
                .Include(facilities => facilities.Facility)
                .Include(x => x.OSCALSSP)
                .Include(x => x.OSCALComponent)
                .AsNoTracking();

            assessments? t = await db.FirstOrDefaultAsync(cancellationToken);

            ent = t;
            if (ent == null)
            {
                return null;
            }
            else
            {
                AssessmentViewModel ret = _mapper.Map<AssessmentViewModel>(ent);

                // The "View" audit entry is written only after a record was found and mapped, so
                // misses leave no audit trail.
                await _historyService.CreateAuditLog("assessments", ret.Id, "View", cancellationToken);

                return ret;
            }
        }

        /// <summary>
        /// Overwrites the editable fields of an existing assessment, saves, then records audit and
        /// time-travel history. It returns null when the record is missing or the user lacks update
        /// rights.
        /// </summary>
        public async Task<AssessmentViewModel> Update(string strUserName, int id, AssessmentCreateModel assessmentCreateModel, CancellationToken cancellationToken)
        {
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            string strUser = await _userService.GetUserIdByUserName(strUserName, cancellationToken);

            // Tracking is forced because the loaded entity is modified and saved below.
            IQueryable<assessments> db = _atlasDbContext.Assessments.AsTracking().Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy).Where(x => x.TenantsId == tenantId);

            db = db.Where(x => x.Id == id);

            assessments? t = await db.FirstOrDefaultAsync(cancellationToken);

            if (t == null)
            {
                return null;
            }

            // Public assessments skip the permission check entirely, so any user in the tenant can
            // edit them.
            if (t.IsPublic == false)
            {
                bool blnCanUpdate = await _rbacService.CanUpdate<assessments>(id, strUserName, cancellationToken);

                if (blnCanUpdate == false)
                {
                    // The attempt is logged and null is returned, so the caller cannot tell a
                    // denial from a missing record.
                    _logger.LogWarning("Unauthorized Access Attempt on Assessment #" + t.Id + " by " + strUserName);
                    return null;
                }
            }

            // DateTime.Now stores local server time, not UTC.
            t.DateLastUpdated = DateTime.Now;
            t.LastUpdatedById = strUser;
            t.Title = assessmentCreateModel.Title;
            t.OtherIdentifier = assessmentCreateModel.OtherIdentifier;
            t.AssessmentType = assessmentCreateModel.AssessmentType;
            t.AssessmentResult = assessmentCreateModel.AssessmentResult;
            t.PlannedStart = assessmentCreateModel.PlannedStart;
            t.PlannedFinish = assessmentCreateModel.PlannedFinish;
            t.ActualFinish = assessmentCreateModel.ActualFinish;
            t.AssessmentReport = assessmentCreateModel.AssessmentReport;
            t.LeadAssessorId = assessmentCreateModel.LeadAssessorId;
            t.Status = assessmentCreateModel.Status;
            t.FacilityId = assessmentCreateModel.FacilityId;
            t.OrgId = assessmentCreateModel.OrgId;
            t.MasterId = assessmentCreateModel.MasterId;
            t.ComplianceScore = assessmentCreateModel.ComplianceScore;
            t.Targets = assessmentCreateModel.Targets;
            t.AutomationInfo = assessmentCreateModel.AutomationInfo;
            t.AutomationId = assessmentCreateModel.AutomationId;
            t.Metadata = assessmentCreateModel.Metadata;
            t.AssessmentPlan = assessmentCreateModel.AssessmentPlan;
            t.Methodology = assessmentCreateModel.Methodology;
            t.RulesOfEngagement = assessmentCreateModel.RulesOfEngagement;
            t.Disclosures = assessmentCreateModel.Disclosures;
            t.ScopeIncludes = assessmentCreateModel.ScopeIncludes;
            t.ScopeExcludes = assessmentCreateModel.ScopeExcludes;
            t.LimitationsOfLiability = assessmentCreateModel.LimitationsOfLiability;
            t.DocumentsReviewed = assessmentCreateModel.DocumentsReviewed;
            t.ActivitiesObserved = assessmentCreateModel.ActivitiesObserved;
            t.FixedDuringAssessment = assessmentCreateModel.FixedDuringAssessment;
            t.SummaryOfResults = assessmentCreateModel.SummaryOfResults;
            // A zero id from the input means no linked OSCAL record, so it is stored as null
            // instead of a foreign key to row 0.
            t.OSCALSSPId = assessmentCreateModel.OSCALSSPId == 0 ? null : assessmentCreateModel.OSCALSSPId;
            t.OSCALComponentId = assessmentCreateModel.OSCALComponentId == 0 ? null : assessmentCreateModel.OSCALComponentId;
            // Reassigning the tenant keeps the row in the same tenant that was used to load it.
            t.TenantsId = tenantId;

            _atlasDbContext.Assessments.Update(t);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            await _historyService.CreateAuditLog("assessments", t.Id, "Update", cancellationToken);

            // This view model is what gets serialized into the time-travel snapshot.
            AssessmentViewModel? ret = await Find(assessmentCreateModel.Id, tenantId, cancellationToken);
            TimeTravelService tts = new TimeTravelService(_atlasDbContext, null);
            await tts.CreateLinkAsync(strUser, t.Id, "assessments", JsonConvert.SerializeObject(ret), tenantId, cancellationToken);

            // Only a Complete status with a control or requirement parent propagates the result.
            // For example, an assessment of control 12 finished with result "Pass" sets that
            // control's last result to "Pass" if its finish date is newer.
            if (t.Status == "Complete")
            {
                if (t.ParentModule == "controls" || t.ParentModule == "requirements")
                {
                    await UpdateParent(t.ParentId, strUser, t.ParentModule, t.AssessmentResult, t.ActualFinish, tenantId, cancellationToken);
                }
            }

            // The returned value is mapped from the tracked entity t, not from the view model used
            // for the snapshot.
            return _mapper.Map<AssessmentViewModel>(t);
        }

        /// <summary>
        /// Deletes an assessment and its control test results, returning the count from
        /// CleanupSubsystems. It returns 0 when the record is missing, access is denied or the user
        /// is neither creator nor admin.
        /// </summary>
        public async Task<int> Delete(string strUserName, int id, bool bAdmin, CancellationToken cancellationToken)
        {
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            string userId = await _userService.GetUserIdByUserName(strUserName);
            IQueryable<assessments> db = _atlasDbContext.Assessments.Where(x => x.TenantsId == tenantId);

            db = db.Where(x => x.Id == id);

            assessments? t = await db.FirstOrDefaultAsync(cancellationToken);

            if (t == null)
            {
                return 0;
            }

            if (t.IsPublic == false)
            {
                bool blnCanUpdate = await _rbacService.CanUpdate<assessments>(id, strUserName, cancellationToken);
                if (blnCanUpdate == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Assessment #" + t.Id + " by " + strUserName);
                    return 0;
                }
            }

            // Only the creator or an admin may delete, even after passing the CanUpdate check
            // above.
            if (t.CreatedById == userId || bAdmin == true)
            {
                Maintenance m = new Maintenance(_atlasDbContext);
                // Note that a successful delete whose cleanup removed nothing also returns 0, the
                // same value as a refusal.
                int intDeleted = m.CleanupSubsystems(id, "assessments");

                // Test results pointing at this assessment are removed in the same SaveChanges as
                // the assessment, so they are not left referring to a deleted parent.
                List<ControlTestResult> lstControlTestResults = await _atlasDbContext.ControlTestResults.Where(x => x.ParentAssessmentId == t.Id).ToListAsync(cancellationToken);

                foreach (ControlTestResult ctr in lstControlTestResults)
                {
                    _atlasDbContext.Remove(ctr);
                }

                //Delete the main item
                _atlasDbContext.Remove(t);

                await _atlasDbContext.SaveChangesAsync(cancellationToken);

                return intDeleted;
            }

            return 0;
        }

        /// <summary>
        /// Copies an assessment's result and date onto the parent control or requirement when the
        /// date is newer. It returns false when the parent is missing or not newer, and true for
        /// any other module name.
        /// </summary>
        public async Task<bool> UpdateParent(int intId, string strUser, string strModule, string strLastAssessmentResult, DateTime? dtAssessed, int tenantId, CancellationToken cancellationToken = default)
        {
            if (strModule == "controls")
            {
                controlImplementation? t = await _atlasDbContext.ControlImplementation.Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(x => x.Id == intId, cancellationToken);

                if (t == null)
                {
                    return false;
                }

                // If dtAssessed is null, the comparison is false, so an existing date is never
                // overwritten by null. A parent with no date yet accepts any value, including
                // null.
                if (t.DateLastAssessed == null || (dtAssessed > t.DateLastAssessed))
                {

                    t.DateLastAssessed = dtAssessed;
                    t.LastAssessmentResult = strLastAssessmentResult;
                    if (dtAssessed.HasValue)
                    {
                        // For example, assessed on day D with an AssessmentFrequency of 90 sets
                        // the next due date to D plus 90 days. It is left unchanged when no date
                        // is given.
                        t.NextAssessmentDueDate = dtAssessed.Value.AddDays(t.AssessmentFrequency);
                    }

                    _atlasDbContext.ControlImplementation.Update(t);
                    await _atlasDbContext.SaveChangesAsync(cancellationToken);
                    await _historyService.CreateAuditLog("controls", t.Id, "Update", cancellationToken);

                    // The control update is already saved here, so a false return from a failed
                    // snapshot does not mean the update was rolled back.
                    try
                    {
                        TimeTravelService ts = new TimeTravelService(_atlasDbContext, null);

                        await ts.CreateLinkAsync(strUser, t.Id, "controls", JsonConvert.SerializeObject(t), tenantId, cancellationToken);

                        return true;
                    }
                    catch
                    {
                        _logger.LogWarning("ERROR: Unable to save time travel record for Control ID: " + t.Id);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (strModule == "requirements")
            {
                Requirement? t = await _atlasDbContext.Requirements.Where(x => x.Id == intId && x.TenantsId == tenantId)
                    .FirstOrDefaultAsync(cancellationToken);

                if (t == null)
                {
                    return false;
                }

                if (t.DateLastAssessed == null || (dtAssessed > t.DateLastAssessed))
                {
                    t.DateLastAssessed = dtAssessed;
                    t.LastAssessmentResult = strLastAssessmentResult;

                    _atlasDbContext.Requirements.Update(t);
                    await _atlasDbContext.SaveChangesAsync(cancellationToken);
                    await _historyService.CreateAuditLog("requirements", t.Id, "Update", cancellationToken);


                    TimeTravelService ts = new TimeTravelService(_atlasDbContext, null);

                    // Unlike the controls branch, a failed snapshot here is only written to the
                    // console and the method still returns true.
                    try
                    {
                        await ts.CreateLinkAsync(strUser, t.Id, "requirements", JsonConvert.SerializeObject(t), tenantId, cancellationToken);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Module names other than controls and requirements fall through to true without
            // touching anything.
            return true;
        }

        /// <summary>
        /// Counts the tenant's visible Complete assessments whose planned finish falls in intYear
        /// and whose actual finish is on or before the planned finish.
        /// </summary>
        public async Task<int> CompletedOnSchedule(string strUserName, int intYear, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            IQueryable<assessments> db2;
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            // For example, planned finish on the 30th and actual on the 28th of the same month in
            // intYear counts. An actual finish on the 31st does not.
            db2 = db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId
                            && x.Status == "Complete"
                            && x.PlannedFinish.Value
                                .Year == intYear &&
                            x.ActualFinish.Value
                                <= x.PlannedFinish.Value);

            // The count runs synchronously, and the cancellation token is not used for it.
            int intResults = db2.Count();
            return intResults;
        }
    }
}
