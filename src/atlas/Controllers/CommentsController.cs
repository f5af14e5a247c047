/*
 * Serves HTTP endpoints that list, create, edit and delete comments attached to a parent record,
 * which is identified by an ID and a module name and can be narrowed to a part type and part ID.
 * Every query is filtered by the tenant from the injected RequestContext. New or edited entities
 * get that tenant and the caller's user ID from the two private static helpers before going to
 * IAtlasDataRepository.AddOrUpdate. Reads and the delete use ATLASDbContext directly, while saves
 * and update lookups go through the repository. Each created comment, single or batched, is
 * followed by an audit entry for its parent through IHistoryService. Results are mapped to
 * CommentViewModel with AutoMapper.
 */
using System.Net.Http.Headers;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Atlas.Application.Entities;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Net.Http.Headers;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Atlas.RepositoryContracts;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Applied at class level, so every action below needs the request to pass authorization.
    /// </summary>
    [Authorize]
    [Route("/api/comments")]
    public class CommentsController(
        ATLASDbContext context,
        IMapper mapper,
        IUserService userSvc,
        IHistoryService historyService,
        IAtlasDataRepository atlasDataRepository,
        RequestContext requestContext)
        : Controller
    {
        private readonly ATLASDbContext context = context;
        private readonly IMapper mapper = mapper;
        private readonly IUserService userSvc = userSvc;
        private readonly IHistoryService _historyService = historyService;
        private readonly IAtlasDataRepository _atlasDataRepository = atlasDataRepository;
        /// <summary>
        /// Supplies the TenantId and UserId used in every filter and stamp below; UserId is read
        /// with the null-forgiving operator, so no null check happens in this controller.
        /// </summary>
        private readonly RequestContext _requestContext = requestContext;

        [HttpGet]
        [Route("/api/comments/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<CommentViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            // Read-only, so no change tracking is needed; User is included so the mapping can use
            // the related user. Oldest comments come first, and because Update resets CommentDate,
            // an edited comment moves to the end.
            var c = await context.Comments.AsNoTracking()
                .Include(x => x.User)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(t => t.ParentId == intParentID && t.ParentModule == strModule)
                .OrderBy(s => s.CommentDate)
                .ToListAsync();

            // Both branches return 200, so a parent with no comments gets an empty list, not 404.
            if (c.Count > 0)
            {
                var commentViewModel = mapper.Map<List<CommentViewModel>>(c);
                return Ok(commentViewModel);
            }

            return Ok(new List<CommentViewModel>());
        }

        [HttpGet]
        [Route("/api/comments/getAllByPart/{intParentID}/{strModule}/{strType}/{strPart}")]
        public async Task<IEnumerable<CommentViewModel>> GetAllByPart(int intParentID, string strModule, string strType, string strPart)
        {
            // All four route segments must match exactly; the plain return type means the result
            // is always 200, with an empty list when nothing matches.
            var c = await context.Comments.AsNoTracking()
                .Include(x => x.User)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => x.ParentId == intParentID && x.ParentModule == strModule
                            && x.PartType == strType && x.PartId == strPart)
                .OrderBy(s => s.CommentDate)
                .ToListAsync();

            var commentViewModels = mapper.Map<List<CommentViewModel>>(c);

            return commentViewModels;
        }

        [HttpPost]
        public async Task<ActionResult<CommentViewModel>> Create([FromBody] CommentCreateModel comment)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // CommentDate is set from the server clock, not from the request body.
            var newComment = new comments
            {
                UserId = _requestContext.UserId!,
                Comment = comment.Comment,
                CommentDate = DateTime.UtcNow,
                PartId = comment.PartId,
                PartType = comment.PartType,
                ParentID = comment.ParentID,
                ParentModule = comment.ParentModule,
            };
            // The tenant comes from the request context, so a body cannot place a comment in
            // another tenant.
            var newCommentUpdate = UpdateCommentForCreation(newComment, _requestContext.UserId!, _requestContext.TenantId);
            var createdComment = await _atlasDataRepository.AddOrUpdate(newCommentUpdate);
            // Runs only after AddOrUpdate returns, so an exception during the save skips the audit
            // entry.
            await _historyService.CreateAuditLog(comment.ParentModule, comment.ParentID, "Comment");

            // Maps the entity returned by the repository, not the one built above.
            var commentViewModel = mapper.Map<CommentViewModel>(createdComment);
            return Ok(commentViewModel);
        }

        [HttpPut]
        public async Task<ActionResult<CommentViewModel>> Update([FromBody] CommentUpdateModel c)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Restricted to the caller's tenant and to comments the caller owns, so another user's
            // comment yields 404. Ordering by Id makes the pick deterministic if several rows
            // match.
            var comment = await _atlasDataRepository.Read<comments>()
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => x.Id == c.Id)
                .Where(x => x.UserId == _requestContext.UserId)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (comment == null)
            {
                return NotFound();
            }

            // Every editable field is overwritten, including the parent and part, so a request can
            // move the comment to another record.
            comment.UserId = _requestContext.UserId!;
            comment.Comment = c.Comment;
            comment.CommentDate = DateTime.UtcNow;
            comment.PartId = c.PartId;
            comment.PartType = c.PartType;
            comment.ParentID = c.ParentID;
            comment.ParentModule = c.ParentModule;
            // Touches only the last-updated fields, so DateCreated and CreatedById keep their
            // original values.
            var updatedLinkForSaving = UpdateCommentForUpdate(comment, _requestContext.UserId!, _requestContext.TenantId);
            var updatedComment = await _atlasDataRepository.AddOrUpdate(updatedLinkForSaving);
            var commentViewModel = mapper.Map<CommentViewModel>(updatedComment);
            return Ok(commentViewModel);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Tracked query, which Remove needs. Unlike Update, the filter is the tenant and ID
            // only.
            var comment = await context.Comments
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (comment == null)
            {
                return NotFound();
            }

            context.Comments.Remove(comment);
            await context.SaveChangesAsync();
            // Echoes the deleted ID back in the response.
            return Ok(ID);
        }

        [HttpPost("batchCreate")]
        public async Task<ActionResult<List<CommentViewModel>>> BatchCreate([FromBody] List<CommentCreateModel> comments)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // All entities are built first and then saved in one AddOrUpdate call.
            var newComments = new List<comments>();
            foreach (var comment in comments)
            {
                var newComment = new comments
                {
                    UserId = _requestContext.UserId!,
                    Comment = comment.Comment,
                    CommentDate = DateTime.UtcNow,
                    PartId = comment.PartId,
                    PartType = comment.PartType,
                    ParentID = comment.ParentID,
                    ParentModule = comment.ParentModule,
                };
                var newCommentUpdate = UpdateCommentForCreation(newComment, _requestContext.UserId!, _requestContext.TenantId);
                newComments.Add(newCommentUpdate);
            }
            await _atlasDataRepository.AddOrUpdate<comments>(newComments);
            // One audit entry per comment: three new comments on the same parent write three
            // entries.
            foreach (var comment in newComments)
            {
                await _historyService.CreateAuditLog(comment.ParentModule, comment.ParentID, "Comment");
            }
            var commentViewModels = mapper.Map<List<CommentViewModel>>(newComments);
            return Ok(commentViewModels);
        }

        /// <summary>
        /// Mutates and returns the same instance. DateCreated and DateLastUpdated each read UtcNow
        /// separately, so they can differ by a few ticks.
        /// </summary>
        private static comments UpdateCommentForCreation(comments existingComment, string userId, int tenantId)
        {
            existingComment.DateCreated = DateTime.UtcNow;
            existingComment.DateLastUpdated = DateTime.UtcNow;
            existingComment.CreatedById = userId;
            existingComment.LastUpdatedById = userId;
            existingComment.TenantsId = tenantId;
            return existingComment;
        }

        /// <summary>
        /// Leaves the creation fields alone, so it suits entities loaded from storage.
        /// </summary>
        private static comments UpdateCommentForUpdate(comments existingComment, string userId, int tenantId)
        {
            existingComment.DateLastUpdated = DateTime.UtcNow;
            existingComment.LastUpdatedById = userId;
            existingComment.TenantsId = tenantId;
            return existingComment;
        }

        [HttpPut("batchUpdate")]
        public async Task<ActionResult<List<CommentViewModel>>> BatchUpdate([FromBody] List<CommentUpdateModel> comments)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Fetches every requested comment in one query instead of one query per item.
            var commentIds = comments.Select(x => x.Id).ToList();
            var copmments = await _atlasDataRepository.Read<comments>()
                .Where(x => x.TenantsId == _requestContext.TenantId && commentIds.Contains(x.Id))
                .ToListAsync();
            var updatedComments = new List<comments>();
            foreach (var comment in comments)
            {
                // Matching happens in memory. If the body repeats an ID, both items resolve to the
                // same entity and the later item's values win.
                var existingComment = copmments.FirstOrDefault(x => x.Id == comment.Id);
                if (existingComment == null)
                {
                    // Returns before AddOrUpdate runs, so one unknown ID stops the whole batch
                    // from being saved by this method.
                    return NotFound($"Unable to find comment ID {comment.Id}");
                }

                // UserId comes from each body item, while LastUpdatedById below comes from the
                // request context.
                existingComment.UserId = comment.UserId;
                existingComment.Comment = comment.Comment;
                existingComment.CommentDate = DateTime.UtcNow;
                existingComment.PartId = comment.PartId;
                existingComment.PartType = comment.PartType;
                existingComment.ParentID = comment.ParentID;
                existingComment.ParentModule = comment.ParentModule;
                var updatedLinkForSaving = UpdateCommentForUpdate(existingComment, _requestContext.UserId!, _requestContext.TenantId);
                updatedComments.Add(updatedLinkForSaving);
            }

            // One save for the whole batch; no audit entries are written for updates.
            await _atlasDataRepository.AddOrUpdate<comments>(updatedComments);
            var commentViewModels = mapper.Map<List<CommentViewModel>>(updatedComments);
            return Ok(commentViewModels);
        }
    }
}
