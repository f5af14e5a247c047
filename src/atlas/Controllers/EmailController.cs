/*
 * ASP.NET Core API controller that sends email through an injected email service and reads the
 * tenant's stored email records and settings. Each read resolves the caller's tenant (and, for the
 * "My" endpoints, the caller's user id) from the signed-in user name through the user service,
 * then queries the EF Core context without change tracking. The two list endpoints count the
 * matching rows, sort by a fixed set of columns, page the result and map the entities to
 * EmailViewModel with AutoMapper. Administrator endpoints may read any email in the tenant; the
 * "My" endpoints see only emails the caller sent.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Net.Mail;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Routes on actions that start with "/" replace this prefix, while relative ones are appended
    /// to it, so "filterMyEmail/..." is served at /api/email/filterMyEmail/... and
    /// HttpGet("{intID}") at /api/email/{id}.
    /// </summary>
    [Route("/api/email")]
    public class EmailController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IUserService userSvc;
        private readonly IMapper mapper;
        private readonly ILogger<EmailController> _logger;
        private readonly IConfigService configSvc;
        private readonly IEmailService _emailService;

        public EmailController(ATLASDbContext context, IUserService userSvc, IMapper mapper, ILogger<EmailController> logger, IConfigService configService, IEmailService emailService)
        {
            this.context = context;
            this.userSvc = userSvc;
            this.mapper = mapper;
            _logger = logger;
            configSvc = configService;
            _emailService=emailService;
        }


        [Authorize]
        [HttpPost]
        public async Task<IActionResult> SendEmail([FromBody] EmailCreateModel em)
        {
            // The service reports its outcome as a message string rather than a status, and the
            // sender is identified by the authenticated user name.
            var errorMessage = await _emailService.Send(em, User.Identity.Name);

            // Success is recognised only by this exact text, so any other string, including a
            // reworded success message from the service, is returned as a 400.
            if (errorMessage == "Email sent successfully.") return Ok(errorMessage);
            return BadRequest(errorMessage);

        }

        /// <summary>
        /// This action carries no [Authorize] attribute, and the response-cache settings stop
        /// clients and proxies from storing the domain.
        /// </summary>
        [HttpGet]
        [Route("/api/email/getDomain")]
        [ResponseCache(NoStore = true, Location = ResponseCacheLocation.None, Duration = 0)]
        public async Task<ActionResult<string>> GetDomain()
        {
            try
            {
                // Reads only the Domain column of the first Config row the database returns; with
                // no rows the result is null.
                var strDomain = await context.Config.AsNoTracking().Select(x => x.Domain).FirstOrDefaultAsync();
                if (strDomain == null)
                {
                    return Ok(String.Empty);
                }

                Console.WriteLine(strDomain);
                return Ok(strDomain);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in Email.GetDomain");
                // Failures are reported as a problem-details response with status 400 and the
                // exception message as its detail.
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        [Authorize]
        [HttpGet]
        [Route("/api/email/getAdminEmail")]
        public async Task<string> GetAdminEmail()
        {
            // When no tenant details are found for the user the endpoint answers with an empty
            // string instead of an error.
            var strTen = await userSvc.GetTenantDetailsByUserName(User.Identity.Name);
            if (strTen == null) { return string.Empty; }

            return strTen.AdminEmail;
        }

        [Authorize]
        [HttpGet]
        [Route("filterMyEmail/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<EmailViewModel>> FilterMyEmail(string strSortBy, string strDirection, int intPage, int intPageSize)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);          // filters by from email address

            // Restricts rows to the caller's tenant and to emails whose sender id is the caller's
            // id; Include loads the sender entity so the mapper can fill the view model from it.
            var query = context.Email.AsNoTracking().Include(t => t.EmailSender).Where(x => x.TenantsId == tenantId && x.EmailSenderId == strUser);

            var result = new ListView<EmailViewModel>();
            // The count runs before sorting and paging, so TotalItems is the number of all
            // matching emails, not the size of the returned page.
            result.TotalItems = await query.CountAsync();  //total results

            IOrderedQueryable<Email> SortedEmail;
            // Direction must be exactly "Ascending"; any other value, including "ascending", sorts
            // descending. Sort keys are case-sensitive ("Subject" is capitalised, the rest are
            // not) and an unknown key falls back to Id.
            if (strDirection == "Ascending")
            {
                if (strSortBy == "id") { SortedEmail = query.OrderBy(t => t.Id); }
                else if (strSortBy == "to") { SortedEmail = query.OrderBy(t => t.To); }
                else if (strSortBy == "from") { SortedEmail = query.OrderBy(t => t.From); }
                else if (strSortBy == "dateSent") { SortedEmail = query.OrderBy(t => t.DateSent); }
                else if (strSortBy == "Subject") { SortedEmail = query.OrderBy(t => t.Subject); }
                else { SortedEmail = query.OrderBy(t => t.Id); }
            }
            else
            {
                if (strSortBy == "id") { SortedEmail = query.OrderByDescending(t => t.Id); }
                else if (strSortBy == "to") { SortedEmail = query.OrderByDescending(t => t.To); }
                else if (strSortBy == "from") { SortedEmail = query.OrderByDescending(t => t.From); }
                else if (strSortBy == "dateSent") { SortedEmail = query.OrderByDescending(t => t.DateSent); }
                else if (strSortBy == "Subject") { SortedEmail = query.OrderByDescending(t => t.Subject); }
                else { SortedEmail = query.OrderByDescending(t => t.Id); }
            }

            // Non-positive page size and page number are replaced by 25 and 1, so Skip never
            // receives a negative offset.
            if (intPageSize <= 0)
            {
                intPageSize = 25;
            }

            if (intPage <= 0)
            {
                intPage = 1;
            }

            // Pages are one-based: page 3 with size 25 skips (3 - 1) * 25 = 50 rows and returns
            // rows 51 to 75.
            var searchEmailResult = await SortedEmail
                                    .Skip((intPage - 1) * intPageSize)
                                    .Take(intPageSize)
                                    .ToListAsync();

            var searchEmailView = mapper.Map<List<EmailViewModel>>(searchEmailResult);
            result.Items = searchEmailView;
            return result;
        }

        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("filterEmail/{strUser}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<EmailViewModel>> Filter(string strUser, string strSortBy, string strDirection, int intPage, int intPageSize)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // strUser here comes from the route, not from the caller, and is looked up so its
            // email address can be matched against the To field.
            var user = await userSvc.GetUserById(strUser);                // filters by destination email address
            // Matches emails in the administrator's tenant that the chosen user either sent (by
            // sender id) or that were addressed to the user's email address.
            var query = context.Email.AsNoTracking().Include(t => t.EmailSender).Where(x => x.TenantsId == tenantId && (x.EmailSenderId == strUser || x.To == user.Email));

            var result = new ListView<EmailViewModel>();
            result.TotalItems = await query.CountAsync();  //total results

            IOrderedQueryable<Email> SortedEmail;
            // Sorting and paging follow the same rules as in FilterMyEmail: exact "Ascending"
            // check, case-sensitive keys, Id as fallback.
            if (strDirection == "Ascending")
            {
                if (strSortBy == "id") { SortedEmail = query.OrderBy(t => t.Id); }
                else if (strSortBy == "to") { SortedEmail = query.OrderBy(t => t.To); }
                else if (strSortBy == "from") { SortedEmail = query.OrderBy(t => t.From); }
                else if (strSortBy == "dateSent") { SortedEmail = query.OrderBy(t => t.DateSent); }
                else if (strSortBy == "Subject") { SortedEmail = query.OrderBy(t => t.Subject); }
                else { SortedEmail = query.OrderBy(t => t.Id); }
            }
            else
            {
                if (strSortBy == "id") { SortedEmail = query.OrderByDescending(t => t.Id); }
                else if (strSortBy == "to") { SortedEmail = query.OrderByDescending(t => t.To); }
                else if (strSortBy == "from") { SortedEmail = query.OrderByDescending(t => t.From); }
                else if (strSortBy == "dateSent") { SortedEmail = query.OrderByDescending(t => t.DateSent); }
                else if (strSortBy == "Subject") { SortedEmail = query.OrderByDescending(t => t.Subject); }
                else { SortedEmail = query.OrderByDescending(t => t.Id); }
            }

            if (intPageSize <= 0)
            {
                intPageSize = 25;
            }

            if (intPage <= 0)
            {
                intPage = 1;
            }

            // Same one-based paging as above, after the 25 and 1 defaults have been applied.
            var searchEmailResult = await SortedEmail
                                    .Skip((intPage - 1) * intPageSize)
                                    .Take(intPageSize)
                                    .ToListAsync();

            var searchEmailView = mapper.Map<List<EmailViewModel>>(searchEmailResult);
            result.Items = searchEmailView;
            return result;
        }

        [Authorize]
        [HttpGet]
        [Route("/api/email/findMyEmail/{intID}")]
        public async Task<ActionResult<EmailViewModel>> FindMyEmail(int intID) // finds one email
        {
            try
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // The id, the caller's sender id and the tenant must all match, so an id belonging
                // to another user or tenant yields 404 just like a missing one.
                var email = await context.Email.AsNoTracking().Include(t => t.EmailSender).Where(x => x.Id == intID && x.EmailSenderId == strUser).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (email == null) { return NotFound(); }
                var result = mapper.Map<EmailViewModel>(email);
                return Ok(result);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in EmailController.FindMyEmail");
                // Any exception from the lookups or mapping is logged and returned as a 400 with
                // its message text.
                return BadRequest(e.Message);
            }
        }

        [Authorize(Roles = "Administrator")]
        [HttpGet("{intID}")]
        public async Task<ActionResult<EmailViewModel>> Find(int intID) // finds one email
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Unlike FindMyEmail, this administrator lookup matches any email in the tenant
            // regardless of sender and has no try/catch, so exceptions reach the framework's error
            // handling.
            var email = await context.Email.AsNoTracking().Include(t => t.EmailSender).Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (email == null) { return NotFound(); }
            var result = mapper.Map<EmailViewModel>(email);
            return Ok(result);
        }
    }
}
