/*
 * Builds navigation tree entries for assessments, assessment plans and assets. Each method reads
 * one record's id plus its title or name and wraps it in a NavigationNode with display text and a
 * module link. It then passes that node, the record's child counts and the shared treeData list to
 * CreateNodes. Assessments and assets then go to their parent through Find when CheckParent
 * accepts the parent fields, so one call can reach a chain of ancestors with the same list;
 * assessment plans stop at themselves.
 */
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace atlas.Services
{
    public partial class NavigationService : INavigationService
    {
        private async Task FindAssessment(int intId, List<NavigationNode> treeData)
        {
            // Projects only the fields needed for the node and the parent step; an unknown id
            // yields null and the method adds nothing.
            var assessment = await _dataRepository
                                     .Read<assessments>()
                                     .Where(x => x.Id == intId)
                                     .Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
                                     .FirstOrDefaultAsync();

            if (assessment is not null)
            {
                // For example, title "Q3 Audit" with id 7 gives text "Q3 Audit (ID: 7)" and link
                // "/modules/assessments/7".
                NavigationNode node = new()
                {
                    text = $"{assessment.Title} (ID: {assessment.Id})",
                    link = $"/modules/assessments/{assessment.Id}",
                    moduleMappedName = "assessments",
                    module = "Assessment"

                };

                // CreateNodes runs before the parent lookup, so this record is handled before any
                // of its ancestors.
                ChildrenCounts counts = await GetChildrenCounts(intId, "assessments");
                CreateNodes(node, counts, intId, "assessments", treeData);
                if (CheckParent(assessment.ParentModule, assessment.ParentId))
                {
                    await Find(assessment.ParentId, assessment.ParentModule, treeData);
                }

                node = null;
            }
        }

        private async Task FindAssessmentPlan(int intId, List<NavigationNode> treeData)
        {
            // Only id and title are read, because plans take no parent step here.
            var assessmentPlan = await _dataRepository
                                        .Read<AssessmentPlan>()
                                        .Where(x => x.Id == intId)
                                        .Select(x => new { x.Id, x.Title })
                                        .FirstOrDefaultAsync();

            if (assessmentPlan is not null)
            {
                NavigationNode node = new()
                {
                    text = $"{assessmentPlan.Title} (ID: {assessmentPlan.Id})",
                    link = $"/modules/assessmentplans/{assessmentPlan.Id}",
                    module = "Assessment Plan",
                    moduleMappedName = "assessmentplans"

                };

                ChildrenCounts counts = await GetChildrenCounts(intId, "assessmentplans");
                CreateNodes(node, counts, intId, "assessmentplans", treeData);
                node = null;
            }
        }

        private async Task FindAsset(int intId, List<NavigationNode> treeData)
        {
            var asset = await _dataRepository
                                      .Read<Atlas.Models.assets>()
                                      .Where(x => x.Id == intId)
                                      .Select(x => new { x.Id, x.Name, x.ParentId, x.ParentModule })
                                      .FirstOrDefaultAsync();
            if (asset is not null)
            {
                NavigationNode node = new NavigationNode
                {
                    text = $"{asset.Name} (ID: {asset.Id})",
                    link = $"/modules/assets/{asset.Id}",
                    module = "Asset",
                    moduleMappedName = "assets"
                };
                ChildrenCounts counts = await GetChildrenCounts(intId, "assets");
                CreateNodes(node, counts, intId, "assets", treeData);
                // Find is awaited, so the ancestor lookup finishes before this method returns.
                if (CheckParent(asset.ParentModule, asset.ParentId))
                {
                    await Find(asset.ParentId, asset.ParentModule, treeData);
                }

                node = null;
            }
        }
    }
}
