/*
 * Handles cost-savings records for the caller's tenant, taking the user and tenant ids from the
 * injected request context. Create copies the posted usage figures into a new entity, sets the
 * creator, updater, executor and time stamps, stores it through the data repository and returns
 * the mapped view model. Delete removes a row only when it belongs to the caller's tenant. The
 * yearly summary, limited to administrators, runs a parameterized SQL query that totals the
 * tenant's records per month.
 */
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using atlas.ViewModels;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Atlas.Application.Interfaces;
using Microsoft.Data.SqlClient;
using Atlas.ServiceContracts;
using Atlas.Application.Entities;
using Atlas.RepositoryContracts;
using System.ComponentModel.Design;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    [Route("/api/costsavings")]
    [Authorize]
    public class CostSavingsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IAtlasDataRepository _atlasDataRepository;
        /// <summary>
        /// Supplies the current user id and tenant id used for stamping new rows and scoping
        /// queries.
        /// </summary>
        private readonly RequestContext _requestContext;

        public CostSavingsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IAtlasDataRepository atlasDataRepository, RequestContext requestContext)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _atlasDataRepository = atlasDataRepository;
            _requestContext = requestContext;
        }

        [HttpPost]
        public async Task<ActionResult<CostSavingsViewModel>> Create([FromBody] CostSavingsBaseResponseModel cs)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var m = new CostSavings();

            m.JobName = cs.JobName;
            m.ApiId = cs.ApiId;
            m.AiModel = cs.AiModel;
            m.TokensUsed = cs.TokensUsed;
            m.WordsRead = cs.WordsRead;
            m.WordsCreated = cs.WordsCreated;
            // The caller is recorded as creator, last updater and executor, all with the current
            // UTC time.
            m.CreatedById = _requestContext.UserId;
            m.DateCreated = DateTime.UtcNow;
            m.LastUpdatedById = _requestContext.UserId;
            m.IsPublic = cs.IsPublic;
            m.ExecutedById = _requestContext.UserId;
            m.DateExecuted = DateTime.UtcNow;
            m.TenantsId = _requestContext.TenantId;
            m.DateLastUpdated = DateTime.UtcNow;

            // The repository's returned entity is mapped instead of m, so the response reflects
            // whatever the repository stored.
            var s = await _atlasDataRepository.AddOrUpdate(m);
            CostSavings results = s;
            var response = mapper.Map<CostSavingsViewModel>(results);
            return Ok(response);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // The tenant filter makes a row from another tenant give 404, the same as an id that
            // does not exist.
            var m = await context.CostSavings.Where(x => x.TenantsId == _requestContext.TenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (m == null)
            {
                return NotFound();
            }
            context.Remove(m);
            await context.SaveChangesAsync();
            return Ok(ID);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator")]
        [Route("/api/costSavings/summarizeByYear/{intYear}")]
        public async Task<ActionResult<List<CostSavingsRollupModel>>> CostSavingsByYear(int intYear)
        {
            // Groups one tenant's records by month of DateExecuted for the requested year and sums
            // tokens and words. Each month that has records yields one row, and months without
            // records yield none, so for example records executed in two different months give two
            // rows in month order.
            var raw_sql_01 = @"
                SELECT 
                    YEAR(DateExecuted) AS Year, 
                    MONTH(DateExecuted) AS Month, 
                    COUNT(*) AS RecordCount, 
                    SUM(TokensUsed) AS TokensUsed,
                    SUM(WordsCreated) AS TotalWordsCreated, 
                    SUM(WordsRead) AS TotalWordsRead
                FROM CostSavings
                WHERE YEAR(DateExecuted) = @Year AND TenantsId = @TenantId
                GROUP BY YEAR(DateExecuted), MONTH(DateExecuted)
                ORDER BY Month;
              ";
            // The year and tenant are sent as SQL parameters and are never concatenated into the
            // query text.
            var parameters = new[]
            {
                new SqlParameter("@Year", intYear),
                new SqlParameter("@TenantId", _requestContext.TenantId)
            };
            // Runs the raw query on the repository's context, and the result columns bind to
            // CostSavingsRollupModel by their aliases.
            var CostSavings = await _atlasDataRepository.GetDbContext().Database
                                      .SqlQueryRaw<CostSavingsRollupModel>(raw_sql_01, parameters)
                                      .ToListAsync();


            return CostSavings;
        }
    }
}
