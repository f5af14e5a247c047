/*
 * Serves read-only HTTP endpoints over control implementation records. Each handler filters the
 * repository's controlImplementation set by parent module and parent id, by its own id, or by
 * search criteria, then returns a projection as JSON. Search builds its query in stages: status
 * exclusion, sorting, owner, service and id filters, counting, paging and projection. It then adds
 * a relative-time label to each row. Several handlers return 400 on invalid model state, or log
 * the exception and return 400 with a generic message.
 */
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace atlas.Controllers
{
    public partial class ControlImplementationController : Controller
    {
        // GET
        [HttpGet("byParent/{strModule}/{intParentId}")]
        public async Task<IActionResult> GetImplementationsForControl([FromRoute] string strModule, [FromRoute] int intParentId)
        {
            // Binding errors, such as a non-numeric intParentId, make the model state invalid, and
            // the errors are returned as a 400.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

           try
           {
               // ParentId is always paired with ParentModule in this controller, so a parent is
               // identified by both values. No match gives an empty array with 200, not a 404.
               var dbRead = await _dataRepository.Read<controlImplementation>(ci => ci.ParentId == intParentId && ci.ParentModule == strModule)
                                                  .ToListAsync();

               return Ok(dbRead);
           }
           catch (Exception ex)
           {
                _logger.LogError(ex.Message, ex);
                // The client only gets generic text; exception details go to the log.
                return BadRequest("Error retrieving records, see log for more information.");
           } 
           
        }

         /// <summary>
         /// Walks from a component to its mapped assets, then to the implementations whose parent
         /// is each of those assets.
         /// </summary>
         [HttpGet("componentAssetImplementations/{intId}")]
        public async Task<IActionResult> GetComponentAssetImplementations([FromRoute] int intId)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Collects the asset ids mapped to the component; an unmapped component gives an empty
            // list.
            var AssetIds = await _dataRepository.Read<AssetMappings>().Where(am => am.ComponentId == intId)
                                                  .Select(am => am.AssetId).ToListAsync();

            List<object> allReferences = new();

            // Issues one database query per asset id, each awaited before the next begins.
            foreach (var am in AssetIds)
            {
                var dbRead = _dataRepository.Read<Models.controlImplementation>().Where(x => x.ParentId == am && x.ParentModule == "assets")
                                                  .Select(r => new { r.DateLastAssessed, r.LastAssessmentResult, r.Status, r.ControlID,
                                                    ControlOwner = r.ControlOwner.FullName, AvatarUrl = r.ControlOwner.Avatar })
                                                  .ToListAsync();

                var data = await dbRead;
                // Each asset's list is added as one element, so the response is an array of
                // arrays. Assets with no implementations are skipped, so outer positions do not
                // line up with AssetIds. Example: assets 4 and 9, where only 9 has two rows, gives
                // [[row, row]].
                if (data.Count > 0)
                {
                    allReferences.Add(data);
                }
            }

            // This handler has no try block, so database exceptions are not turned into the 400
            // message used elsewhere.
            return Ok(allReferences);
        }

        /// <summary>
        /// comps binds from repeated query keys, e.g. ?comps=3&amp;comps=7.
        /// </summary>
        [HttpGet("componentImplementations")]
        public async Task<IActionResult> GetComponentImplementations([FromQuery] int[] comps)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

           try
           {
               // comps.Contains becomes an SQL IN list; an empty comps array matches nothing.
               var dbRead = await _dataRepository.Read<controlImplementation>().Where(x => comps.Contains(x.ParentId) && x.ParentModule == "components")
                                                .Select(x => new { x.Id, x.ControlID, x.Status, x.ParentId, x.ParentModule }).ToListAsync();

               // Unlike byParent, an empty result here returns 404 rather than an empty array.
               if (dbRead.Count > 0)
               {
                   return Ok(dbRead);
               }

               return NotFound();
           }
           catch(Exception ex)
           {
               _logger.LogError(ex.Message, ex);
               return BadRequest("Error retrieving records, see log for more information.");
           }
        }

         [HttpGet("serviceControlQuestions/{id}")]
        public async Task<IActionResult> GetControlQuestions([FromRoute] int id)
        {
            // Starts from the one implementation with this id and follows its ServiceId through
            // category assignments, categories and the category-to-control map to the service
            // controls. Implementations of each control and their answer maps are then
            // left-joined, so a control with no implementation still yields a row. rciy is joined
            // but not projected; Distinct is applied to the projected rows.
            var query = (from i in _dataRepository.Read<controlImplementation>() where i.Id == id
                            join ca in _dataRepository.Read<serviceCategoryAssignment>()
                                on i.ServiceId equals ca.ServiceId
                            join rcc in _dataRepository.Read<serviceControlCategory>()
                                on ca.ServiceControlCategoryId equals rcc.Id
                            join rck in _dataRepository.Read<controlServiceControlCategoryMap>()
                                on rcc.Id equals rck.serviceControlCategoryId
                            join rc in _dataRepository.Read<serviceControl>()
                                on rck.serviceControlId equals rc.Id
                            join rci in _dataRepository.Read<controlImplementation>()
                                on rc equals rci.ServiceControl
                                into rciGroup
                            from rci in rciGroup.DefaultIfEmpty()
                            join rciy in _dataRepository.Read<controlImplementationAnswerMap>()
                                on rci equals rciy.controlImplementation
                                into rciyGroup
                            from rciy in rciyGroup.DefaultIfEmpty()
                            select new
                            {
                                // Answer comes from the left-joined rci, so it is null when the
                                // control has no implementation. Attachments are those with parent
                                // module "controlImplementations" and that implementation's id,
                                // and each one carries the whole rci.
                                QuestionId = rc.Id,
                                Question = rc.Question,
                                Answer = rci.Answer,
                                Attachments = _dataRepository.Read<attachment>()
                                .Where(a => a.ParentModule == "controlImplementations" && a.ParentId == rci.Id)
                                .Select(a => new
                                {
                                    a.Id,
                                    a.FileName,
                                    a.FilePath,
                                    a.ModifiedDate,
                                    rci
                                })
                            }).Distinct();
            // There is no model state check or try block here, so query failures propagate from
            // this await.
            var dbRead = await query.ToListAsync();

            return Ok(dbRead);
        }

        [HttpGet("file/{id}"), Produces("application/json", Type = typeof(controlImplementation))]
        public async Task<IActionResult> GetImplementationsFileById([FromRoute] int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

           try
           {
               // Same shape as the asset projection: the owner is flattened to name and avatar.
               // Records are matched under the "fileRecords" parent module.
               var dbRead = await _dataRepository.Read<controlImplementation>().Where(x => x.ParentId == id && x.ParentModule == "fileRecords")
                                                .Select(r => new { r.DateLastAssessed, r.LastAssessmentResult, r.Status, r.ControlID,
                                                    ControlOwner = r.ControlOwner.FullName, AvatarUrl = r.ControlOwner.Avatar }).ToListAsync();

               return Ok(dbRead);

           }
           catch(Exception ex)
           {
               _logger.LogError(ex.Message, ex);
               return BadRequest("Error retrieving records, see log for more information.");
           }    
        }

         [HttpGet("{id}")]
        public async Task<IActionResult> GetImplementationById([FromRoute] int id)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

           try
           {
               // The result is a list even though it is filtered by one id, so the client always
               // receives an array. AssetComponents is filled by a subquery only for parents in
               // "assets"; other modules get an empty list. Null ParentModule and ParentTitle
               // become "".
               var dbRead = await _dataRepository.Read<controlImplementation>(x => x.Id == id)
                                  .Include(x => x.ControlOwner)
                                  .OrderByDescending(x => x.AssessmentDate)
                                  .ThenBy(x => x.Question)
                                  .Select(ci => new
                                    {
                                        ci.Id,
                                        ci.ControlID,
                                        ci.CaseLongName,
                                        ControlQuestion = ci.ControlDetail.ControlQuestion ?? "Undefined",
                                        ControlDetail = new
                                        {
                                            ci.ControlDetail.ControlQuestion,
                                            ci.ControlDetail.ControlType
                                        },
                                        ci.Alerts,
                                        ci.LastAssessmentResult,
                                        ci.DateImplementationLastEdited,
                                        ci.Status,
                                        ci.Answer,
                                        ci.DateLastAssessed,
                                        ci.ParentId,
                                        ParentModule = ci.ParentModule ?? "",
                                        ParentTitle = ci.ParentTitle ?? "",
                                        AssetComponents = ci.ParentModule == "assets" ?
                                                        _dataRepository.Read<AssetMappings>()
                                                                        .Where(am => am.AssetId == ci.ParentId)
                                                                        .Select(am => new
                                                                        {
                                                                            am.Component.Id,
                                                                            am.Component.Name
                                                                        }).ToList<object>() : new List<object>(),
                                        ci.ControlOwner.FullName,
                                        ci.ControlOwner.Avatar
                                    }).ToListAsync();

               return Ok(dbRead);

           }
           catch(Exception ex)
           {
               _logger.LogError(ex.Message, ex);
               return BadRequest("Error retrieving records, see log for more information.");
           }    
        }

          [HttpPost("search")]
        public async Task<IActionResult> Search([FromBody] SearchModel s)
        {
            try
            {
                // Rows whose Status equals s.status are excluded. The same s.status later picks
                // which date drives the labels.
                var query = _dataRepository.Read<controlImplementation>(x => x.Status != s.status);
                    // Only names in this list are passed to the string-based OrderBy. The check
                    // uses the lowercased s.sort, but OrderBy receives s.sort as given. A null
                    // s.sort throws here and ends in the catch block.
                    if (new[] { "assessmentdate", "assessmentstartdate", "assessmentduedate", 
                                "datelastassessed", "dateimplementationlastedited", "lastassessmentresult", 
                                "startdate", "startsAfter", "startsBefore", "startsin", 
                                "status" }.Contains(s.sort.ToLower()))
                    {
                            // Only the exact value "asc" sorts ascending; any other sortAsc value
                            // sorts descending.
                            query = s.sortAsc == "asc" ? query.OrderBy(s.sort) : query.OrderByDescending(s.sort);
                    }
                    else
                    {
                        // Sort names not in the list fall back to newest AssessmentDate first.
                        query = query.OrderByDescending(e => e.AssessmentDate);
                    }

                    // userOnly takes precedence: when it is true, userId is ignored and rows are
                    // limited to the current _atlasUser.
                    if(s.userOnly == true) query = query.Where(x => x.ControlOwnerId == _atlasUser.Id);
                        else if (!string.IsNullOrEmpty(s.userId)) query = query.Where(x => x.ControlOwnerId == s.userId);

                    if(!string.IsNullOrEmpty(s.serviceName)) query = query.Where(x => x.Service.Name == s.serviceName);

                    // A ciId of 0 means no id filter.
                    if(s.ciId != 0) query = query.Where(x => x.Id == s.ciId);
                
                // The count is taken after filtering but before paging, so totalElements is the
                // full match count.
                var total = await query.CountAsync();

                // A pageSize of 0 means everything on one page. It is written back into s, so the
                // totalPages division uses it too.
                if(s.pageSize == 0) s.pageSize = total;

                // From here on, query holds only the requested page, so both the projection and
                // the dateDef lookup see only this page's rows.
                query = query.Page(s.currentPage, s.pageSize);
                // itemIndicator starts empty and is replaced per row with a copy in the loop
                // below.
                var projectedQuery = query.Select(s => new
                {
                    s.Id,
                    s.CaseLongName,
                    ControlQuestion = s. ControlDetail.ControlQuestion ?? "Undefined",
                    ControlDetail = new
                    {
                        s.ControlDetail.ControlQuestion,
                        s.ControlDetail.ControlType
                    },
                    Status = s.Status ?? "Undefined",
                    AssessmentResult = s.LastAssessmentResult ?? "Undefined",
                    s.AssessmentDate,
                    s.AssessmentStartDate,
                    s.AssessmentDueDate,
                    s.DateImplementationLastEdited,
                    s.DateLastAssessed,
                    s.StartDate,
                    ControlOwner = new
                    {
                        s.ControlOwner.FullName,
                        AvatarUrl = s.ControlOwner.Avatar,
                        s.ControlOwner.Id
                    },
                    ChangeRequest = s.ChangeRequest != null ? new { s.ChangeRequest.Status, s.ChangeRequest.Id} : null,
                    Service = s.Service != null ? new { s.Service.Name, s.Service.Id} : null,
                    Program = s.Program != null ? new { s.Program.Name, s.Program.Id} : null,
                    itemIndicator = ""
                });

                // Page 1 measures from now. Later pages take dateDef from this page's rows, with
                // null dates replaced by now. For "Complete" the rows are ordered by earliest
                // AssessmentDate, otherwise by latest AssessmentStartDate. In both cases the value
                // read is the first row's AssessmentStartDate.
                if(s.currentPage > 1)
                {
                    var dt = query.Select(s => new { AssessmentStartDate = s.AssessmentStartDate ?? DateTime.Now, AssessmentDate = s.AssessmentDate ?? DateTime.Now });
                    if(s.status == "Complete") dt = dt.OrderBy(x => x.AssessmentDate); else dt = dt.OrderByDescending(x => x.AssessmentStartDate);

                    s.dateDef = dt.Select(s => s.AssessmentStartDate).FirstOrDefault();
                }
                else s.dateDef = DateTime.Now;

                // This await materialises the page; the count and the dateDef lookup already ran
                // as separate queries.
                var dbRead = await projectedQuery.ToListAsync();
                var data = new List<object>();

                foreach(var r in dbRead)
                {
                    // A row lacking the date that drives its label ("Complete" uses
                    // AssessmentDate, others AssessmentStartDate) is kept with an empty
                    // itemIndicator.
                    if(s.status == "Complete" ? r.AssessmentDate == null : r.AssessmentStartDate == null)
                    {
                        data.Add(r);
                        continue;
                    }
                    // startsIn is the fractional day difference from dateDef. It is stored on s
                    // and overwritten for each row.
                    if(s.status == "Complete") s.startsIn = (r.AssessmentDate! - s.dateDef).Value.TotalDays;
                                        else s.startsIn = (r.AssessmentStartDate! - s.dateDef).Value.TotalDays;

                    string itemIndicator;
                    // Examples: 0.5 days gives TimeSpan 12h, "Starts in 12 Hours". 2.7 floors to
                    // 2, "Starts in 2 Days". 0 or -0.3 gives "Started Today". -2.2 floors to -3,
                    // giving "Started 3 Days Ago".
                    if(s.startsIn > 0 && s.startsIn < 1)
                    {
                        TimeSpan t = TimeSpan.FromDays(s.startsIn);
                        itemIndicator = $"Starts in {t.Hours} Hours";
                    }
                    else if(s.startsIn >= 1) itemIndicator = $"Starts in {Math.Abs(Math.Floor(s.startsIn))} Days";
                    else if(s.startsIn > -1) {itemIndicator = "Started Today"; }
                    else itemIndicator = $"Started {Math.Abs(Math.Floor(s.startsIn))} Days Ago";

                    // A with expression on the anonymous type copies the row with only
                    // itemIndicator changed.
                    data.Add(r with { itemIndicator = itemIndicator });
                }

                // totalPages rounds up; for example, 45 matches with pageSize 20 gives 3.
                var response = new ListView<object>()
                {
                    message = "Success",
                    status = 200,
                    totalElements = total,
                    totalPages = (int)Math.Ceiling((double)total / s.pageSize),
                    data = data
                };
                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message, ex);
                // The body reports status 500, but the HTTP response is sent as 400 by BadRequest.
                var response = new ListView<object>()
                {
                    message = "Error Querying. Please see logs for more information",
                    status = 500
                };

                return BadRequest(response);
            }
        }     
    }
}
