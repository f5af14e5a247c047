/*
 * Creates recurring copies of one assessment and answers calendar, date-range and chart queries
 * over assessments. BatchRecurring reads a source record, then for each user walks dates forward
 * from the given start and end. It saves each copy, then writes an audit log entry and a
 * time-travel link before moving to the next date. The read methods start from the repository's
 * assessment query with facility, organization and lead assessor included, narrow it, and map rows
 * to AssessmentViewModel. Graph and GraphByDate group by a caller-supplied property path that
 * GroupByPropertyPath checks before Dynamic LINQ uses it, while the two tree graphs group rows in
 * memory after loading.
 */
using atlas.ViewModels;
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using Atlas.Utilities;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Atlas.RepositoryContracts;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Returns every saved copy in creation order, all of one user's series before the next
        /// user's. An unknown intId or an empty strUserIds gives an empty list. Each user gets a
        /// full series of their own, with that user as lead assessor.
        /// </summary>
        public async Task<List<assessments>> BatchRecurring(int intId, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil, int strFrequency, string[] strUserIds, CancellationToken cancellationToken = default)
        {
            List<assessments> ast = new ();
            // FirstOrDefaultAsync yields null when no record has this id, and the null check below
            // then skips every user.
            assessments old = await _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Where(e => e.Id == intId).FirstOrDefaultAsync(cancellationToken:cancellationToken);
            int newAssessmentCount = 0;
            // iterate users
            foreach (string strUser in strUserIds)
            {
                // iteration of a single user
                int intCount = 0;
                // Reset for each user so that every series begins at dtStart and dtEnd rather than
                // where the previous user's series stopped.
                DateTime startDate = dtStart;
                DateTime endDate = dtEnd;

                if (old != null)
                {
                    // On the first pass intCount is 0, so the dates are used unshifted. Later
                    // passes shift them first. Example with frequency 30, start Jan 1 and
                    // repeatUntil Mar 15: Jan 1, Feb 1 and Mar 1 are saved. The shift to Apr 1
                    // then fails the check below and ends the loop.
                    while (startDate <= repeatUntil)
                    {
                        assessments newRecord = new assessments();

                        // New Dates
                        if (intCount > 0)
                        {
                            // Frequency is a day count: below 15 steps by days, 15 to 364 by whole
                            // months, exactly 365 by one year. A value above 365 stops this user's
                            // series after the first copy, and so does one that doesn't move the
                            // start forward, as in the preview.
                            DateTime previousStartDate = startDate;
                            if (strFrequency < 15)
                            {
                                // add days
                                startDate = startDate.AddDays(strFrequency);
                                endDate = endDate.AddDays(strFrequency);
                            }
                            else if (strFrequency < 365)
                            {
                                // add months
                                var adds = strFrequency / 30;
                                // Integer division turns the day count into months: 30 gives 1, 90
                                // gives 3, 180 gives 6. Values 15 to 29 give 0 months.
                                startDate = startDate.AddMonths(adds);
                                endDate = endDate.AddMonths(adds);
                            }
                            else if (strFrequency == 365)
                            {
                                // add a year
                                startDate = startDate.AddYears(1);
                                endDate = endDate.AddYears(1);
                            }
                            else
                            {
                                break;
                            }

                            if (startDate <= previousStartDate)
                            {
                                break;
                            }

                            // last assessment
                            if (repeatUntil < endDate)
                                endDate = repeatUntil;
                        }

                        // Uses a strict less-than, so a start equal to repeatUntil is not saved
                        // even though the while condition let it in. This holds for the unshifted
                        // first copy too: a dtStart on or after repeatUntil gives that user no
                        // copies.
                        if (startDate < repeatUntil) // Ensure new assessment falls within original assessment time frame
                        {
                            // copy old record
                            newRecord.PlannedStart = startDate;
                            newRecord.PlannedFinish = endDate;
                            newRecord.OriginalPlannedFinish = endDate;
                            newRecord.DateCreated = DateTime.UtcNow;
                            newRecord.CreatedById = _requestContext.UserId;
                            newRecord.DateLastUpdated = DateTime.UtcNow;
                            newRecord.LastUpdatedById = _requestContext.UserId;
                            newRecord.Title = old.Title;
                            // The copy starts as fresh scheduled work: identifier, result and
                            // actual finish are cleared and the score is zero. Plan, scope and
                            // link fields are carried over from the source record. The tenant
                            // comes from the current request, not from the source record.
                            newRecord.OtherIdentifier = "";
                            newRecord.AssessmentType = old.AssessmentType;
                            newRecord.AssessmentResult = string.Empty;
                            newRecord.ActualFinish = null;
                            newRecord.AssessmentReport = old.AssessmentReport;
                            newRecord.LeadAssessorId = strUser;
                            newRecord.OrgId = old.OrgId;
                            newRecord.FacilityId = old.FacilityId;
                            newRecord.Status = "Scheduled";
                            newRecord.ParentId = old.ParentId;
                            newRecord.ParentModule = old.ParentModule;
                            newRecord.ComplianceScore = 0m;
                            newRecord.Targets = old.Targets;
                            newRecord.AutomationInfo = old.AutomationInfo;
                            newRecord.Metadata = old.Metadata;
                            newRecord.AssessmentPlan = old.AssessmentPlan;
                            newRecord.OSCALSSPId = old.OSCALSSPId;
                            newRecord.OSCALComponentId = old.OSCALComponentId;
                            newRecord.ControlId = old.ControlId;
                            newRecord.RequirementId = old.RequirementId;
                            newRecord.SecurityPlanId = old.SecurityPlanId;
                            newRecord.ProjectId = old.ProjectId;
                            newRecord.SupplyChainId = old.SupplyChainId;
                            newRecord.PolicyId = old.PolicyId;
                            newRecord.ComponentId = old.ComponentId;
                            newRecord.IncidentId = old.IncidentId;
                            newRecord.TenantsId = _requestContext.TenantId;
                            // Assigns a new GUID only when the freshly built object does not
                            // already carry a UUID.
                            if (string.IsNullOrEmpty(newRecord.UUID))
                            {
                                newRecord.UUID = Guid.NewGuid().ToString();
                            }
                            _atlasDbContext.Assessments.Add(newRecord);
                            intCount++;
                            // Saving before the audit and link calls is needed because the
                            // database-assigned Id read on the next line is passed to the
                            // time-travel link.
                            await _atlasDbContext.SaveChangesAsync(cancellationToken);
                            int intNewId = newRecord.Id;
                            await _historyService.CreateAuditLog(newRecord, IHistoryService.HistoryEventType.Create, cancellationToken: cancellationToken);
                            ast.Add(newRecord);
                            // The link stores the record serialized after saving, so the JSON
                            // includes the new Id and the generated UUID.
                            await _timeTravelService.CreateLinkAsync(_requestContext.UserId, intNewId, "assessments", JsonConvert.SerializeObject(newRecord), _requestContext.TenantId, cancellationToken:cancellationToken);
                            newAssessmentCount++;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            // Done
            return ast;
        }

        /// <summary>
        /// Returns assessments whose PlannedFinish falls in the month and year of dtDate, ordered
        /// by PlannedFinish. A zero fId or orgId skips that filter.
        /// </summary>
        public async Task<IEnumerable<AssessmentViewModel>> Calendar(string strUserName, DateTime dtDate, int fId, int orgId, string userId, CancellationToken cancellationToken = default)
        {
            var c = _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.LeadAssessor).Include(x => x.Facility).Include(x => x.Org)
                .Where(t => t.PlannedFinish.Value.Month == dtDate.Month && t.PlannedFinish.Value.Year == dtDate.Year);
            if (fId != 0) c = c.Where(x => x.Facility.Id == fId);
            if (orgId != 0) c = c.Where(x => x.Org.Id == orgId);
            // The literal string "undefined" means no lead assessor filter. Any other value must
            // match LeadAssessorId exactly.
            if (userId != "undefined") c = c.Where(x => x.LeadAssessorId == userId);

            var assessments = await c.OrderBy(s => s.PlannedFinish).ToListAsync(cancellationToken:cancellationToken);
            return _mapper.Map<List<AssessmentViewModel>>(assessments);
        }

        /// <summary>
        /// Builds the query with QueryHelper's base query and then its filters from the search
        /// model. It groups by the checked s.GroupBy path into Name and Count pairs. Because Take
        /// follows OrderBy("Name"), the result is the first ten groups by name, not the ten
        /// largest.
        /// </summary>
        public async Task<object> Graph(string strUserName, SearchModel s, CancellationToken cancellationToken = default)
        {
            var assessments = _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.LeadAssessor).Include(x => x.Facility).Include(x => x.Org).AsQueryable();

            // Base Query
            assessments = QueryHelper.AssessmentBaseQuery(assessments, s);

            // Filters
            assessments = QueryHelper.FilterQuery(assessments, s);

            // End query with group
            var queryResultsDynamic = await assessments
                                            .GroupBy(GroupByPropertyPath(s.GroupBy))
                                            .Select("new(Key AS Name, COUNT() AS Count)")
                                            .OrderBy("Name")
                                            .Take(10)
                                            .ToDynamicListAsync(cancellationToken);
            return queryResultsDynamic;
        }

        /// <summary>
        /// Counts assessments whose PlannedFinish is in the given year, grouped by strGroupBy. It
        /// keeps the first fifteen groups in name order, not the largest fifteen.
        /// </summary>
        public async Task<object> GraphByDate(string strUserName, string strGroupBy, int year, CancellationToken cancellationToken = default)
        {
            var queryResults = _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.LeadAssessor).Include(x => x.Facility).Include(x => x.Org).Where(x => x.PlannedFinish.Value.Year == year)
                                            .GroupBy(GroupByPropertyPath(strGroupBy))
                                            .Select("new(Key AS Name, COUNT() AS Count)")
                                            .OrderBy("Name")
                                            .Take(15);
            var queryResultsDynamic = await queryResults.ToDynamicListAsync(cancellationToken);
            return queryResultsDynamic;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time. The first segment is looked up on
        /// assessments, and each later one on the declared type of the property before it. Matching
        /// is case-insensitive over public instance properties. A segment fails if it is missing,
        /// has no getter, or is flagged by QueryHelper.IsSecret. The path is returned unchanged
        /// once every segment passes. A collection property's next segment is looked up on the
        /// collection type itself, not on its elements.
        /// </summary>
        private static string GroupByPropertyPath(string path)
        {
            // Empty or whitespace input is rejected before splitting, so an empty segment list
            // never passes as valid.
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentException("A group by field is required.", nameof(path));

            Type type = typeof(assessments);
            foreach (string segment in path.Split('.'))
            {
                PropertyInfo property = type.GetProperty(segment, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanRead || QueryHelper.IsSecret(property))
                    throw new ArgumentException("Unknown group by field.", nameof(path));
                type = property.PropertyType;
            }
            return path;
        }

        /// <summary>
        /// Matches rows whose planned or actual finish lies in the inclusive range, so a row with
        /// either date inside is included. Results are ordered by PlannedFinish.
        /// </summary>
        public async Task<object> GetByDateRangeAll(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            var assessments = await _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.Facility).Include(x => x.Org).Include(x => x.LeadAssessor)
                                    .Where(t => (t.PlannedFinish >= dtStart && t.PlannedFinish <= dtEnd) || (t.ActualFinish >= dtStart && t.ActualFinish <= dtEnd))
                                    .OrderBy(t => t.PlannedFinish)
                                    .ToListAsync(cancellationToken:cancellationToken);
            return _mapper.Map<List<AssessmentViewModel>>(assessments);
        }
        /// <summary>
        /// Keeps rows whose status is anything other than exactly "Complete" and whose planned
        /// finish lies in the inclusive range.
        /// </summary>
        public async Task<object> GetByDateRangeOpen(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            var assessments = await _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.Facility).Include(x => x.Org).Include(x => x.LeadAssessor)
                                    .Where(t => t.Status != "Complete" && t.PlannedFinish >= dtStart && t.PlannedFinish <= dtEnd)
                                    .OrderBy(t => t.PlannedFinish)
                                    .ToListAsync(cancellationToken:cancellationToken);
            return _mapper.Map<List<AssessmentViewModel>>(assessments);
        }
        /// <summary>
        /// Selects by actual finish only, without looking at status, and orders by ActualFinish.
        /// </summary>
        public async Task<object> GetByDateRangeClosed(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            var assessments = await _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.Facility).Include(x => x.Org).Include(x => x.LeadAssessor)
                                    .Where(t => t.ActualFinish >= dtStart && t.ActualFinish <= dtEnd)
                                    .OrderBy(t => t.ActualFinish)
                                    .ToListAsync(cancellationToken:cancellationToken);
            return _mapper.Map<List<AssessmentViewModel>>(assessments);
        }
        /// <summary>
        /// Leaves the choice of date column and range test to
        /// ReportingService.Assessments.FilterWithinRange and applies no ordering of its own.
        /// </summary>
        public async Task<object> GetByDateRangeAndDateField(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            var assessments = _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.Facility).Include(x => x.Org).Include(x => x.LeadAssessor).AsQueryable();
            assessments = ReportingService.Assessments.FilterWithinRange(assessments, dateField, dtStart, dtEnd);
            return _mapper.Map<List<AssessmentViewModel>>(await assessments.ToListAsync(cancellationToken:cancellationToken));
        }

        /// <summary>
        /// Loads the filtered rows into memory and groups them by LeadAssessorId, then by Status.
        /// The top-level Name is the assessor id. Each child's Name is the first row's lead
        /// assessor full name, or "Unknown" when that navigation is null. Any exception,
        /// cancellation included, is written to the console and replaced by an object with an Error
        /// property. Callers can therefore receive either a list or that object.
        /// </summary>
        public async Task<object> GraphByOwnerThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            try
            {
                var assessments = _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.Facility).Include(x => x.Org).Include(x => x.LeadAssessor).AsQueryable();
                assessments = ReportingService.Assessments.FilterWithinRange(assessments, dateField, dtStart, dtEnd);
                var response = await assessments.ToListAsync(cancellationToken:cancellationToken);

                // An empty range returns an empty list before grouping.
                if (response.Count == 0) return new List<object>();
                
                return response.GroupBy(x => x.LeadAssessorId)
                                    .Select(x => 
                                    new 
                                    {
                                        Name = x.Key, 
                                        Children = x.GroupBy(p => p.Status)
                                            .Select(
                                                p => new 
                                                { 
                                                    Name = p.Select(q => q.LeadAssessor?.FullName ?? "Unknown").First(), 
                                                    size = p.Count(),
                                                    status = p.Key 
                                                })
                                    })
                                    .ToList();
            }
            catch (Exception error)
            {
                Console.WriteLine($"An error occurred: {error}");
                return new { Error = "An error occurred while processing your request." };
            }
        }

        /// <summary>
        /// Same shape as GraphByOwnerThenStatus, grouped by AssessmentType and then Status. The
        /// group key wraps the type in an anonymous object, so rows with equal types share a group.
        /// Each child's Name repeats the parent's type.
        /// </summary>
        public async Task<object> GraphByTypeThenStatus(string strUserName, string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken = default)
        {
            try
            {
                var assessments = _dataRepository.Read<assessments>(cancellationToken:cancellationToken).Include(x => x.Facility).Include(x => x.Org).Include(x => x.LeadAssessor).AsQueryable();
                assessments = ReportingService.Assessments.FilterWithinRange(assessments,dateField, dtStart, dtEnd);
                var response = await assessments.ToListAsync(cancellationToken:cancellationToken);
                // An empty range returns an empty list instead of an empty grouping.
                if (response.Count == 0) return new List<object>();

                return response.GroupBy(x => new { x.AssessmentType })
                                    .Select(x =>
                                    new
                                    {
                                        Name = x.Key.AssessmentType,
                                        Children = x.GroupBy(p => p.Status)
                                            .Select(
                                                p => new
                                                {
                                                    Name = p.Select(q => q.AssessmentType).First(),
                                                    size = p.Count(),
                                                    status = p.Key
                                                })
                                    })
                                    .ToList();
            }
            catch (Exception error)
            {
                Console.WriteLine($"An error occurred: {error}");
                return new { Error = "An error occurred while processing your request." };
            }
        }
    }
}
