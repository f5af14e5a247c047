/*
 * Exposes HTTP endpoints under /api/tenants for creating, reading and updating tenant rows through
 * the Entity Framework context, plus tenant-scoped settings such as module data, CLI
 * configuration, logo and an API key. Most actions first resolve the caller's tenant id from their
 * user name through the user service, and only the account literally named "admin" can address a
 * tenant by the id in the route. Secret-bearing columns pass through Encryptor on write, and the
 * CLI configuration through Decrypt on read, both built from the injected CoreSettings. Create,
 * Update and the JSON CLI update save through the context and then refresh the "User-Tenants"
 * cache held by the user service, and Create then seeds tenant data once the new row has its id.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using Atlas.Models;
using atlas.Models;
using Atlas.Helpers;
using atlas.Helpers;
using System.Net;
using System.Xml.Serialization;
using Microsoft.Extensions.Options;
using YamlDotNet.Serialization;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Microsoft.FeatureManagement;
using Path = System.IO.Path;
using Atlas.Launcher.Seed;
using Atlas.Launcher;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// Relative templates such as "{id}" and "changeLogo" hang off this prefix, while several actions
/// declare absolute templates starting with /api/tenants that replace it. NoStore with duration
/// zero asks clients and proxies not to keep any response from this controller.
/// </summary>
[Route("/api/tenants")]
[ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true )]
public class TenantsController : Controller
{
    /// <summary>
    /// Shared by every action; tenants, users and the global Config table are all read and written
    /// through this one context.
    /// </summary>
    private readonly ATLASDbContext _context;
    private readonly IMapper _mapper;
    private readonly IUserService _userSvc;
    private readonly IConfigService _configSvc;
    private readonly ITenantService _tenantService;
    private readonly ILogger<TenantsController> _logger;
    /// <summary>
    /// Lower-case extensions accepted by ChangeLogo; the upload's extension is lower-cased before
    /// comparison, so ".PNG" matches ".png".
    /// </summary>
    private readonly string[] _permittedAvatarExtensions = { ".jpg", ".jpeg", ".png" };
    
    /// <summary>
    /// All dependencies come from the container; some actions also take further services as
    /// FromServices parameters instead of fields.
    /// </summary>
    public TenantsController(ATLASDbContext context, IMapper mapper, IUserService userSvc,
        IConfigService configService, ITenantService tenantService, ILogger<TenantsController> logger)
    {
        _context = context;
        _mapper = mapper;
        _userSvc = userSvc;
        _configSvc = configService;
        _tenantService = tenantService;
        _logger = logger;
    }

    /// <summary>
    /// Parses the input with a default YamlDotNet deserializer and reports false only when a
    /// YamlException is thrown; any other exception propagates. NonAction keeps this public method
    /// from being routed as an endpoint. Update calls it only with a non-null string, before model
    /// validation, so malformed CLI configuration gets a plain message.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public bool IsValidYaml(string input)
    {
        try
        {
            var deserializer = new DeserializerBuilder().Build();
            var reader = new StringReader(input);
            // The parsed result is discarded; only whether parsing throws matters.
            deserializer.Deserialize(reader);
            return true;
        }
        catch (YamlDotNet.Core.YamlException)
        {
            return false;
        }
    }

    /// <summary>
    /// Returns one page of tenants with their user counts, for GlobalAdmin only. Every route
    /// segment is required, so the client sends the literal text "undefined" to mean no search.
    /// TotalRecords is counted after filtering but before paging, so with 45 matching tenants
    /// TotalRecords is 45 whatever page SortAndPageQueryExplicit selects for Data.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "GlobalAdmin")]
    [Route("filterTenants/{strSearch}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<object> Filter(string strSearch, string strSortBy, string strDirection, int intPage, int intPageSize)
    {
        // The search segment may still be percent-encoded, so it is decoded first; for example
        // "acme%20corp" becomes "acme corp", and a plus sign also becomes a space.
        strSearch = WebUtility.UrlDecode(strSearch);
        // The query is only composed here. The correlated count of users whose TenantId matches
        // each tenant is carried through the second projection, which flattens it into the four
        // fields returned.
        var data =  _context.Tenants.AsNoTracking()
                    .Select(t => new { t, uCount = _context.AtlasUser.Where( u => u.TenantId == t.Id ).Count()})
                    .Select(t => new {Name = t.t.Name, Id = t.t.Id, DateCreated = t.t.DateCreated, UserCount = t.uCount}).AsQueryable();
        // A search value of exactly "undefined" therefore leaves every tenant in the result.
        if (strSearch != "undefined")
        {
            data = data.Where(t => t.Name.Contains(strSearch) == true);
        }
        // Counted before sorting and paging so the total reflects all filtered rows, not just the
        // page.
        var intTotalRecords = await data.CountAsync();
        // strSortBy and strDirection are passed through as given; sorting and paging are done by
        // the helper.
        data = QueryHelper.SortAndPageQueryExplicit(data, strSortBy, strDirection, intPageSize, intPage);

        var list = await data.ToListAsync();
        var dataPage = new { Data = list, TotalRecords = intTotalRecords };
        return dataPage;
    }
    
    /// <summary>
    /// Creates a tenant from the posted entity, for GlobalAdmin only. Steps run in this order:
    /// model validation, template fix-up, service validation, duplicate name check, audit fields,
    /// encryption of secret fields, staging the insert, optional admin e-mail change, a single
    /// save, cache refresh and seeding.
    /// </summary>
    [HttpPost]
    [Authorize(Roles = "GlobalAdmin")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> Create(
        [FromServices] IOptions<CoreSettings> coreSettings,
        [FromServices] IFeatureManager featureManager,
        [FromServices] UserManager<atlasUser> userManager,
        [FromBody] tenants d,
        CancellationToken cancellationToken = new CancellationToken())
     {
        // Binding and data-annotation errors return 400 with the ModelState dictionary as the
        // body.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        
        // Quick sanity check to ensure the body tag is present, the Rest of the Application Assumes this
        // and will break if it is not present
        if (!d.EmailTemplate.Contains("{{ body }}"))
        {
            // The whole template is replaced, not appended to, so any other content in a template
            // lacking the placeholder is lost.
            d.EmailTemplate = "{{ body }}";
        }

        // Runs after the template fix-up so the service sees the corrected template; its message
        // becomes the 400 body.
        var (isValid, message) = await _tenantService.Validate(d);
        if (!isValid)
        {
            return BadRequest(message);
        }
        
        // Validate the logged user
        var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name, cancellationToken);

        // Exact name match, read untracked because the row is only tested for existence; whether
        // case matters depends on the database collation.
        var existingModel = await _context.Tenants.AsNoTracking()
            .Where(x => x.Name == d.Name)
            .FirstOrDefaultAsync();
        if (existingModel is not null)
        {
            return BadRequest("A tenant with this name already exists.");
        }
        
        // The id found from the signed-in user's name is stamped as both creator and last updater.
        d.CreatedById = strUser;
        d.LastUpdatedById = strUser;
        d.DateCreated = DateTime.UtcNow;
        d.DateLastUpdated = DateTime.UtcNow;
        
        // The same CoreSettings must reach Decrypt in GetCliConfig for stored values to be read
        // back.
        var enc = new Encryptor(coreSettings.Value);
        
        // Each of the ten secret fields is replaced by its Encryptor output before the entity is
        // staged, the same ten fields that Update encrypts.
        d.EmailPassword = enc.Encrypt(d.EmailPassword);
        d.iSlackAPIKey = enc.Encrypt(d.iSlackAPIKey);
        d.iTeamsURL = enc.Encrypt(d.iTeamsURL);
        d.ldapPassword = enc.Encrypt(d.ldapPassword);
        d.adClientId = enc.Encrypt(d.adClientId);
        d.adAuthority = enc.Encrypt(d.adAuthority);
        d.VolpePassword = enc.Encrypt(d.VolpePassword);
        d.CliConfig = enc.Encrypt(d.CliConfig);
        d.EmailOAuthSecret = enc.Encrypt(d.EmailOAuthSecret);
        d.ucfApiKey = enc.Encrypt(d.ucfApiKey);
        
        // Only staged; nothing is written until SaveChangesAsync, so the insert and the admin
        // change below are sent in one call.
        _context.Tenants.Add(d);

        // Any AdminEmail other than the empty string moves the admin account to that address.
        if (d.AdminEmail != String.Empty)
        {
            // The account is picked by the fixed user name "admin" with no tenant filter, so every
            // tenant's AdminEmail targets the same account.
            var user = await _context.AtlasUser
                .Where(us => us.UserName == "admin")
                .FirstOrDefaultAsync(cancellationToken);
            user.Email = d.AdminEmail;
            // NormalizedEmail is kept in step by upper-casing, the form ASP.NET Core Identity uses
            // when looking users up by e-mail.
            user.NormalizedEmail = d.AdminEmail.ToUpper();
            _context.AtlasUser.Update(user);
        }
        
        // Commits the tenant and any admin change together; afterwards EF Core has filled d.Id
        // with the database key.
        await _context.SaveChangesAsync(cancellationToken);
        // The cached tenant list under "User-Tenants" is rebuilt so lookups see the new tenant.
        await _userSvc.RefreshUserTenantCache("User-Tenants", cancellationToken);
        // Seeding needs d.Id, so it must follow the save; because the save has already committed,
        // a seeding failure leaves the tenant stored.
        await _tenantService.SeedTenantDataAsync(d.Id, cancellationToken);
        
        // The response carries the encrypted values of the secret fields, not the plaintext that
        // was posted.
        return Ok(d);
    }

    /// <summary>
    /// Overwrites a tenant's settings from the posted view model. For any caller other than "admin"
    /// the route id is replaced by the caller's own tenant, so neither the route id nor d.Id
    /// chooses the row for them.
    /// </summary>
    [HttpPut("{id}")]
    [Authorize(Roles = "GlobalAdmin, Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> Update(
        [FromServices] IOptions<CoreSettings> coreSettings, int id, 
        [FromServices] IFeatureManager featureManager,
        [FromBody] TenantViewModel d)
    {
        // A missing body is rejected before anything reads d.
        if (d == null)
        {
            return BadRequest("Invalid Model");
        }

        // YAML is checked on the plaintext before encryption; a null CliConfig skips the check and
        // is passed to Encrypt as is.
        if(d.CliConfig != null && !IsValidYaml(d.CliConfig))
        {
            return BadRequest("Invalid YAML format");
        }

        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // Only positivity is checked; d.Id is not compared with the route id and never selects the
        // row.
        if (d.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        // An Administrator of tenant 7 calling PUT /api/tenants/3 therefore edits tenant 7; only
        // the user named "admin" reaches tenant 3.
        if (User.Identity.Name != "admin")
        {
            id = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        }

        // Tracked, unlike most reads here, because the entity is changed in place and saved below.
        var existingModel = await _context.Tenants
            .Where(x => x.Id == id)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();
        // Fetched before the null check so the id is ready for LastUpdatedById.
        var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
        if (existingModel == null)
        {
            return NotFound();
        }
        
        // bEmail causes a breakage in the rest of the application, check that is its enabled that the body tag
        // is always in the Email Template.
        if (d.bEmail)
        {
            // Same replacement as in Create, applied only when e-mail is enabled in the request;
            // otherwise the template is stored as sent.
            if (!d.EmailTemplate.Contains("{{ body }}"))
            {
                d.EmailTemplate = "{{ body }}";
            }
            
            // this is to update the admin user email address
            if (!string.IsNullOrEmpty(d.AdminEmail))
            {
                // Compared with the stored value so the admin account is only touched when the
                // address really changes, and only when bEmail is true.
                if (d.AdminEmail != existingModel.AdminEmail)
                {
                    var user = await _context.AtlasUser
                        .Where(us => us.UserName == "admin")
                        .FirstOrDefaultAsync();
                    user.Email = d.AdminEmail;
                    user.NormalizedEmail = d.AdminEmail.ToUpper();
                    _context.AtlasUser.Update(user);
                }
            }
        }
        
        // Every field is copied from the view model, so a field left out of the request body is
        // overwritten with its default value rather than kept.
        existingModel.DateLastUpdated = DateTime.UtcNow;
        existingModel.LastUpdatedById = strUser;
        existingModel.Name = d.Name;
        existingModel.LoginBanner = d.LoginBanner;
        existingModel.ClassificationLevel = d.ClassificationLevel;
        existingModel.BannerColor = d.BannerColor;
        existingModel.WhiteLabelLogo = d.WhiteLabelLogo;
        existingModel.FooterStyle = d.FooterStyle;
        existingModel.EmailTemplate = d.EmailTemplate;
        existingModel.mAssessments = d.mAssessments;
        existingModel.mAssessmentPlans = d.mAssessmentPlans;
        existingModel.mAssets = d.mAssets;
        existingModel.mCapabilities = d.mCapabilities;
        existingModel.mCases = d.mCases;
        existingModel.mCatalogues = d.mCatalogues;
        existingModel.mCategorization = d.mCategorization;
        existingModel.mCausalAnalysis = d.mCausalAnalysis;
        existingModel.mChanges = d.mChanges;
        existingModel.mComponents = d.mComponents;
        existingModel.mDataCalls = d.mDataCalls;
        existingModel.mExceptions = d.mExceptions;
        existingModel.mEvidence = d.mEvidence;
        existingModel.mIncidents = d.mIncidents;
        existingModel.mInterconnections = d.mInterconnections;
        existingModel.mIssues = d.mIssues;
        existingModel.mPolicies = d.mPolicies;
        existingModel.mPrograms = d.mPrograms;
        existingModel.mProjects = d.mProjects;
        existingModel.mQuestionnaires = d.mQuestionnaires;
        existingModel.mRequests = d.mRequests;
        existingModel.mRequirements = d.mRequirements;
        existingModel.mRisks = d.mRisks;
        existingModel.mSecurityPlans = d.mSecurityPlans;
        existingModel.mSupplyChain = d.mSupplyChain;
        existingModel.mTasks = d.mTasks;
        existingModel.mThreats = d.mThreats;
        existingModel.mThreatModels = d.mThreatModels;
        existingModel.fIssueScreening = d.fIssueScreening;
        existingModel.fAssessmentApproval = d.fAssessmentApproval;
        existingModel.fTaskApproval = d.fTaskApproval;
        existingModel.fDateExtender = d.fDateExtender;
        existingModel.fCalendar = d.fCalendar;
        existingModel.fMyActivity = d.fMyActivity;
        existingModel.fNewsFeed = d.fNewsFeed;
        existingModel.fStatusBoard = d.fStatusBoard;
        existingModel.fCMMC = d.fCMMC;
        existingModel.fAirflowAutomation = d.fAirflowAutomation;
        existingModel.feMASS = d.feMASS;
        existingModel.fWayfinder = d.fWayfinder;
        existingModel.fFinancialRisk = d.fFinancialRisk;
        existingModel.fTimeTravel = d.fTimeTravel;
        existingModel.fItilChanges = d.fItilChanges;
        existingModel.fEvidenceLockerApproval = d.fEvidenceLockerApproval;
        existingModel.bEmail = d.bEmail;
        existingModel.ReplyEmail = d.ReplyEmail;
        existingModel.enableSSL = d.enableSSL;
        existingModel.EmailAddress = d.EmailAddress;
        existingModel.EmailPassword = d.EmailPassword;
        existingModel.AdminEmail = d.AdminEmail;
        existingModel.EmailPort = d.EmailPort;
        existingModel.SmtpServer = d.SmtpServer;
        existingModel.EmailAuthenticationMethod = d.EmailAuthenticationMethod;
        existingModel.EmailOAuthAuthority = d.EmailOAuthAuthority;
        existingModel.EmailOAuthAppId = d.EmailOAuthAppId;
        existingModel.bTeams = d.bTeams;
        existingModel.bNamespace = d.bNamespace;
        existingModel.iTeamsURL = d.iTeamsURL;
        existingModel.bSlack = d.bSlack;
        existingModel.iSlackAPIKey = d.iSlackAPIKey;
        existingModel.iSlackChannel = d.iSlackChannel;
        existingModel.fiPermittedFileExtensions = d.fiPermittedFileExtensions;
        existingModel.fiMaxNumberFiles = d.fiMaxNumberFiles;
        existingModel.ldapEnable = d.ldapEnable;
        existingModel.ldapServer = d.ldapServer;
        existingModel.ldapPort = d.ldapPort;
        existingModel.ldapSSL = d.ldapSSL;
        existingModel.ldapUsername = d.ldapUsername;
        existingModel.ldapPassword = d.ldapPassword;
        existingModel.ldapSearchBase = d.ldapSearchBase;
        existingModel.ldapSearchProperty = d.ldapSearchProperty;
        existingModel.ldapFilter = d.ldapFilter;
        existingModel.ldapDistinguishedName = d.ldapDistinguishedName;
        existingModel.ldapSyncEnable = d.ldapSyncEnable;
        existingModel.ldapFirstNameAttribute = d.ldapFirstNameAttribute;
        existingModel.ldapLastNameAttribute = d.ldapLastNameAttribute;
        existingModel.ldapEmailAttribute = d.ldapEmailAttribute;
        existingModel.ldapJobTitleAttribute = d.ldapJobTitleAttribute;
        existingModel.ldapWorkPhoneAttribute = d.ldapWorkPhoneAttribute;
        existingModel.ldapMobilePhoneAttribute = d.ldapMobilePhoneAttribute;
        existingModel.bADSSO = d.bADSSO;
        existingModel.adRedirectUri = d.adRedirectUri;
        existingModel.bSamlSSO = d.bSamlSSO;
        existingModel.samlConfig = d.samlConfig;
        existingModel.bMitreInspec = d.bMitreInspec;
        existingModel.bVolpe = d.bVolpe;
        existingModel.VolpeUrl = d.VolpeUrl;
        existingModel.VolpeUsername = d.VolpeUsername;
        existingModel.CliConfig = d.CliConfig;
        existingModel.IsRegMLEnabled = d.IsRegMLEnabled;
        existingModel.IsRegMLExplainerEnabled = d.IsRegMLExplainerEnabled;
        existingModel.IsEventPublishingEnabled = d.IsEventPublishingEnabled;
        existingModel.QueueName = d.QueueName;
        existingModel.CurrencyCode = d.CurrencyCode;
        existingModel.BlendedLaborRate = d.BlendedLaborRate;
        existingModel.TokenCost = d.TokenCost;
        existingModel.ForceMultiFactor = d.ForceMultiFactor;
        existingModel.DisablePasswordDistribution = d.DisablePasswordDistribution;
        existingModel.PasswordLength = d.PasswordLength;
        existingModel.RotationFrequency = d.RotationFrequency;
        existingModel.SessionLength = d.SessionLength;
        existingModel.InactivityTimeout = d.InactivityTimeout;
        existingModel.RefreshTokenDuration = d.RefreshTokenDuration;
        existingModel.ConcurrentSessionLimit = d.ConcurrentSessionLimit;
        existingModel.MaxPasswordRetry = d.MaxPasswordRetry;
        existingModel.MfaPrefix = d.MfaPrefix;
        existingModel.LockoutDuration = d.LockoutDuration;
        existingModel.InactiveAccounts = d.InactiveAccounts;
        existingModel.bSyslog = d.bSyslog;
        // The ten secret fields, some already copied plainly above, are set again to their
        // encrypted form, and this is what gets saved; each incoming value is encrypted as
        // received and replaces the stored one.
        var enc = new Encryptor(coreSettings.Value);
        
        existingModel.EmailPassword = enc.Encrypt(d.EmailPassword);
        existingModel.iTeamsURL = enc.Encrypt(d.iTeamsURL);
        existingModel.iSlackAPIKey = enc.Encrypt(d.iSlackAPIKey);
        existingModel.ldapPassword = enc.Encrypt(d.ldapPassword);
        existingModel.adClientId = enc.Encrypt(d.adClientId);
        existingModel.adAuthority = enc.Encrypt(d.adAuthority);
        existingModel.VolpePassword = enc.Encrypt(d.VolpePassword);
        existingModel.CliConfig = enc.Encrypt(d.CliConfig);
        existingModel.EmailOAuthSecret = enc.Encrypt(d.EmailOAuthSecret);
        existingModel.ucfApiKey = enc.Encrypt(d.ucfApiKey);

        // Validate
        var (isValid, message) = await _tenantService.Validate(existingModel);
        // Validation runs on the merged and encrypted entity, so a rejection returns 400 before
        // SaveChangesAsync is reached.
        if (!isValid)
        {
            return BadRequest(message);
        }

        
        // Update marks every column of the tenant modified; the admin user change staged earlier
        // is written by the same SaveChangesAsync.
        _context.Tenants.Update(existingModel);
        await _context.SaveChangesAsync();
        // Keeps the cached tenant list in step with the renamed or reconfigured tenant.
        await _userSvc.RefreshUserTenantCache("User-Tenants");
        
        // clear the cache and return the updated model
        return Ok(existingModel);
    }

    /// <summary>
    /// Returns one tenant mapped to TenantViewModel. As in Update, only the user named "admin" gets
    /// the row for intId; others get their own tenant whatever id they pass, and 404 appears only
    /// when that resolved id has no row.
    /// </summary>
    [HttpGet("{intId}")]
    [Authorize(Roles = "GlobalAdmin, Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> Find(int intId)
    {
        if (User.Identity.Name != "admin")
        {
            intId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        }
        var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == intId).FirstOrDefaultAsync();
        if (d == null)
        {
            return NotFound();
        }

        // The mapping profile decides which entity fields reach the client.
        var model = _mapper.Map<TenantViewModel>(d);
        return Ok(model);
    }

    /// <summary>
    /// Looks up the tenant of any named user. A caller other than "admin" gets 403 unless the named
    /// user belongs to the caller's own tenant, and a missing tenant gives 200 with a null body
    /// rather than 404.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("/api/tenants/findMyTenant/{strUser}")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> FindMyTenantByUser(string strUser)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(strUser);
        // For "admin" the second lookup is skipped by the short-circuit.
        if (User.Identity.Name != "admin" && tenantId != await _userSvc.GetUserTenantByUserName(User.Identity.Name))
        {
            return Forbid();
        }
        var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).FirstOrDefaultAsync();
        if (d == null)
        {
            return Ok(null);
        }

        var model = _mapper.Map<TenantViewModel>(d);
        return Ok(model);
    }

    /// <summary>
    /// Carries no Authorize attribute of its own and returns a small projection for a named user's
    /// tenant: name, banner, single sign-on fields and the multifactor flag. adClientId and
    /// adAuthority come back as stored, which is the Encryptor output written at save time.
    /// </summary>
    [HttpGet]
    [Route("/api/tenants/findMyTenantBasicInfo/{strUser}")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> FindMyTenantBasicInfoByUser(string strUser)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(strUser);
        // Projecting inside the query means only these columns are read from the database.
        var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).Select(x => new {
            Id = x.Id,
            Name = x.Name,
            LoginBanner = x.LoginBanner,
            bADSSO = x.bADSSO,
            adClientId = x.adClientId,
            adAuthority = x.adAuthority,
            adRedirectUri = x.adRedirectUri,
            ForceMultiFactor = x.ForceMultiFactor
        } ).FirstOrDefaultAsync();
        if (d == null)
        {
            return Ok(null);
        }

        return Ok(d);
    }

    [HttpGet]
    [Route("/api/tenants/getSSOTenants")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> GetSsoTenants()
    {
        // Lists every tenant with bADSSO or bSamlSSO set, including samlConfig; unlike the
        // basic-info call it needs no user name.
        var d = await _context.Tenants.Where(d => d.bADSSO == true || d.bSamlSSO == true).AsNoTracking().Select(x => new {
            Id = x.Id,
            Name = x.Name,
            LoginBanner = x.LoginBanner,
            bADSSO = x.bADSSO,
            adClientId = x.adClientId,
            adAuthority = x.adAuthority,
            adRedirectUri = x.adRedirectUri,
            ForceMultiFactor = x.ForceMultiFactor,
            bSamlSso = x.bSamlSSO,
            samlConfig = x.samlConfig
        } ).ToListAsync();

        return Ok(d);
    }

    [HttpGet]
    [Route("/api/tenants/getModuleData")]
    [Authorize]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<string> GetModuleData()
    {
        // ModuleData is a JSON string returned as stored; a missing tenant or a null column yields
        // an empty string instead of 404.
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).Select(x => x.ModuleData).FirstOrDefaultAsync();
        
        return d ?? "";
    }
    
    /// <summary>
    /// Replaces the caller's tenant ModuleData with the posted list serialized by Newtonsoft.Json;
    /// the list is not merged with what was stored, and the new JSON is returned.
    /// </summary>
    [HttpPut]
    [Route("/api/tenants/updateModuleData")]
    [Authorize(Roles = "GlobalAdmin, Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<string> UpdateModuleData([FromBody] List<ModuleValidation> d)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Read untracked, then attached by Update below, which marks all columns of the row
        // modified.
        var tenant = await _context.Tenants.AsNoTracking().Where(p => p.Id == tenantId).FirstOrDefaultAsync();
        var json = Newtonsoft.Json.JsonConvert.SerializeObject(d);
        // Holds the same unindented JSON produced by SerializeObject.
        var jsonFormatted = json;
        
        tenant.ModuleData = jsonFormatted;
        _context.Tenants.Update(tenant);
        await _context.SaveChangesAsync();
        
        return tenant.ModuleData;
    }

    /// <summary>
    /// A GET that writes: reseeds the caller's tenant module data through SeedingUtilities, passing
    /// true as its third argument, and answers with the fixed text "Seeded".
    /// </summary>
    [HttpGet]
    [Route("/api/tenants/resetTenantModuleData")]
    [Authorize(Roles = "Administrator")]
    public async Task<string> ResetTenantModuleData()
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        await SeedingUtilities.SeedTenantModuleDataAsync(_context,tenantId, true);
        return "Seeded";
    }
    
    /// <summary>
    /// Answers a plain GET /api/tenants with the caller's own tenant; any authenticated user can
    /// call it, not only administrators.
    /// </summary>
    [HttpGet]
    [Authorize]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> FindMyTenant()
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).FirstOrDefaultAsync();
        if (d == null)
        {
            return NotFound();
        }

        var model = _mapper.Map<TenantViewModel>(d);
        return Ok(model);
    }
    
    /// <summary>
    /// Maps the caller's tenant to AppConfigViewModel for any authenticated user; missing tenants
    /// give 404.
    /// </summary>
    [HttpGet]
    [Authorize]
    [Route("/api/tenants/config")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<ActionResult<AppConfigViewModel>> Config()
    {
        try
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).FirstOrDefaultAsync();
            if (d == null)
            {
                return NotFound();
            }

            var model = _mapper.Map<AppConfigViewModel>(d);
            return Ok(model);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in Tenant.Config");
            // Arguments are detail, instance, status, title and type, so the problem response
            // carries status 400 with the exception message as its detail.
            return Problem(e.Message, "", 400, "", "");
        }
    }
    
    /// <summary>
    /// Returns the license key from the global configuration, or an empty string when no
    /// configuration row exists.
    /// </summary>
    [HttpGet("/api/tenants/license")]
    public async Task<ActionResult<string>> GetLicense()
    {
        try
        {
            // CancellationToken.None means an aborted request does not cancel the lookup.
            var config = await _configSvc.Find(CancellationToken.None);

            return Ok(config == null ? string.Empty : config.LicenseKey);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in Tenant.GetLicense");
            return Problem(e.Message, "", 400, "", "");
        }
    }
    
    /// <summary>
    /// Reads Domain from the first Config row the database returns; a missing row and a null column
    /// both give an empty string.
    /// </summary>
    [HttpGet("/api/tenants/domain")]
    public async Task<ActionResult<string>> GetDomain()
    {
        try
        {
            var domain = await _context.Config.AsNoTracking().Select(x => x.Domain).FirstOrDefaultAsync();

            if (domain == null) return Ok(string.Empty);
            
            Console.WriteLine(domain);
            return Ok(domain);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in Tenant.GetDomain");
            return Problem(e.Message, "", 400, "", "");
        }
    }

    /// <summary>
    /// Rebuilds the caller's per-tenant user cache, keyed "Users-Tenant-" plus the id (tenant 4
    /// gives "Users-Tenant-4"), and the shared "User-Tenants" cache, then returns the count the
    /// user service reports.
    /// </summary>
    [HttpGet]
    [Route("/api/tenants/getTotalUsers")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<int> GetTotalUsers(CancellationToken cancellationToken = default)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        await _userSvc.RefreshUserCache("Users-Tenant-" + tenantId, Convert.ToInt32(tenantId), cancellationToken);
        await _userSvc.RefreshUserTenantCache("User-Tenants", cancellationToken);
        return await _userSvc.GetUserCount();
    }

    /// <summary>
    /// Reads only the CliConfig column of the caller's tenant and returns it decrypted, so
    /// Administrators see the YAML as stored by Update or UpdateTenantCliConfigByJson.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/api/tenants/getCliConfig")]
    public async Task<IActionResult> GetCliConfig([FromServices] IOptions<CoreSettings> coreSettings)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var d = await _context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).Select(d => new
        {
            d.CliConfig
        }).FirstOrDefaultAsync();
        if (d == null)
        {
            return NotFound();
        }
        var enc = new Encryptor(coreSettings.Value);
        var cli = enc.Decrypt(d.CliConfig);
        return Ok(cli);
    }

    /// <summary>
    /// Reports true only when VIEW_APIS equals "false" in any letter case; for example
    /// VIEW_APIS=FALSE gives true, while unset, empty or VIEW_APIS=no give false.
    /// </summary>
    [HttpGet]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/api/tenants/getAPIViewerDisabled")]
    public IActionResult GetAPIViewerDisabled()
    {
        var state = false;

        var viewApis = Environment.GetEnvironmentVariable("VIEW_APIS");

        if (!string.IsNullOrEmpty(viewApis) && viewApis.ToLower() == "false")
        {
            state = true;
        }
        
        return Ok(state);
    }

    /// <summary>
    /// Delegates to the ITenantService passed to the action rather than the field; any exception
    /// becomes 400 with its message.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/api/tenants/getDetailedCliConfig")]
    public async Task<IActionResult> GetDetailedCliConfig(
        [FromServices] IOptions<CoreSettings> coreSettings,
        [FromServices] ITenantService tenantService,
        CancellationToken cancellationToken = default)
    {
        CliConfigurationModel result;

        try
        {
            result = await tenantService.GetDetailedCliConfig(coreSettings, cancellationToken);
        }
        catch (Exception error)
        {
            return BadRequest(error.Message);
        }

        return Ok(result);
    }

    /// <summary>
    /// Same pattern as the detailed CLI call: the service builds the secrets lists and any
    /// exception becomes 400 with its message.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/api/tenants/getForbiddenAndRequiredSecrets")]
    public async Task<IActionResult> GetRequiredAndForbiddenSecrets(
        [FromServices] ITenantService tenantService, CancellationToken cancellationToken = default)
    {
        SecretsData result;
        try
        {
            result = await tenantService.GetForbiddenAndRequiredSecretsList(cancellationToken);
        }
        catch (Exception error)
        {
            return BadRequest(error.Message);
        }

        return Ok(result);
    }

    /// <summary>
    /// Accepts CLI configuration as a JSON object and stores it as YAML for the caller's tenant.
    /// The JSON text is handed to the YAML deserializer, since a JSON object is also a YAML flow
    /// mapping, and the resulting object is serialized back in YamlDotNet's default block style,
    /// then encrypted and saved.
    /// </summary>
    [HttpPut("updateTenantCliConfigByJSON")]
    [Authorize(Roles = "Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<ActionResult<tenants>> UpdateTenantCliConfigByJson([FromServices] IOptions<CoreSettings> coreSettings, [FromBody] Newtonsoft.Json.Linq.JObject cliConfigJson)
    {
        if (cliConfigJson == null)
        {
            // Null here means the body did not bind to a JSON object.
            return BadRequest("Invalid YAML format resulted in null object");
        }

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var existingModel = await _context.Tenants
            .Where(x => x.Id == tenantId)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();
        
        if (existingModel == null)
        {
            return NotFound();
        }
        
        // Convert JObject to string
        var cliConfig = ((Newtonsoft.Json.Linq.JObject)cliConfigJson).ToString();

        // Deserialize the YAML string to an object
        var deserializer = new DeserializerBuilder().Build();
        // Deserializing without a target type yields generic dictionaries, lists and scalars,
        // which the serializer below writes straight back out.
        var yamlObject = deserializer.Deserialize(new StringReader(cliConfig));

        // Serialize the object to a YAML string
        var serializer = new SerializerBuilder().Build();
        var yaml = serializer.Serialize(yamlObject);
        
        // Replaced two lines below by the encrypted form; only the encrypted YAML is saved.
        existingModel.CliConfig = yaml;
        var enc = new Encryptor(coreSettings.Value);
        existingModel.CliConfig = enc.Encrypt(yaml);
        
        _context.Tenants.Update(existingModel);
        await _context.SaveChangesAsync();
        // Refreshed so later reads through the user service see the updated tenant.
        await _userSvc.RefreshUserTenantCache("User-Tenants");
        
        return Ok(existingModel);
    }

    /// <summary>
    /// Stores an uploaded JPG or PNG as the caller's tenant logo bytes. Checks run from cheapest to
    /// costliest: presence, zero length, size, extension, and only then the tenant lookup.
    /// </summary>
    [Authorize(Roles = "Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [HttpPost("changeLogo")]
    public async Task<IActionResult> ChangeLogo(IFormFile file)
    {
        if (file == null)
        {
            return BadRequest("No file provided.");
        }

        if (file.Length == 0)
        {
            return BadRequest("The file is empty, not a valid file.");
        }

        // One tenth of 1,048,576 bytes, so a 104,857-byte file passes and a 104,858-byte file is
        // rejected.
        const double maxFileSizeInBytes = 104857.6; // 0.1 MB
        if (file.Length > maxFileSizeInBytes)
        {
            return BadRequest("Maximum file size exceeded, must be less than 100 kb.");
        }
        
        // Only the file name's extension is compared; for example "logo.PNG" passes and "logo.gif"
        // is rejected.
        if (_permittedAvatarExtensions.All(s => s != Path.GetExtension(file.FileName).ToLower()))
        {
            return BadRequest("Must be an accepted file type (JPG or PNG).");
        }
        
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Read untracked and attached by Update below, so every column is written along with the
        // new logo.
        var existingModel = await _context.Tenants.AsNoTracking()
            .Where(d => d.Id == tenantId).FirstOrDefaultAsync();
        if (existingModel == null)
        {
            return NotFound();
        }
        
        try
            {
                using (var ms = new MemoryStream())
                {
                    // The whole upload is buffered in memory, bounded by the size check above.
                    await file.CopyToAsync(ms);
                    byte[] fileBytes = ms.ToArray();
                    existingModel.WhiteLabelLogo = fileBytes;
                    _context.Tenants.Update(existingModel);
                    await _context.SaveChangesAsync();
                    // Returns the full tenant entity, not a view model.
                    return Ok(existingModel);
                }
        }
        catch (Exception ex)
        {
            return BadRequest(ex.Message);
        }
    }
    
    /// <summary>
    /// A GET that clears WhiteLabelLogo for the caller's tenant and returns true; any exception
    /// becomes 400 with its message.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/api/tenants/removeLogo")]
    public async Task<IActionResult> RemoveLogo()
    {
        try
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var existingModel = await _context.Tenants.AsNoTracking()
                .Where(d => d.Id == tenantId).FirstOrDefaultAsync();
            if (existingModel == null)
            {
                return NotFound();
            }
            
            existingModel.WhiteLabelLogo = null;
            _context.Tenants.Update(existingModel);
            await _context.SaveChangesAsync();
            return Ok(true);
        }
        catch (Exception e)
        {
            return BadRequest(e.Message);
        }
    }

    /// <summary>
    /// Validates the key through the tenant service and saves it only when valid, passing the
    /// expiration date found during validation; the same model comes back with IsSaved set.
    /// </summary>
    [HttpPost]
    [Route("validateAndSaveUcfApiKey")]
    [Authorize(Roles = "GlobalAdmin, Administrator")]
    public async Task<ActionResult<UcfApiKeySaveModel>> ValidateAndSaveUcfApiKey(
        [FromServices] IOptions<CoreSettings> coreSettings,
        [FromBody] UcfApiKeyModel model)
    {
        try
        {
            // A null body throws when UcfApiKey is read, and the catch below turns that into a 400
            // as well.
            if (string.IsNullOrEmpty(model.UcfApiKey))
            {
                return BadRequest("API Key cannot be empty.");
            }

            var saveModel = await _tenantService.ValidateUcfApiKey(model.UcfApiKey);

            if (!saveModel.IsValid)
            {
                return BadRequest("Invalid API key. Only valid keys can be saved.");
            }

            saveModel.IsSaved = await _tenantService.SaveUcfApiKey(model.UcfApiKey, saveModel.ExpirationDate,
                coreSettings);

            if (!saveModel.IsSaved)
            {
                return BadRequest("Failed to save API Key.");
            }

            return Ok(saveModel);

        }
        catch (Exception e)
        {
            return BadRequest(e.Message);
        }
    }

    /// <summary>
    /// Runs the tenant service's inactive-user processing and returns its result. An exception is
    /// written to the console and answered as 200 with false, so to the caller a failure looks the
    /// same as a false result.
    /// </summary>
    [HttpPost]
    [Route("processInactiveUsers")]
    [Authorize(Roles = "GlobalAdmin, Administrator")]
    public async Task<ActionResult<bool>> ProcessInactiveUsers()
    {
        try
        {
            var state = await _tenantService.ProcessInactiveUsers();
            return Ok(state);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            return Ok(false);
        }
    }
}
