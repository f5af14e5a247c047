using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System.Linq.Expressions;
using atlas.ViewModels;
namespace atlas.Services
{
    public partial class QuestionnaireService
    {
        /// <summary>
        /// Returns false without doing any work if the job already ran today (UTC), otherwise true
        /// after every due assignment is handled.
        /// </summary>
        public async Task<bool> ProcessRecurringAssignmentJobs()
        {
            //Save a scheduled job row so that even if something funky happens we don't duplicate the run.
            var existingRun = await _atlasDbContext.ScheduledJobRuns.Where(x => x.JobName == Helpers.ScheduledJobNames.QuestionnaireRecurringAssignment && x.TimeStarted.Date == DateTime.UtcNow.Date).ToListAsync();
            // Any run row started today blocks the job, including one that ended with HadError or
            // never finished, so a failed day is not retried automatically.
            if (existingRun.Count > 0)
            {
                return false;
            }

            ScheduledJobRuns newJobRun = new()
            {
                JobName = Helpers.ScheduledJobNames.QuestionnaireRecurringAssignment,
                TimeStarted = DateTime.UtcNow,
                TimeEnded = null,
                IsRunning = true,
            };
            await _atlasDbContext.ScheduledJobRuns.AddAsync(newJobRun);
            // The run row is saved before any assignment is processed, so a second call later the
            // same day sees it and returns false.
            await _atlasDbContext.SaveChangesAsync();

            var assignments = await _atlasDbContext.QuestionnaireRecurringAssignments
                .Include(a => a.Questionnaire)
                .AsNoTracking()
                .ToListAsync();

            foreach (var assignment in assignments)
            {
                //First we check their next date if we have crossed into the future past today then we update it accordingly.
                DateTime nextScheduledDate = assignment.StartDate;
                // Steps forward from StartDate by the recurrence until reaching today or the first
                // date past it. A StartDate after today skips the loop and is never due today.
                // Weekly from the 1st reaches the 8th, 15th, 22nd and so on.
                while (nextScheduledDate.Date <= DateTime.UtcNow.Date)
                {
                    if (nextScheduledDate.Date == DateTime.UtcNow.Date)
                        break;

                    switch (assignment.Recurrence)
                    {
                        case QuestionnaireRecurringAssignmentTypes.Weekly:
                            nextScheduledDate = nextScheduledDate.AddDays(7);
                            break;
                        case QuestionnaireRecurringAssignmentTypes.Monthly:
                            // AddMonths clamps to the month's last day, and later steps keep the
                            // clamped day: from Jan 31 the dates run Feb 28 (or 29), Mar 28, Apr
                            // 28.
                            nextScheduledDate = nextScheduledDate.AddMonths(1);
                            break;
                        case QuestionnaireRecurringAssignmentTypes.Quarterly:
                            nextScheduledDate = nextScheduledDate.AddMonths(3);
                            break;
                        case QuestionnaireRecurringAssignmentTypes.Yearly:
                            nextScheduledDate = nextScheduledDate.AddYears(1);
                            break;
                        default:
                            // An unknown recurrence aborts the whole run, leaving the run row with
                            // IsRunning still true.
                            throw new InvalidOperationException("Unknown recurrence type");
                    }
                }

                if (nextScheduledDate.Date != DateTime.UtcNow.Date)
                {
                    //This assignment is not due today.
                    continue;
                }

                // Config is read only once an assignment is due, so a missing config fails only on
                // days with due work. Before throwing, the run row is closed and flagged as
                // errored.
                var config = await _atlasDbContext.Config.FirstOrDefaultAsync();
                if (config is null)
                {
                    var jobToUpdate = await _atlasDbContext.ScheduledJobRuns.FirstOrDefaultAsync(x => x.Id == newJobRun.Id);
                    if (jobToUpdate is not null)
                    {
                        jobToUpdate.IsRunning = false;
                        jobToUpdate.TimeEnded = DateTime.UtcNow;
                        jobToUpdate.HadError = true;
                        await _atlasDbContext.SaveChangesAsync();
                    }

                    throw new ArgumentException("Unable to determine domain for email link.");
                }

                string domain = config.Domain;

                //Assume it is due today, time to create the instances.
                var questionnaireInstanceCreate = new QuestionnaireInstanceCreateModel
                {
                    Title = assignment.Questionnaire.Title,
                    Rules = assignment.Questionnaire.Rules,
                    ParentQuestionnaireId = assignment.QuestionnaireId,
                    TenantsId = assignment.TenantsId,
                    CreatedById = assignment.CreatedById,
                    EmailList = assignment.Email,
                    QuestionnaireIds = new List<int> { assignment.QuestionnaireId },
                    LoginRequired = assignment.Questionnaire.LoginRequired, // For now taking this from the parent questionnaire itself
                    ReviewerId = null, // For now taking this as null
                    AssignmentType = QuestionnaireInstanceAssignmentType.Recurring,
                    LastUpdatedById = assignment.LastUpdatedById,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    ActiveStatus = true,
                    UUID = Guid.NewGuid().ToString(),
                };

                var instances = await CreateQuestionnaireInstancesFromQuestionnaires(questionnaireInstanceCreate);

                // Ensures exactly one slash before the path: "x.org" and "x.org/" both give
                // "x.org/questionnaires/response/{UUID}".
                domain = domain.EndsWith('/') ? domain : domain + "/";
                foreach (var instance in instances)
                {
                    string emailLink = domain + "questionnaires/response/" + instance.UUID;

                    // Send mail to the instance itself, not the individual recipients, because of possible publish date constraints
                    await SendAssignmentEmail(instance, emailLink, instance.EmailList);
                }

                // Assignments were loaded with AsNoTracking, so a tracked copy is fetched here to
                // persist LastSent.
                var recurringAssignmentToUpdate = await _atlasDbContext.QuestionnaireRecurringAssignments.FirstOrDefaultAsync(x => x.Id == assignment.Id);
                if (recurringAssignmentToUpdate is not null)
                {
                    // LastSent holds only the date part, in UTC.
                    recurringAssignmentToUpdate.LastSent = DateTime.UtcNow.Date;
                    await _atlasDbContext.SaveChangesAsync();
                }
            }

            // Marks the run as finished. HadError is not set on this path.
            var jobToFinalize = await _atlasDbContext.ScheduledJobRuns.FirstOrDefaultAsync(x => x.Id == newJobRun.Id);
            if (jobToFinalize is not null)
            {
                jobToFinalize.IsRunning = false;
                jobToFinalize.TimeEnded = DateTime.UtcNow;
                await _atlasDbContext.SaveChangesAsync();
            }

            return true;
        }

        /// <summary>
        /// Maps each item with the single-item overload, keeping the input order.
        /// </summary>
        public List<QuestionParseModel> MapQuestionParseModel(List<QuestionSerializedModel> model)
        {
            var questions = model.Select(MapQuestionParseModel).ToList();
            return questions;
        }

        #region Private Methods

        /// <summary>
        /// Parses the section strings and fills gaps so the result runs from 1 to the largest
        /// section. For ["1","3"], Max 3 differs from Count 2, so 2 is added, giving [1,2,3]. An
        /// empty list throws from Min, and a non-numeric entry throws from int.Parse. Duplicates
        /// are kept as they are.
        /// </summary>
        private static List<int> ValidateSections(List<string> sections)
        {
            // Check sections array and return a list of sorted integers
            var sectionList = sections.Select(int.Parse).ToList();

            // Ensure there is section "1" to start
            if (sectionList.Min() != 1)
            {
                // Force section "1" to be included
                sectionList.Add(1);
            }

            // return sections in list as is, if they are already valid
            // check if contiguous list ==> Max==count according to logic in else-block
            if (sectionList.Max() == sectionList.Count)
            {
                // Max equal to Count means no gap when the values are distinct, so only sorting is
                // needed.
                sectionList.Sort();
                return sectionList;
            }

            // else they either don't begin with 1 or they aren't contiguous. Fix it!
            var fullSectionsList = Enumerable.Range(sectionList.Min(), sectionList.Max()).ToList();

            // iterate missing sections only to add it to sectionList
            // if a section is missing, it is going to make section after it non-contiguous
            // therefore need to add it
            foreach (var section in fullSectionsList.Where(number => !sectionList.Contains(number)))
            {
                // Missing numbers are appended, and the final sort puts them in order.
                sectionList.Add(section);
            }

            sectionList.Sort();
            return sectionList;
        }
        #endregion
    }
}
