/*
 * Builds navigation data for records inside the partial NavigationService. One generic helper
 * pages through the records that a parent record's canned filter selects. A family of look-up
 * methods each turn one record's references into branch nodes for a navigation tree. Each look-up
 * loads its record through ModuleIntegrationAPI.GetById with a fixed module key and, if the record
 * exists, appends NavigationNode entries to a list the caller passes in. The look-ups keep no
 * state of their own, so that list is their only output. Node labels come from nameof on entity
 * members or types, so renaming a member also changes its label at compile time.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using LinqKit;
using System.Reflection;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.Entities.EntityContracts;
using Atlas.Application.Interfaces;
using Atlas.Models.Contracts;
using Atlas.Utilities;



namespace atlas.Services
{

    public partial class NavigationService : INavigationService
    {
        #region Parents

        /// <summary>
        /// Returns one page of the records that belong to a parent record. The parent is loaded
        /// with the given id and module name. Its CannedFilter is turned into a filter expression
        /// for T, and that expression, the paging values, the includes and the ordering are handed
        /// to _moduleService.Paginate. T must be a class that implements both IEntity and
        /// IAccessPermissions, so both the expression builder and the pager can work with it.
        /// </summary>
        private async Task<List<T>> GetChildRecords<T>(int id, string moduleName, int skip, int pageSize,
         Expression<Func<T, object>>[] includes, Expression<Func<T, string>> orderBy) where T : class, IEntity, IAccessPermissions
        {
            // The parent is loaded first because its CannedFilter, not the id itself, decides
            // which records count as its children. Without the parent there is nothing to filter
            // by.
            T? parent = await ModuleIntegrationAPI.GetById(id, moduleName);
            if (parent == null)
            {
                // An unknown id gives an empty list rather than an exception, and no query is run.
                // A caller therefore cannot tell a missing parent from a parent whose filter
                // matches nothing.
                return [];
            }

            // The filter text and the module name are both passed to the builder, so the same
            // CannedFilter can produce a different expression for a different module.
            var expressionTree = FilterExpressionTree.CreateExpressionTree<T>(parent.CannedFilter, moduleName);
            // skip, pageSize, includes and orderBy are forwarded unchanged and are not checked
            // here. Zero, negative or very large paging values reach Paginate exactly as the
            // caller sent them. Paginate is called without await, so its result is already a list
            // when this line finishes.
            var records = _moduleService.Paginate<T>(expressionTree, skip, pageSize, includes, orderBy);

            // The list from Paginate is returned as it is, with no extra sorting or trimming, so
            // the order set by orderBy is kept.
            return records;
        }


        #endregion Parents

        #region TreeData

        /// <summary>
        /// Adds the references of an assessment plan as branch nodes. The record is fetched with
        /// the module key "assessments", which MasterAssessmentLookUp also uses. The two methods
        /// differ only in which members of the fetched record they read. If no record has the id,
        /// treeData is left untouched.
        /// </summary>
        private async Task AssessmentPlanLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisAssessmentPlan = await ModuleIntegrationAPI.GetById(intId, "assessments");

            if (thisAssessmentPlan != null)
            {
                // Each node takes its Id from a foreign-key value on the record and its Name from
                // the matching navigation member, so the label and the key always refer to the
                // same relation. Nodes appear in treeData in the order these Add calls run.
                treeData.Add(new NavigationNode { Id = thisAssessmentPlan.FacilityId, Name = nameof(AssessmentPlan.Facility), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessmentPlan.OrganizationId, Name = nameof(AssessmentPlan.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessmentPlan.LeadAssessorId, Name = nameof(AssessmentPlan.LeadAssessor), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessmentPlan.ReportAuthorId, Name = nameof(AssessmentPlan.ReportAuthor), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessmentPlan.LeadAssessorId, Name = nameof(AssessmentPlan.LeadAssessor), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessmentPlan.RootAssessmentId, Name = nameof(AssessmentPlan.RootAssessment), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = 0, Name = nameof(AssessmentPlan.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = 0, Name = nameof(AssessmentPlan.Implementation), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = 0, Name = nameof(AssessmentPlan.Component), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = 0, Name = nameof(AssessmentPlan.Requirement), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds an asset's organization, location and linked component as branch nodes. It reads
        /// the record fetched with the "assets" key, and appends nothing when that record is
        /// missing.
        /// </summary>
        private async Task AssetLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisAsset = await ModuleIntegrationAPI.GetById(intId, "assets");

            if (thisAsset != null)
            {
                // OrganizationId and LocationId are copied straight into the node Id. Whatever
                // value they hold, including a default value, becomes the node's Id without any
                // check.
                treeData.Add(new NavigationNode { Id = thisAsset.OrganizationId, Name = nameof(Asset.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAsset.LocationId, Name = nameof(Asset.Location), ParentId = nameof(intId), IsBranch = true });
                // LinkedComponent is a collection, but only one node is made for it, using the id
                // of its first element. If the collection is empty, FirstOrDefault gives the
                // default value of the id type, so the node is still added.
                treeData.Add(new NavigationNode { Id = thisAsset.LinkedComponent.Select(y => y.Id).FirstOrDefault(), Name = nameof(Asset.LinkedComponent), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds three references of a capability from the "capabilities" record: its parent
        /// capability, its implementation status and its functional owner. The parent capability
        /// appears as a node like any other reference, so the tree shows one level up without
        /// walking further.
        /// </summary>
        private async Task CapabilityLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisCapability = await ModuleIntegrationAPI.GetById(intId, "capabilities");

            if (thisCapability != null)
            {
                treeData.Add(new NavigationNode { Id = thisCapability.ParentCapabilityId, Name = nameof(Capability.ParentCapability), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCapability.ImplementationStatusId, Name = nameof(Capability.ImplementationStatus), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCapability.FunctionalOwnerId, Name = nameof(Capability.FunctionalOwner), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the assignee, case owner and organization of the "cases" record as branch nodes.
        /// All three are plain foreign-key values copied into Id, and the list is unchanged when
        /// the case is not found.
        /// </summary>
        private async Task CaseLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisCase = await ModuleIntegrationAPI.GetById(intId, "cases");

            if (thisCase != null)
            {
                treeData.Add(new NavigationNode { Id = thisCase.AssigneeId, Name = nameof(Case.Assignee), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCase.CaseOwnerId, Name = nameof(Case.CaseOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCase.OrganizationId, Name = nameof(Case.Organization), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds eight references of a control catalog, read from the "catalogues" record. They
        /// cover import groups, family, organization, parent, priority, profile and source
        /// catalogue.
        /// </summary>
        private async Task CatalogueLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisControlCatalog = await ModuleIntegrationAPI.GetById(intId, "catalogues");

            if (thisControlCatalog != null)
            {
                // The two import-group values are used directly as node ids and labelled with
                // their own member names. They are not paired with a separate navigation member,
                // unlike the other nodes here.
                treeData.Add(new NavigationNode { Id = thisControlCatalog.CCIImportGroup, Name = nameof(ControlCatalog.CCIImportGroup), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisControlCatalog.CyberQrmImportGroup, Name = nameof(ControlCatalog.CyberQrmImportGroup), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisControlCatalog.FamilyId, Name = nameof(ControlCatalog.Family), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisControlCatalog.OrganizationId, Name = nameof(ControlCatalog.Organization), ParentId = nameof(intId), IsBranch = true });
                // ParentId here is the catalog's own parent reference, copied into the node's Id.
                // It is a different thing from the node's ParentId property set on the same line.
                treeData.Add(new NavigationNode { Id = thisControlCatalog.ParentId, Name = nameof(ControlCatalog.Parent), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisControlCatalog.PriorityId, Name = nameof(ControlCatalog.Priority), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisControlCatalog.ProfileId, Name = nameof(ControlCatalog.Profile), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisControlCatalog.SourceCatalogueId, Name = nameof(ControlCatalog.SourceCatalogue), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the consideration, level, impact and provider references of a categorization from
        /// the "categorizations" record. Each reference becomes one branch node in the order
        /// written.
        /// </summary>
        private async Task CategorizationLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisCategorization = await ModuleIntegrationAPI.GetById(intId, "categorizations");

            if (thisCategorization != null)
            {
                treeData.Add(new NavigationNode { Id = thisCategorization.ConfidentialityControlConsiderationId, Name = nameof(Categorization.ConfidentialityControlConsideration), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCategorization.ConfidentialityLevelId, Name = nameof(Categorization.ConfidentialityLevel), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCategorization.IntegrityLevelId, Name = nameof(Categorization.IntegrityLevel), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCategorization.SelectedImpactId, Name = nameof(Categorization.SelectedImpact), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCategorization.ServiceProviderId, Name = nameof(Categorization.ServiceProvider), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the six references of a causal analysis from the "causalanalysis" record: asset,
        /// assignee, incident, project, root cause and stakeholder.
        /// </summary>
        private async Task CausalLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisCausalAnalysis = await ModuleIntegrationAPI.GetById(intId, "causalanalysis");

            if (thisCausalAnalysis != null)
            {
                treeData.Add(new NavigationNode { Id = thisCausalAnalysis.AssetId, Name = nameof(CausalAnalysis.Asset), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCausalAnalysis.AssigneeId, Name = nameof(CausalAnalysis.Assignee), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCausalAnalysis.IncidentId, Name = nameof(CausalAnalysis.Incident), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCausalAnalysis.ProjectId, Name = nameof(CausalAnalysis.Project), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCausalAnalysis.RootCauseId, Name = nameof(CausalAnalysis.RootCause), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisCausalAnalysis.StakeholderId, Name = nameof(CausalAnalysis.Stakeholder), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds seventeen references of a change record fetched with the "changes" key: the
        /// project, the people involved, the evidence items for each plan and test step, and the
        /// lessons learned. This is the largest set of nodes any single look-up appends.
        /// </summary>
        private async Task ChangeLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisChange = await ModuleIntegrationAPI.GetById(intId, "changes");

            if (thisChange != null)
            {
                treeData.Add(new NavigationNode { Id = thisChange.ProjectId, Name = nameof(Change.Project), ParentId = nameof(intId), IsBranch = true });
                // Several Ids here come from members without an Id suffix, such as RequestedBy,
                // ApprovedBy, ImplementedBy and VerifiedBy. Their labels name the related user
                // navigation instead, so the label text differs from the member that supplies the
                // key.
                treeData.Add(new NavigationNode { Id = thisChange.RequestedBy, Name = nameof(Change.RequestedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.ApprovedBy, Name = nameof(Change.ApprovedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.AssigneeId, Name = nameof(Change.Assignee), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.ImplementedBy, Name = nameof(Change.ImplementedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.VerifiedBy, Name = nameof(Change.VerifiedByUser), ParentId = nameof(intId), IsBranch = true });
                // The plan and test members used as ids are labelled with their Evidence
                // navigations. Each node therefore points at an evidence record even though the
                // key member's name does not say so.
                treeData.Add(new NavigationNode { Id = thisChange.ImplementationPlan, Name = nameof(Change.ImplementationPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.CheckOutPlan, Name = nameof(Change.CheckOutPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.ImplementationTestPlan, Name = nameof(Change.ImplementationTestPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.ImplementationTestResults, Name = nameof(Change.ImplementationTestResultsEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.AuthorizationToProceedEvidenceId, Name = nameof(Change.AuthorizationToProceedEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.RapidAssessmentPlanEvidenceId, Name = nameof(Change.RapidAssessmentPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.BackoutPlanId, Name = nameof(Change.BackOutPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.BackoutTestPlanId, Name = nameof(Change.BackOutTestPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.BackOutTestResults, Name = nameof(Change.BackOutTestResultsEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.CheckInPlan, Name = nameof(Change.CheckInPlanEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisChange.LessonsLearnedId, Name = nameof(Change.LessonsLearned), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the owner and the security plan of a component from the "components" record as two
        /// branch nodes.
        /// </summary>
        private async Task ComponentLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisComponent = await ModuleIntegrationAPI.GetById(intId, "components");

            if (thisComponent != null)
            {
                treeData.Add(new NavigationNode { Id = thisComponent.ComponentOwnerId, Name = nameof(Component.ComponentOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisComponent.SecurityPlanId, Name = nameof(Component.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the assignee, data source, default group, organization and project of a data call
        /// from the "datacalls" record.
        /// </summary>
        private async Task DatacallLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisDataCall = await ModuleIntegrationAPI.GetById(intId, "datacalls");

            if (thisDataCall != null)
            {
                treeData.Add(new NavigationNode { Id = thisDataCall.AssigneeId, Name = nameof(DataCall.Assignee), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisDataCall.DataSourceId, Name = nameof(DataCall.DataSource), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisDataCall.DefaultGroupId, Name = nameof(DataCall.DefaultGroup), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisDataCall.OrganizationId, Name = nameof(DataCall.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisDataCall.ProjectId, Name = nameof(DataCall.Project), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the owner and the security plan of an evidence record fetched with the "evidence"
        /// key. The key is singular, unlike most module keys in this file.
        /// </summary>
        private async Task EvidenceLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisEvidence = await ModuleIntegrationAPI.GetById(intId, "evidence");

            if (thisEvidence != null)
            {
                treeData.Add(new NavigationNode { Id = thisEvidence.EvidenceOwnerId, Name = nameof(Evidence.EvidenceOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisEvidence.SecurityPlanId, Name = nameof(Evidence.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds ten references of an exception record from the "exceptions" key. Ids from
        /// CreatedBy, ApprovedBy, DisapprovedBy and MitigatedBy are labelled with their ...User
        /// navigations, the same way ChangeLookUp pairs user keys with user labels.
        /// </summary>
        private async Task ExceptionLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisException = await ModuleIntegrationAPI.GetById(intId, "exceptions");

            if (thisException != null)
            {
                treeData.Add(new NavigationNode { Id = thisException.ApprovedBy, Name = nameof(Exception.ApprovedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.ChangeId, Name = nameof(Exception.Change), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.ComponentId, Name = nameof(Exception.Component), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.CreatedBy, Name = nameof(Exception.CreatedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.DisapprovedBy, Name = nameof(Exception.DisapprovedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.JustificationEvidenceId, Name = nameof(Exception.JustificationEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.MitigatedBy, Name = nameof(Exception.MitigatedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.OrganizationId, Name = nameof(Exception.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.ProjectId, Name = nameof(Exception.Project), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisException.SeverityId, Name = nameof(Exception.Severity), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the component, control, evidence, owner, requirement and security plan of an
        /// implementation from the "implementations" record.
        /// </summary>
        private async Task ImplementationLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisImplementation = await ModuleIntegrationAPI.GetById(intId, "implementations");

            if (thisImplementation != null)
            {
                treeData.Add(new NavigationNode { Id = thisImplementation.ComponentId, Name = nameof(Implementation.Component), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisImplementation.ControlId, Name = nameof(Implementation.Control), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisImplementation.EvidenceId, Name = nameof(Implementation.Evidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisImplementation.ImplementationOwnerId, Name = nameof(Implementation.ImplementationOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisImplementation.RequirementId, Name = nameof(Implementation.Requirement), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisImplementation.SecurityPlanId, Name = nameof(Implementation.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds five references of an incident from the "incidents" record. ClosedBy supplies the
        /// id for the ClosedByUser label.
        /// </summary>
        private async Task IncidentLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisIncident = await ModuleIntegrationAPI.GetById(intId, "incidents");

            if (thisIncident != null)
            {
                treeData.Add(new NavigationNode { Id = thisIncident.AssigneeId, Name = nameof(Incident.Assignee), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIncident.CaseId, Name = nameof(Incident.Case), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIncident.ClosedBy, Name = nameof(Incident.ClosedByUser), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIncident.OrganizationId, Name = nameof(Incident.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIncident.ProjectId, Name = nameof(Incident.Project), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds a single node for an interconnection: its authorization status, read from the
        /// "interconnections" record.
        /// </summary>
        private async Task InterconnectLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisInterconnect = await ModuleIntegrationAPI.GetById(intId, "interconnections");

            if (thisInterconnect != null)
            {
                treeData.Add(new NavigationNode { Id = thisInterconnect.AuthorizationStatusId, Name = nameof(Interconnection.AuthorizationStatus), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds fifteen references of an issue from the "issues" record. These include people,
        /// buffers, ownership, parent issue, preventative action, project and root cause.
        /// </summary>
        private async Task IssueLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisIssue = await ModuleIntegrationAPI.GetById(intId, "issues");

            if (thisIssue != null)
            {
                treeData.Add(new NavigationNode { Id = thisIssue.AssetId, Name = nameof(Issue.Asset), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.AssigneeId, Name = nameof(Issue.Assignee), ParentId = nameof(intId), IsBranch = true });
                // CompletedBy and ScreenedBy supply both the Id and the label. The label therefore
                // names the key member itself rather than a navigation, unlike the other nodes in
                // this method.
                treeData.Add(new NavigationNode { Id = thisIssue.CompletedBy, Name = nameof(Issue.CompletedBy), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.DueDateBufferId, Name = nameof(Issue.DueDateBuffer), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.FacilityId, Name = nameof(Issue.Facility), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.FunctionalOwnerId, Name = nameof(Issue.FunctionalOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.ItOwnerId, Name = nameof(Issue.ItOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.OrganizationId, Name = nameof(Issue.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.OwnerId, Name = nameof(Issue.Owner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.OwnershipBufferId, Name = nameof(Issue.OwnershipBuffer), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.ParentId, Name = nameof(Issue.Parent), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.PreventativeActionId, Name = nameof(Issue.PreventativeAction), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.ProjectId, Name = nameof(Issue.Project), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.RootCauseId, Name = nameof(Issue.RootCause), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisIssue.ScreenedBy, Name = nameof(Issue.ScreenedBy), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds seven references of an assessment from the same "assessments" key as
        /// AssessmentPlanLookUp. These are assessors, template, plan, type, framework and
        /// organization. AssessmentPlanId links back to the plan, whose own references
        /// AssessmentPlanLookUp lists.
        /// </summary>
        private async Task MasterAssessmentLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisAssessment = await ModuleIntegrationAPI.GetById(intId, "assessments");

            if (thisAssessment != null)
            {
                treeData.Add(new NavigationNode { Id = thisAssessment.LeadAssessorId, Name = nameof(Assessment.LeadAssessor), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessment.ReportAuthorId, Name = nameof(Assessment.ReportAuthor), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessment.AssessmentCountTemplateId, Name = nameof(Assessment.AssessmentCountTemplate), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessment.AssessmentPlanId, Name = nameof(Assessment.AssessmentPlan), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessment.AssessmentTypeId, Name = nameof(Assessment.AssessmentType), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessment.FrameworkId, Name = nameof(Assessment.Framework), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisAssessment.OrganizationId, Name = nameof(Assessment.Organization), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds one node for a policy. Its Id comes from UpdatedBy, and its label is the
        /// LastUpdator navigation name.
        /// </summary>
        private async Task PolicyLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisPolicy = await ModuleIntegrationAPI.GetById(intId, "policies");

            if (thisPolicy != null)
            {
                treeData.Add(new NavigationNode { Id = thisPolicy.UpdatedBy, Name = nameof(Policy.LastUpdator), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the data collection, assignee and owner of a profile from the "profiles" record.
        /// </summary>
        private async Task ProfileLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisProfile = await ModuleIntegrationAPI.GetById(intId, "profiles");

            if (thisProfile != null)
            {
                treeData.Add(new NavigationNode { Id = thisProfile.DataCollectionId, Name = nameof(Profile.DataCollection), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProfile.ProfileAssigneeId, Name = nameof(Profile.ProfileAssignee), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProfile.ProfileOwnerId, Name = nameof(Profile.ProfileOwner), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the outcome library and physical security library of a program from the "programs"
        /// record as two branch nodes.
        /// </summary>
        private async Task ProgramLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisProgram = await ModuleIntegrationAPI.GetById(intId, "programs");

            if (thisProgram != null)
            {
                treeData.Add(new NavigationNode { Id = thisProgram.OutcomeLibraryId, Name = nameof(Program.OutcomeLibrary), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProgram.PhysicalSecurityLibraryId, Name = nameof(Program.PhysicalSecurityLibrary), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the default group, facility, initiative, organization and risk acceptance authority
        /// of a project from the "projects" record.
        /// </summary>
        private async Task ProjectLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisProject = await ModuleIntegrationAPI.GetById(intId, "projects");

            if (thisProject != null)
            {
                treeData.Add(new NavigationNode { Id = thisProject.DefaultGroupId, Name = nameof(Project.DefaultGroup), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProject.FacilityId, Name = nameof(Project.Facility), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProject.InitiativeId, Name = nameof(Project.Initiative), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProject.OrganizationId, Name = nameof(Project.Organization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisProject.RiskAcceptanceAuthorityId, Name = nameof(Project.RiskAcceptanceAuthority), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the four change-related references of a request from the "requests" record. Each Id
        /// comes from a ...ChangesId member and is labelled with the matching navigation.
        /// </summary>
        private async Task RequestLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisRequest = await ModuleIntegrationAPI.GetById(intId, "requests");

            if (thisRequest != null)
            {
                treeData.Add(new NavigationNode { Id = thisRequest.FacilityProjectsChangesId, Name = nameof(Request.FacilityProjectsChanges), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRequest.OtherRequestChangesId, Name = nameof(Request.OtherRequestChanges), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRequest.RequestChangesId, Name = nameof(Request.RequestChanges), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRequest.RequestsChangesId, Name = nameof(Request.RequestsChanges), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the applicability, control, owner and security plan of a requirement from the
        /// "requirements" record.
        /// </summary>
        private async Task RequirementLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisRequirement = await ModuleIntegrationAPI.GetById(intId, "requirements");

            if (thisRequirement != null)
            {
                treeData.Add(new NavigationNode { Id = thisRequirement.ApplicabilityId, Name = nameof(Requirement.Applicability), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRequirement.ControlId, Name = nameof(Requirement.Control), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRequirement.RequirementOwnerId, Name = nameof(Requirement.RequirementOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRequirement.SecurityPlanId, Name = nameof(Requirement.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the assessment, cost currency and security plan of a risk from the "risks" record
        /// as three branch nodes.
        /// </summary>
        private async Task RiskLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisRisk = await ModuleIntegrationAPI.GetById(intId, "risks");

            if (thisRisk != null)
            {
                treeData.Add(new NavigationNode { Id = thisRisk.AssessmentId, Name = nameof(Risk.Assessment), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRisk.CostCurrencyId, Name = nameof(Risk.CostCurrency), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisRisk.SecurityPlanId, Name = nameof(Risk.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the implementation owner, security plan and control owner of a security control
        /// from the "securitycontrols" record.
        /// </summary>
        private async Task SecurityControlLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisSecurityControl = await ModuleIntegrationAPI.GetById(intId, "securitycontrols");

            if (thisSecurityControl != null)
            {
                treeData.Add(new NavigationNode { Id = thisSecurityControl.ImplementationOwnerId, Name = nameof(SecurityControl.ImplementationOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityControl.SecurityPlanId, Name = nameof(SecurityControl.SecurityPlan), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityControl.SecurityControlOwnerId, Name = nameof(SecurityControl.SecurityControlOwner), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds seventeen references of a security plan from the "securityplans" record. They cover
        /// categorizations, evidence, assessments, project data, risk category, owners and special
        /// factors.
        /// </summary>
        private async Task SecurityPlanLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisSecurityPlan = await ModuleIntegrationAPI.GetById(intId, "securityplans");

            if (thisSecurityPlan != null)
            {
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.ConfidentialityCategorizationId, Name = nameof(SecurityPlan.ConfidentialityCategorization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.DeclarationEvidenceId, Name = nameof(SecurityPlan.DeclarationEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.EAuthenticationLevelId, Name = nameof(SecurityPlan.EAuthenticationLevel), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.IntegrityCategorizationId, Name = nameof(SecurityPlan.IntegrityCategorization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.LatestAssessmentId, Name = nameof(SecurityPlan.LatestAssessment), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.LatestSubmittedForReviewAssessmentId, Name = nameof(SecurityPlan.LatestSubmittedForReviewAssessment), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.OtherSecurityCategorizationGuidelinesId, Name = nameof(SecurityPlan.OtherSecurityCategorizationGuidelines), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.PrivacyElementsId, Name = nameof(SecurityPlan.PrivacyElements), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.ProjectId, Name = nameof(SecurityPlan.Project), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.ProjectNumberId, Name = nameof(SecurityPlan.ProjectNumber), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.PublicServicingRequirementEvidenceId, Name = nameof(SecurityPlan.PublicServicingRequirementEvidence), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.RiskCategoryId, Name = nameof(SecurityPlan.RiskCategory), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.SecurityCategorizationId, Name = nameof(SecurityPlan.SecurityCategorization), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.SecurityPlanOwnerId, Name = nameof(SecurityPlan.SecurityPlanOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.SpecialFactorsId, Name = nameof(SecurityPlan.SpecialFactors), ParentId = nameof(intId), IsBranch = true });
                // SystemOwner and SystemOwnerId each get their own node, and each label is the
                // member name taken as it stands.
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.SystemOwner, Name = nameof(SecurityPlan.SystemOwner), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSecurityPlan.SystemOwnerId, Name = nameof(SecurityPlan.SystemOwnerId), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the asset, component and project of a supply-chain record fetched with the
        /// "supplychain" key.
        /// </summary>
        private async Task SupplyChainLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisSupplyChain = await ModuleIntegrationAPI.GetById(intId, "supplychain");

            if (thisSupplyChain != null)
            {
                treeData.Add(new NavigationNode { Id = thisSupplyChain.AssetId, Name = nameof(SupplyChain.Asset), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSupplyChain.ComponentId, Name = nameof(SupplyChain.Component), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisSupplyChain.ProjectId, Name = nameof(SupplyChain.Project), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the project and work type of a task from the "tasks" record as two branch nodes.
        /// </summary>
        private async Task TaskLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisTask = await ModuleIntegrationAPI.GetById(intId, "tasks");

            if (thisTask != null)
            {
                // nameof is applied to type names here, not to members of a task type. The labels
                // are therefore the plain type names "Project" and "TaskType", and the Id for the
                // second node comes from WorkTypeId.
                treeData.Add(new NavigationNode { Id = thisTask.ProjectId, Name = nameof(Project), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisTask.WorkTypeId, Name = nameof(TaskType), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds the project and owner of a threat from the "threats" record.
        /// </summary>
        private async Task ThreatLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisThreat = await ModuleIntegrationAPI.GetById(intId, "threats");

            if (thisThreat != null)
            {
                treeData.Add(new NavigationNode { Id = thisThreat.ProjectId, Name = nameof(Threat.Project), ParentId = nameof(intId), IsBranch = true });
                treeData.Add(new NavigationNode { Id = thisThreat.ThreatOwnerId, Name = nameof(Threat.ThreatOwner), ParentId = nameof(intId), IsBranch = true });
            }
        }

        /// <summary>
        /// Adds one node for a threat model: its owner, read from the "threatmodels" record.
        /// </summary>
        private async Task ThreatModelLookUp(int intId, List<NavigationNode> treeData)
        {
            var thisThreatmodel = await ModuleIntegrationAPI.GetById(intId, "threatmodels");

            if (thisThreatmodel != null)
            {
                treeData.Add(new NavigationNode { Id = thisThreatmodel.ThreatModelOwnerId, Name = nameof(ThreatModel.ThreatModelOwner), ParentId = nameof(intId), IsBranch = true });
            }
        }


        #endregion TreeData

        #region Counts



        /// <summary>
        /// Returns the display name of the first module whose renlarenInformalName equals
        /// moduleType. If nothing matches, the result is null.
        /// </summary>
        private static string? GetDisplayNameByModuleType(string moduleType, List<ModuleValidation> modules)
        {
            // String == is an ordinal, case-sensitive comparison, so a key that differs only in
            // letter case finds no match and the result is null. If several modules share the same
            // name, FirstOrDefault returns the display name of the earliest one in the list. An
            // empty list also yields null.
            return modules.Where(module => module.renlarenInformalName == moduleType).Select(module => module.displayName).FirstOrDefault();
        }



        #endregion Counts

    }


}
