using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace Atlas.Controllers
{
    /// <summary>
    /// This API will be accessed by administrators to configure Webhook Subscriptions
    /// </summary>
    [Authorize]
    [Route("/api/webhooks")]
    public class WebhookController : Controller
    {
        /// <summary>
        /// The context is held but no action here uses it directly.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IWebhookService _webhookService;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly IEventSubscriberService _eventSubscriberService;
        private readonly IEventTopicService _eventTopicService;
        /// <summary>
        /// This API will be accessed by administrators to configure Webhook Subscriptions
        /// </summary>
        /// <param name="context">DB context object</param>
        /// <param name="webhookService">Services for Webhook</param>
        public WebhookController(ATLASDbContext context, IWebhookService webhookService, IMapper mapper,
                     IUserService userSvc, IEventSubscriberService eventSubscriberService, IEventTopicService eventTopicService)
        {
            _context = context;
            _webhookService = webhookService;
            _mapper = mapper;
            _userSvc = userSvc;
            _eventSubscriberService = eventSubscriberService;
            _eventTopicService = eventTopicService;
        }

        /// <summary>
        /// Create a web hook subscription
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        [Route("/api/webhooks/subscription")]
        public async Task<ActionResult<WebhooksViewModel>> Create([FromBody] WebhookCreateModel webHook)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Tenant and user are looked up from the signed-in name on each call, so a
            // subscription is always tied to the caller's own tenant and never to one given in the
            // body.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Topic validity is checked only after the user lookups, so an unknown topic still
            // costs two lookups before the 400.
            if (!_eventTopicService.IsValid(webHook.EventTopic))
            {
                return BadRequest("Invalid Event Topic");
            }

            // Unlike the tag link actions, service exceptions are not caught here and surface as
            // server errors.
            var created = await _webhookService.Create(webHook, userId, tenantId);
            WebhooksViewModel webhooksViewModel = _mapper.Map<WebhooksViewModel>(created);
            return Ok(webhooksViewModel);
        }

        /// <summary>
        /// Update a web hook subscription
        /// </summary>
        [HttpPut]
        [Authorize(Roles = "Administrator")]
        [Route("/api/webhooks/{id}")]
        public async Task<ActionResult<WebhooksViewModel>> Update(int id, [FromBody] WebhookUpdateModel webHook)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Validation runs before the id check, but its message is returned only when the body
            // id is positive.
            string validation = WebhookService.Validate(webHook);
            // This checks the id in the body, not the route id; the route id is what the service
            // is given, and nothing here requires the two to match.
            if (webHook.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (!string.IsNullOrEmpty(validation))
            {
                return BadRequest(validation);
            }

            var updated = await _webhookService.Update(id, webHook, userId, tenantId);
            WebhooksViewModel webhooksViewModel = _mapper.Map<WebhooksViewModel>(updated);
            return Ok(webhooksViewModel);
        }

        /// <summary>
        /// Get the list of webhook subscriptions configured by administrators
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator")]
        [Route("/api/webhooks/list")]
        public async Task<ActionResult<List<WebhooksViewModel>>> GetAll()
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The list is filtered by the caller's tenant, so administrators never see other
            // tenants' subscriptions.
            var webhooks = await _webhookService.GetAll(tenantId);
            var webhooksViewModels = _mapper.Map<List<WebhooksViewModel>>(webhooks);
            return Ok(webhooksViewModels);
        }

        /// <summary>
        /// Delete the webhook subscription by passing Id
        /// </summary>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var result = await _webhookService.Delete(id, tenantId);
            // A negative service result means not found; zero or more counts as success, and that
            // number is returned in the body.
            if (result >= 0)
                return Ok(result);
            else
                return NotFound();
        }

        /// <summary>
        /// This method allows to enable the webhook subscription configured by the administrator
        /// </summary>
        /// <param name="id">The ID of the configured webhook subscription</param>
        /// <returns>The Status Code will be 200 if notification is enabled successfully, In case of failure, 404 will be returned</returns>
        [HttpPut]
        [Authorize(Roles = "Administrator")]
        [Route("/api/webhooks/subscription/enable/{id}")]
        public async Task<IActionResult> Enable(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            var result = await _webhookService.Enable(id, userId, tenantId);
            // On success the body is the requested id, not the service result; a negative result
            // gives 404.
            if (result >= 0)
                return Ok(id);
            else
                return NotFound();
        }

        /// <summary>
        /// This method allows to disable the webhook subscription configured by the administrator
        /// </summary>
        /// <param name="id">The ID of the configured webhook subscription</param>
        /// <returns>The Status Code will be 200 if notification is disabled successfully, In case of failure, 404 will be returned</returns>
        [HttpPut]
        [Authorize(Roles = "Administrator")]
        [Route("/api/webhooks/subscription/disable/{id}")]
        public async Task<IActionResult> Disable(int id)
        {
            // No user id is taken here, unlike Enable, so the service receives only the
            // subscription id and tenant.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var result = await _webhookService.Disable(id, tenantId);
            if (result >= 0)
                return Ok(id);
            else
                return NotFound();
        }
    }
}
