/*
 * Reads control implementations and their evidence for list views. The main read runs in two
 * phases. First, a query limited to non-deleted implementations of non-deleted controls is
 * narrowed by the search model and run to get the matching ids and a total count. Then a second
 * query reloads only those ids, sorts and pages them, and projects each row to an anonymous shape
 * with the owner's name and a test count. The evidence read filters by parent module and id and
 * returns flat anonymous rows as objects.
 */
using System.Linq.Expressions;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public sealed partial class ControlImplementationService : IControlImplementationService
    {
        #region Cmmc Control Implementations

        /// <summary>
        /// Gets the control implementations.
        /// </summary>
        /// <param name="search">The search.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;ListView&gt;.</returns>
        public async Task<ListView<object>> Read(SearchModel search, CancellationToken cancellationToken)
        {
            // IgnoreQueryFilters turns off the context's global filters, so deletion is checked by
            // hand on both the implementation and its linked control.
            IQueryable<controlImplementation> query = _dataRepository.Read<controlImplementation>(user: null)
                .Include(control => control.ControlOwner)
                .Include(control => control.Control)
                .IgnoreQueryFilters()
                .Where(control => !control.IsDeleted && !control.Control.IsDeleted)
                .AsSplitQuery();

            // The helper narrows the query using the search model before the ids are collected, so
            // the filtering and the count cover the whole matching set, not one page.
            query = QueryHelper.ControlImplementationBaseQuery(query, search);

            // Get ids and counter
            (List<int> ids, int counter) = await QueryHelper.ExecuteParamSearch(query, search, _dataRepository, "controls");

            // This query does not call IgnoreQueryFilters, so global filters apply again here, and
            // rows come only from the ids found above.
            query = _dataRepository.Read<controlImplementation>(user: null)
                .Include(control => control.ControlOwner)
                .Where(control => ids.Contains(control.Id))
                .AsSplitQuery();

            // Sort and page
            if (search.Sort == "title")
            {
                // "title" and "controlTitle" both sort by the control's Title, and "controlId" and
                // "sortId" both sort by SortId. Any Direction other than exactly "Descending"
                // sorts in ascending order. Paging is applied after ordering, so each page is a
                // slice of the ordered set.
                query = search.Direction == "Descending" ? query.OrderByDescending(x => x.Control.Title) : query.OrderBy(x => x.Control.Title);
                query = QueryHelper.PageQuery(query, search);
            }
            else if (search.Sort == "controlId")
            {
                query = search.Direction == "Descending" ? query.OrderByDescending(x => x.Control.SortId) : query.OrderBy(x => x.Control.SortId);
                query = QueryHelper.PageQuery(query, search);
            }
            else if (search.Sort == "sortId")
            {
                query = search.Direction == "Descending" ? query.OrderByDescending(x => x.Control.SortId) : query.OrderBy(x => x.Control.SortId);
                query = QueryHelper.PageQuery(query, search);
            }
            else if (search.Sort == "controlTitle")
            {
                query = search.Direction == "Descending" ? query.OrderByDescending(x => x.Control.Title) : query.OrderBy(x => x.Control.Title);
                query = QueryHelper.PageQuery(query, search);
            }
            else
            {
                // Any other sort key goes to the shared helper, which does both the sorting and
                // the paging.
                query = QueryHelper.SortAndPageQuery(query, search);
            }

            var ret = new ListView<object>();
            // TotalItems is the count from the first phase, so it reports all matches rather than
            // the size of this page.
            ret.TotalItems = counter;
            // ControlOwner is built as last name, comma, first name; for LastName "L" and
            // FirstName "F" it becomes "L, F". TestCount is worked out in the database query
            // rather than by loading the Tests rows.
            ret.Items = await query.Select(x => new
            {
                x.Id,
                ControlOwner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
                x.ControlOwnerId,
                x.Control.ControlId,
                x.Control.Title,
                x.ParentModule,
                x.Status,
                x.DateLastAssessed,
                x.ParentId,
                x.LastAssessmentResult,
                x.Weight,
                x.Control.SortId,
                TestCount = x.Tests.Count()
            }).ToListAsync(cancellationToken);

            return ret;
        }

        #endregion Cmmc Control Implementations


        /// <summary>
        /// Gets the cmmc control implementation documents.
        /// </summary>
        /// <param name="parentModule">The parent module.</param>
        /// <param name="parentId">The parent identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;List&gt;.</returns>
        public async Task<List<object>> ReadControlEvidence(int parentId, string parentModule, CancellationToken cancellationToken)
        {
            // A row matches only when both parentId and parentModule match and it is not marked
            // deleted; when nothing matches, the result is an empty list.
            var ret = await _dataRepository.Read<controlEvidence>(user: null).Where(x =>
            x.ParentModule == parentModule && x.ParentId == parentId && x.IsDeleted == false)
                            .Select(evidence => new
                            {
                                evidence.Id,
                                evidence.ParentId,
                                evidence.ParentModule,
                                OriginalFileName = evidence.OriginalFilename,
                                ControlEvidenceTitle = evidence.Title,
                                DateCreated = evidence.CreatedTimestamp,
                                DateModified = evidence.LastModifiedTimestamp
                            }).ToListAsync(cancellationToken);

            // The rows are cast to object because the anonymous type cannot be named in the
            // List<object> return type.
            return ret.Cast<object>().ToList();
        }
    }
}
