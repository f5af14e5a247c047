/*
 * Builds navigation tree entries for an issue, a monitoring assessment or a policy by reading one
 * record by id and then moving on to its parent. Each method projects the record's Id, Title,
 * ParentId and ParentModule, turns them into a NavigationNode, and passes that node, its child
 * counts and the shared treeData list to CreateNodes. When CheckParent accepts the parent fields,
 * the method awaits Find with the parent's id and module. The same treeData list is handed on, so
 * it gathers the record's entries first and then whatever the parent lookup adds.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class NavigationService : INavigationService
    {

        /// <summary>
        /// Looks up the issue with this id and passes its node to CreateNodes along with the shared
        /// treeData list, then continues with the issue's parent through Find.
        /// </summary>
        public async Task FindIssue(int intId, List<NavigationNode> treeData)
        {
            // Only four columns are selected. FirstOrDefaultAsync yields null when no issue has
            // this Id, so there are no duplicates to choose between.
            var pageResult = await _dataRepository.Read<issues>().Where(x => x.Id == intId).Select(x => new
            {
                x.Id,
                x.Title,
                x.ParentId,
                x.ParentModule
            }).FirstOrDefaultAsync();

            // An unknown id adds nothing to treeData and stops the upward walk without throwing.
            if (pageResult != null)
            {
                // For example, an issue titled "Audit" with Id 7 gets the text "Audit (ID: 7)" and
                // the link "/modules/issues/7".
                var leafNode = new NavigationNode
                {
                    text = pageResult.Title + " (ID: " + pageResult.Id + ")",
                    link = "/modules/issues/" + pageResult.Id,
                    module = "Issue",
                    moduleMappedName = "issues"
                };
                // The counts are requested with the same id and mapped name that CreateNodes
                // receives next, so both refer to the same record.
                ChildrenCounts childrenCount = await GetChildrenCounts(intId, "issues");
                CreateNodes(leafNode, childrenCount, intId, "issues", treeData);

                // CreateNodes has already run, so this record's entries come before anything the
                // parent lookup adds to the same list.
                if (CheckParent(pageResult.ParentModule, pageResult.ParentId)){
                    await Find(pageResult.ParentId, pageResult.ParentModule, treeData);
                }
            }
        }

        /// <summary>
        /// Same steps as FindIssue for a monitoring assessment. Its link path is
        /// "continuous-monitoring", while its module name stays "masterassessments".
        /// </summary>
        public async Task FindMasterAssessment(int intId, List<NavigationNode> treeData)
        {
            var pageResult = await _dataRepository.Read<MasterAssessments>().Where(x => x.Id == intId).Select(x => new
            {
                x.Id,
                x.Title,
                x.ParentId,
                x.ParentModule
            }).FirstOrDefaultAsync();

            if (pageResult != null)
            {
                var leafNode = new NavigationNode
                {
                    text = pageResult.Title + " (ID: " + pageResult.Id + ")",
                    link = "/modules/continuous-monitoring/" + pageResult.Id,
                    module = "masterassessments",
                    moduleMappedName = "masterassessments"
                };
                // The counts are keyed by the module name "masterassessments", not by the
                // "continuous-monitoring" link path.
                ChildrenCounts childrenCount = await GetChildrenCounts(intId, "masterassessments");
                CreateNodes(leafNode, childrenCount, intId, "masterassessments", treeData);

                if (CheckParent(pageResult.ParentModule, pageResult.ParentId))
                {
                    await Find(pageResult.ParentId, pageResult.ParentModule, treeData);
                }
            }
        }

        /// <summary>
        /// Same steps as FindIssue for a policy, whose display module is "Policy" and whose mapped
        /// name is "policies".
        /// </summary>
        public async Task FindPolicy(int intId, List<NavigationNode> treeData)
        {
            var pageResult = await _dataRepository.Read<policies>().Where(x => x.Id == intId).Select(x => new
            {
                x.Id,
                x.Title,
                x.ParentId,
                x.ParentModule
            }).FirstOrDefaultAsync();

            if (pageResult != null)
            {
                var leafNode = new NavigationNode
                {
                    text = pageResult.Title + " (ID: " + pageResult.Id + ")",
                    link = "/modules/policies/" + pageResult.Id,
                    module = "Policy",
                    moduleMappedName = "policies"
                };
                ChildrenCounts childrenCount = await GetChildrenCounts(intId, "policies");
                CreateNodes(leafNode, childrenCount, intId, "policies", treeData);

                // Each level awaits the next, so the call finishes only after the whole parent
                // chain reached through Find has been handled.
                if (CheckParent(pageResult.ParentModule, pageResult.ParentId))
                {
                    await Find(pageResult.ParentId, pageResult.ParentModule, treeData);
                }
            }
        }
    }
}
