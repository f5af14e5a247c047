/*
 * Builds a navigation tree by looking up a data call, evidence or exception record by id, turning
 * it into a NavigationNode whose text is the title plus id and whose link points to that record's
 * module page. Each Find method loads child counts for the record and passes them, the node and
 * the shared treeData list to CreateNodes. Data calls and exceptions then hand their parent id and
 * module to Find when CheckParent accepts them, so one call can walk up through ancestors and add
 * each one to the same list. GetChildRecords returns one ordered page of records whose ParentId
 * and ParentModule match a given parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.ServiceContracts;
using atlas.Models;
using Atlas.Entities.EntityContracts;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class NavigationService : INavigationService
    {
        #region Find Implementations

        #region DataCall

        public async Task FindDataCall(int intId, List<NavigationNode> treeData)
        {
            // Only the id, title and parent fields are selected; FirstOrDefaultAsync yields null
            // when no row matches, and then nothing is added to treeData.
            var result = await _dataRepository.Read<datacalls>().Where(x => x.Id == intId)
                .Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
                .FirstOrDefaultAsync();

            if (result != null)
            {
                var node = new NavigationNode
                {
                    text = result.Title + " (ID: " + result.Id + ")",
                    link = "/modules/datacalls/" + result.Id,
                    module = "DataCall",
                    moduleMappedName = "datacalls"
                };

                // The module key string must match moduleMappedName so child counts and nodes
                // refer to the same module.
                var childrenCounts = await GetChildrenCounts(intId, "datacalls");
                CreateNodes(node, childrenCounts, intId, "datacalls", treeData);

                // The recursion ends once CheckParent rejects the parent fields; each ancestor
                // found adds to the same treeData.
                if (CheckParent(result.ParentModule, result.ParentId))
                    await Find(result.ParentId, result.ParentModule, treeData);
            }
        }

        #endregion

        #region Evidence

        public async Task FindEvidence(int intId, List<NavigationNode> treeData)
        {
            // Evidence selects no parent fields, so the upward walk always stops at an evidence
            // record.
            var result = await _dataRepository.Read<Evidence>().Where(x => x.Id == intId)
                .Select(x => new { x.Id, x.Title }).FirstOrDefaultAsync();

            if (result != null)
            {
                var node = new NavigationNode
                {
                    text = result.Title + " (ID: " + result.Id + ")",
                    link = "/modules/evidence/" + result.Id,
                    module = "Evidence",
                    moduleMappedName = "evidence"
                };

                var childrenCounts = await GetChildrenCounts(intId, "evidence");
                CreateNodes(node, childrenCounts, intId, "evidence", treeData);
            }
        }

        #endregion

        #region Exceptions

        public async Task FindExceptions(int intId, List<NavigationNode> treeData)
        {
            var result = await _dataRepository.Read<exceptions>()
                .Where(x =>
                    x.Id == intId)
                .Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
                .FirstOrDefaultAsync();

            if (result != null)
            {
                var node = new NavigationNode
                {
                    text = result.Title + " (ID: " + result.Id + ")",
                    link = "/modules/exceptions/" + result.Id,
                    module = "Exception",
                    moduleMappedName = "exceptions"
                };

                var childrenCounts = await GetChildrenCounts(intId, "exceptions");
                CreateNodes(node, childrenCounts, intId, "exceptions", treeData);

                if (CheckParent(result.ParentModule, result.ParentId))
                    await Find(result.ParentId, result.ParentModule, treeData);
            }
        }

        #endregion

        #endregion

        #region Get

        private async Task<List<TModel>> GetChildRecords<TModel>(int id, string moduleName, int skip, int pageSize,
            Expression<Func<TModel, object>>[] includes, Expression<Func<TModel, string>> orderBy)
            where TModel : class, IEntity, IAccessPermissions
        {
            // The ordering is applied before Skip and Take, so pages follow a fixed order; with
            // skip 20 and pageSize 10 the call returns the 21st to 30th matching children.
            var query = _dataRepository.Read<TModel>().OrderBy(orderBy)
                .Where(record => record.ParentId == id && record.ParentModule == moduleName);

            // Each expression adds one eager load; an empty array adds none.
            foreach (var include in includes) query = query.Include(include);

            return await query.Skip(skip).Take(pageSize).ToListAsync();
        }

        #endregion
    }
}
