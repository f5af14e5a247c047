namespace atlas.Services
{
    using atlas.Models;
    using Atlas.ServiceContracts;
    using Microsoft.AspNetCore.Http;
    using Microsoft.EntityFrameworkCore;
    /// <summary>
    /// Represents a service for managing assessment operations.
    /// </summary>
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Represents a query for retrieving user assessment data for the ASSESSMENTS dashboard
        /// </summary>
        /// <remarks>
        /// This query is used to retrieve assessment data for a specific user.
        /// The query filters the assessments based on the user's ID being the lead assessor for the assessments.
        /// </remarks>
        /// <returns>
        /// Returns the query ordered by planned finish date.
        /// </returns>
        public async Task<dynamic> UserOpenItemsDays(string strUserName, string strUserId, int intDays, CancellationToken cancellationToken = default)
        {
            var assessmentsQuery = this._rbacService.FindByUser<assessments>(this._httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // get the tenantid
            var tenantId = await this._userService.GetUserTenantByUserName(
                                                        strUserName,
                                                        cancellationToken);

            if (intDays < 1) intDays = 30;

            // now query for the user's assessments
            var query = assessmentsQuery.AsNoTracking()
                .Include(x => x.LeadAssessor) // Include the LeadAssessor navigation property
                .Where(x => x.TenantsId == tenantId
                    && x.LeadAssessorId == strUserId // User is the current user
                    && (x.Status != "Complete" && x.Status != "Cancelled")) // Not showing assessments with a status of Complete or Cancelled
                .Where(d => d.PlannedFinish <= DateTime.Today.AddDays(intDays)) // number of days away from PlannedFinish
                .Select(x => new
                {
                    x.UUID,
                    x.Id,
                    x.Title,
                    leadAssessor = x.LeadAssessor.FirstName + " " + x.LeadAssessor.LastName, // Combine FirstName and LastName properties into leadAssessor string
                    x.AssessmentType,
                    x.PlannedFinish,
                    createdBy = x.CreatedBy.FirstName + " " + x.CreatedBy.LastName, // Combine FirstName and LastName properties into createdBy string
                    x.DateCreated,
                    x.Status,
                    x.AssessmentResult,
                    x.ActualFinish
                })
                .OrderBy(t => t.PlannedFinish);

            return query;
        }
    }
}
