/*
 * Removes or detaches data tied to a record before that record is deleted, using one database
 * context that both methods share. CleanupSubsystems hands its work to a stored procedure.
 * CleanupOrganizers clears the risks' links to the record with set-based updates. Both methods
 * catch every exception, write it to the console and report failure through their return value
 * instead of throwing, so callers must check that value.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using atlas.Models;

namespace atlas.Helpers
{
    public class Maintenance
    {

        private readonly ATLASDbContext _dbContext;

        public Maintenance(ATLASDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Runs the DeleteSubsystemRecords procedure with the ID and module passed as SQL
        /// parameters rather than concatenated into the command text. Returns 1 when the call
        /// completes and 0 when it throws. The procedure's effect is not inspected, so 1 does not
        /// show that any rows were removed.
        /// </summary>
        public int CleanupSubsystems(int intID, string strModule)
        {
            try
            {              
                var parameters = new List<SqlParameter>
                {
                    new SqlParameter { ParameterName = "@ID", Value = intID },
                    new SqlParameter { ParameterName = "@Module", Value = strModule }
                };

                _dbContext.Database.ExecuteSqlRaw("exec DeleteSubsystemRecords @ID, @Module", parameters.ToArray());

                return 1; //true
            }
            catch(Exception ex) 
            {
                Console.WriteLine("ERROR: Unable to delete this record. See server logs - " + ex.Message + ". " + ex.InnerException);
                return 0; //false
            }
        }

        /// <summary>
        /// Detaches the risks a record organizes (a risk names its organizer by the module's
        /// column, e.g. SecurityPlanId for "securityplans"; 0 or null is none) before the record
        /// is deleted. Returns an empty string when done, else the error's message.
        /// </summary>
        public async Task<string> CleanupOrganizers(int intID, string strModule)
        {
            try
            {
                switch (strModule)
                {
                    // Only security plans are set to null; the other modules reset their column to
                    // 0. ExecuteUpdateAsync issues one UPDATE in the database without loading or
                    // tracking the affected risks.
                    case "securityplans": await _dbContext.Risks.Where(x => x.SecurityPlanId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.SecurityPlanId, (int?)null)); break;
                    case "components": await _dbContext.Risks.Where(x => x.ComponentId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.ComponentId, 0)); break;
                    case "policies": await _dbContext.Risks.Where(x => x.PolicyId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.PolicyId, 0)); break;
                    case "projects": await _dbContext.Risks.Where(x => x.ProjectId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.ProjectId, 0)); break;
                    case "supplychain": await _dbContext.Risks.Where(x => x.SupplyChainId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.SupplyChainId, 0)); break;
                    case "programs": await _dbContext.Risks.Where(x => x.ProgramId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.ProgramId, 0)); break;
                    case "capabilities": await _dbContext.Risks.Where(x => x.CapabilityId == intID).ExecuteUpdateAsync(s => s.SetProperty(x => x.CapabilityId, 0)); break;
                }

                // An unlisted module matches no case and still returns the empty string, which
                // reads as success.
                return "";
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR: Unable to detach the records organized by this record. See server logs - " + ex.Message + ". " + ex.InnerException);
                return ex.Message;
            }
        }
    }
}
