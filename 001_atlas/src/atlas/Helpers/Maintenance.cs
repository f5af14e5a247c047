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
        /// Runs DeleteSubsystemRecords for one record. Returns 1 when it completes and 0 on any
        /// exception, which is written to the console and not rethrown.
        /// </summary>
        public int CleanupSubsystems(int intID, string strModule)
        {
            try
            {              
                // ID and module reach the server as parameters, not as text in the command.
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
    }
}
