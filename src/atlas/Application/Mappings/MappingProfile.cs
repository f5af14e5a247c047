using AutoMapper;

namespace Atlas.Mappings;

/// <summary>
/// The maps between the records and the view, response, create and update models that the services and controllers convert with IMapper.
/// </summary>
public class MappingProfile : Profile
{
    public MappingProfile()
    {
        // A user shown as text is "LastName, FirstName", as the lists write owners; no user (e.g. a record never
        // updated) is no text.
        CreateMap<atlas.Models.atlasUser, string>().ConvertUsing(u => u == null ? null : u.LastName + ", " + u.FirstName);
        CreateMap<Atlas.Application.Models.AccessPermissionLevelsModel, Atlas.ResponseModels.AccessPermissionResponseModel>();
        CreateMap<Atlas.Application.Models.CciUpdateModel, atlas.Models.CCI>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member is not (null or 0 or 0m)));
        CreateMap<Atlas.Application.Models.ComplianceRollupModel, Atlas.ResponseModels.ComplianceRollupResponseModel>();
        CreateMap<Atlas.Application.Models.ComplianceSettingsModel, Atlas.ResponseModels.ComplianceSettingsResponseModel>();
        CreateMap<Atlas.Application.Models.ComplianceSettingsListModel, Atlas.ResponseModels.ComplianceSettingsListResponseModel>();
        CreateMap<Atlas.Application.Models.ControlExternalMappingUpdateModel, atlas.Models.controlExternalMappings>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member is not (null or 0 or 0m)));
        CreateMap<Atlas.Application.Models.ControlObjectiveUpdateModel, atlas.Models.ControlObjective>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member is not (null or 0 or 0m)));
        CreateMap<Atlas.Application.Models.ControlParameterModel, Atlas.ResponseModels.ControlParameterResponseModel>();
        CreateMap<Atlas.Application.Models.NavigationChildren, Atlas.ResponseModels.NavigationResponseModel>();
        CreateMap<Atlas.Application.Models.NavigationCount, Atlas.ResponseModels.NavigationCountsResponseModel>();
        // The catalog file update (CatalogUpdateService) hands the batch updates models holding only the members
        // the file carries: a member left unset (null, or an id/weight left at zero) keeps the stored value.
        CreateMap<Atlas.Application.Models.SecurityControlUpdateModel, atlas.Models.security_controls>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member is not (null or 0 or 0m)));
        CreateMap<Atlas.Models.Capabilities, Atlas.ResponseModels.CapabilityResponseModel>();
        // DrNumber is the issue's "dr_number" property, which DeviationController fills in.
        CreateMap<Atlas.Models.Deviations, Atlas.ResponseModels.DeviationResponseModel>()
            .ForMember(d => d.DrNumber, o => o.Ignore());
        CreateMap<Atlas.Models.FileTags, Atlas.ResponseModels.FileTagResponseModel>();
        CreateMap<Atlas.Models.Module, Atlas.ResponseModels.ModuleResponseModel>();
        CreateMap<Atlas.Models.Programs, Atlas.ResponseModels.ProgramResponseModel>();
        CreateMap<Atlas.Models.Requests, atlas.ViewModels.RequestsViewModel>();
        CreateMap<Atlas.Models.Tags, Atlas.ResponseModels.TagResponseModel>();
        CreateMap<Atlas.Models.TagsMapping, Atlas.ResponseModels.TagMappingResponseModel>();
        CreateMap<Atlas.Models.WayfinderHeader, Atlas.ResponseModels.WayfinderHeaderResponseModel>()
            .ConvertUsing(s => Atlas.Application.Models.WayfinderModelMapper.MapWayfinderHeader(s, null, null));
        CreateMap<Atlas.Models.WayfinderTemplate, Atlas.ResponseModels.WayfinderTemplateResponseModel>()
            .ForMember(d => d.Stages, o => o.MapFrom(s => string.IsNullOrEmpty(s.Stages)
                ? new List<Atlas.Application.Models.WayfinderStageCreateModel>()
                : Newtonsoft.Json.JsonConvert.DeserializeObject<List<Atlas.Application.Models.WayfinderStageCreateModel>>(s.Stages)));
        CreateMap<Atlas.Models.assets, Atlas.ResponseModels.AssetResponseModel>();
        CreateMap<Atlas.ResponseModels.ControlParameterUpdateModel, atlas.Models.ControlParameter>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member is not (null or 0 or 0m)));
        CreateMap<atlas.Models.AiAuditHistory, Atlas.ResponseModels.AiAuditHistoryResponseModel>();
        CreateMap<atlas.Models.AssessmentPlan, atlas.ViewModels.AssessmentPlanViewModel>();
        CreateMap<atlas.Models.AssessmentResult, atlas.ViewModels.AssessmentResultsViewModel>();
        CreateMap<atlas.Models.AssetMappings, atlas.ViewModels.AssetMappingViewModel>();
        CreateMap<atlas.Models.BusinessImpactAssessments, Atlas.ResponseModels.BusinessImpactAssessmentResponseModel>();
        CreateMap<atlas.Models.CCI, Atlas.ResponseModels.CciResponseModel>();
        CreateMap<atlas.Models.CapabilityMappings, atlas.ViewModels.CapabilityMappingResponseModel>();
        CreateMap<atlas.Models.Cases, atlas.ViewModels.CaseViewModel>();
        CreateMap<atlas.Models.Categorization, Atlas.ResponseModels.CategorizationResponseModel>();
        CreateMap<atlas.Models.CategorizationAnswers, atlas.ViewModels.CategorizationAnswerViewModel>()
            .ForMember(d => d.Question, o => o.MapFrom(s => s.Question.Question));
        // InfoType is the display value of InfoTypeId: the classification type's title.
        CreateMap<atlas.Models.CategorizationInfo, atlas.ViewModels.CategorizationInfoViewModel>()
            .ForMember(d => d.InfoType, o => o.MapFrom(s => s.InfoType.Title));
        CreateMap<atlas.Models.CategorizationInstance, atlas.ViewModels.CategorizationInstanceViewModel>()
            .ForMember(d => d.Categorization, o => o.MapFrom(s => s.Categorization.Name));
        CreateMap<atlas.Models.CategorizationQuestions, Atlas.ResponseModels.CategorizationQuestionListReponseModel>();
        CreateMap<atlas.Models.CategorizationQuestions, Atlas.ResponseModels.CategorizationQuestionResponseModel>();
        CreateMap<atlas.Models.CategorizationQuestions, Atlas.ResponseModels.CategorizationQuestionResponseSubModel>();
        CreateMap<atlas.Models.CausalAnalysis, atlas.ViewModels.CausalAnalysisViewModel>();
        CreateMap<atlas.Models.CauseCodes, atlas.ViewModels.CauseCodeViewModel>();
        CreateMap<atlas.Models.Causes, atlas.ViewModels.CauseViewModel>();
        CreateMap<atlas.Models.Changes, atlas.ViewModels.ChangesViewModel>();
        CreateMap<atlas.Models.ClassificationTypes, Atlas.ResponseModels.ClassificationTypesResponseModel>();
        CreateMap<atlas.Models.ClassifiedRecords, atlas.ViewModels.ClassifiedRecordsViewModel>();
        CreateMap<atlas.Models.ComponentMappings, atlas.ViewModels.ComponentMappingViewModel>();
        CreateMap<atlas.Models.Components, atlas.ViewModels.ComponentViewModel>();
        CreateMap<atlas.Models.Conditions, atlas.ViewModels.ConditionsViewModel>();
        CreateMap<atlas.Models.Config, Atlas.ResponseModels.ConfigResponseModel>();
        CreateMap<atlas.Models.ConmonDeliverables, atlas.ViewModels.ConMonDeliverableViewModel>();
        CreateMap<atlas.Models.ControlMapping, atlas.ViewModels.ControlMappingViewModel>();
        CreateMap<atlas.Models.ControlObjective, Atlas.ResponseModels.ControlObjectiveResponseModel>();
        CreateMap<atlas.Models.ControlParameter, Atlas.Application.Models.ControlParameterModel>();
        CreateMap<atlas.Models.ControlParameter, Atlas.ResponseModels.ControlParameterResponseModel>();
        CreateMap<atlas.Models.ControlTest, atlas.ViewModels.ControlTestViewModel>();
        CreateMap<atlas.Models.ControlTestPlan, Atlas.ResponseModels.ControlTestPlanResponseModel>();
        CreateMap<atlas.Models.ControlTestResult, atlas.ViewModels.ControlTestResultViewModel>();
        CreateMap<atlas.Models.CostSavings, atlas.ViewModels.CostSavingsViewModel>();
        CreateMap<atlas.Models.Cryptography, atlas.ViewModels.CryptographyViewModel>();
        CreateMap<atlas.Models.Data, atlas.ViewModels.DataViewModel>();
        CreateMap<atlas.Models.DataCenters, atlas.ViewModels.DataCenterViewModel>()
            .ForMember(d => d.Facility, o => o.MapFrom(s => s.Facility.Name));
        CreateMap<atlas.Models.DateExtensions, atlas.ViewModels.DateExtensionViewModel>();
        CreateMap<atlas.Models.Delegates, atlas.ViewModels.DelegateViewModel>();
        CreateMap<atlas.Models.Email, Atlas.Application.Models.EmailCreateModel>();
        CreateMap<atlas.Models.Email, atlas.ViewModels.EmailViewModel>();
        CreateMap<atlas.Models.Evidence, Atlas.ResponseModels.EvidenceResponseModel>();
        CreateMap<atlas.Models.EvidenceMapping, atlas.ViewModels.EvidenceMappingViewModel>();
        CreateMap<atlas.Models.FunctionalRole, atlas.ViewModels.FunctionalRoleViewModel>();
        CreateMap<atlas.Models.FunctionalRoleAssignments, atlas.ViewModels.FunctionalRoleAssignmentViewModel>();
        CreateMap<atlas.Models.ImplementationObjectives, atlas.ViewModels.ImplementationObjectiveViewModel>();
        CreateMap<atlas.Models.ImplementationOption, Atlas.ResponseModels.ImplementationOptionResponseModel>();
        CreateMap<atlas.Models.ImplementingRoles, atlas.ViewModels.ImplementingRoleViewModel>()
            .ForMember(d => d.Role, o => o.MapFrom(s => s.Role.RoleName));
        CreateMap<atlas.Models.Inheritance, atlas.ViewModels.InheritanceViewModel>();
        CreateMap<atlas.Models.InheritedControls, atlas.ViewModels.InheritedControlViewModel>();
        CreateMap<atlas.Models.LeveragedAuthorizations, atlas.ViewModels.LeveragedAuthorizationViewModel>();
        CreateMap<atlas.Models.LinesOfInquiry, atlas.ViewModels.LinesOfInquiryViewModel>();
        CreateMap<atlas.Models.MasterAssessments, Atlas.Application.Models.MasterAssessmentResponseModel>();
        CreateMap<atlas.Models.Milestones, atlas.ViewModels.MilestoneViewModel>();
        CreateMap<atlas.Models.Mitigations, atlas.ViewModels.MitigationViewModel>();
        CreateMap<atlas.Models.Organization, atlas.ViewModels.OrganizationViewModel>();
        CreateMap<atlas.Models.Parameters, atlas.ViewModels.ParameterViewModel>();
        CreateMap<atlas.Models.PolicyParameters, atlas.ViewModels.PolicyParametersViewModel>();
        CreateMap<atlas.Models.Posts, atlas.ViewModels.PostViewModel>()
            .ForMember(d => d.Avatar, o => o.Ignore())
            .ForMember(d => d.UserInitials, o => o.Ignore());
        CreateMap<atlas.Models.Privacy, atlas.ViewModels.PrivacyViewModel>();
        CreateMap<atlas.Models.ProfileLinks, atlas.ViewModels.ProfileLinkViewModel>();
        CreateMap<atlas.Models.Properties, atlas.ViewModels.PropertyViewModel>();
        CreateMap<atlas.Models.QuestionnaireInstances, Atlas.ResponseModels.QuestionnaireInstanceResponseModel>();
        // As QuestionnaireInstanceViewModel.MapFrom and the instance list fill it; names, link and
        // completion are the list's own display values.
        CreateMap<atlas.Models.QuestionnaireInstances, atlas.ViewModels.QuestionnaireInstanceViewModel>()
            .ForMember(d => d.Sections, o => o.MapFrom(s => s.Sections == null ? null
                : Newtonsoft.Json.JsonConvert.DeserializeObject<List<Atlas.ResponseModels.QuestionnaireSectionResponseModel>>(s.Sections)))
            .ForMember(d => d.Assignees, o => o.MapFrom(s => s.Assignees.Select(a => a.AssigneeId)))
            .ForMember(d => d.Email, o => o.MapFrom(s => s.EmailList))
            .ForMember(d => d.AssigneeName, o => o.Ignore())
            .ForMember(d => d.ReviewerName, o => o.Ignore())
            .ForMember(d => d.AssigneesFlat, o => o.Ignore())
            .ForMember(d => d.Link, o => o.Ignore())
            .ForMember(d => d.PercentComplete, o => o.Ignore());
        CreateMap<atlas.Models.Query, atlas.ViewModels.QueryViewModel>();
        CreateMap<atlas.Models.References, atlas.ViewModels.ReferenceViewModel>();
        CreateMap<atlas.Models.Relationships, atlas.ViewModels.RelationshipViewModel>();
        CreateMap<atlas.Models.Requirement, atlas.ViewModels.RequirementViewModel>();
        CreateMap<atlas.Models.RequirementMappings, Atlas.ResponseModels.RequirementMappingResponseModel>();
        CreateMap<atlas.Models.RiskColor, atlas.ViewModels.RiskColorViewModel>();
        CreateMap<atlas.Models.RiskFinancials, atlas.ViewModels.RiskFinancialsViewModel>();
        CreateMap<atlas.Models.RiskIncidentMappings, atlas.ViewModels.RiskIncidentMappingViewModel>();
        CreateMap<atlas.Models.RiskIssueMappings, atlas.ViewModels.RiskIssueMappingViewModel>();
        CreateMap<atlas.Models.RiskMatrix, Atlas.ResponseModels.RiskMatrixResponseModel>();
        CreateMap<atlas.Models.RiskModels, Atlas.ResponseModels.RiskModelResponseModel>();
        CreateMap<atlas.Models.RiskThreatMappings, atlas.ViewModels.RiskThreatMappingViewModel>();
        CreateMap<atlas.Models.RiskTreatments, atlas.ViewModels.RiskTreatmentViewModel>();
        CreateMap<atlas.Models.RiskTrends, atlas.ViewModels.RiskTrendViewModel>();
        CreateMap<atlas.Models.ScanHistory, atlas.ViewModels.ScanHistoryViewModel>();
        CreateMap<atlas.Models.SecurityChecklist, atlas.ViewModels.SecurityChecklistViewModel>();
        CreateMap<atlas.Models.ServiceAccount, atlas.ViewModels.ServiceAccountViewModel>();
        CreateMap<atlas.Models.SoftwareBillOfMaterials, Atlas.ResponseModels.SoftwareBillOfMaterialsResponseModel>();
        CreateMap<atlas.Models.SoftwareBillOfMaterials, atlas.ViewModels.SBOMViewModel>();
        CreateMap<atlas.Models.SoftwareInventory, atlas.ViewModels.SoftwareInventoryViewModel>();
        CreateMap<atlas.Models.Stakeholders, atlas.ViewModels.StakeholderViewModel>();
        CreateMap<atlas.Models.SupplyChain, atlas.ViewModels.SupplyChainViewModel>();
        CreateMap<atlas.Models.SystemRoleAssignments, atlas.ViewModels.SystemRoleAssignmentViewModel>();
        CreateMap<atlas.Models.SystemRoleExternalAssignments, atlas.ViewModels.SystemRoleExternalViewModel>();
        CreateMap<atlas.Models.SystemRoles, atlas.ViewModels.SystemRoleViewModel>();
        CreateMap<atlas.Models.Teams, atlas.ViewModels.TeamsViewModel>();
        CreateMap<atlas.Models.TenantColorTheme, Atlas.ResponseModels.TenantColorThemeResponseModel>();
        CreateMap<atlas.Models.Threads, atlas.ViewModels.ThreadViewModel>()
            .ForMember(d => d.Avatar, o => o.Ignore())
            .ForMember(d => d.UserInitials, o => o.Ignore());
        CreateMap<atlas.Models.ThreatModel, atlas.ViewModels.ThreatModelViewModel>();
        CreateMap<atlas.Models.ThreatScenario, atlas.ViewModels.ThreatScenarioViewModel>();
        CreateMap<atlas.Models.TimeTravel, atlas.ViewModels.TimeTravelViewModel>();
        CreateMap<atlas.Models.Tools, atlas.ViewModels.ToolsViewModel>();
        CreateMap<atlas.Models.WebHooks, atlas.ViewModels.WebhooksViewModel>();
        CreateMap<atlas.Models.assessments, atlas.ViewModels.AssessmentViewModel>()
            .ForMember(d => d.OSCALSSP, o => o.MapFrom(s => s.OSCALSSP.SystemName))
            .ForMember(d => d.OSCALComponent, o => o.MapFrom(s => s.OSCALComponent.Title));
        CreateMap<atlas.Models.atlasUser, atlas.ViewModels.UserViewModel>()
            .ForMember(d => d.Name, o => o.Ignore())
            .ForMember(d => d.EditMode, o => o.Ignore())
            .ForMember(d => d.Initials, o => o.Ignore());
        CreateMap<atlas.Models.atlasUser, atlas.ViewModels.atlasUserViewModel>();
        CreateMap<atlas.Models.catalogues, Atlas.Application.Models.CatalogResponseModel>();
        // A new catalog's controls are written by CatalogService; an update keeps the stored value of a member left null.
        CreateMap<Atlas.Application.Models.CatalogCreationModel, atlas.Models.catalogues>(MemberList.Source)
            .ForSourceMember(s => s.SecurityControls, o => o.DoNotValidate())
            .ForMember(d => d.SecurityControls, o => o.Ignore());
        CreateMap<Atlas.Application.Models.CatalogUpdateModel, atlas.Models.catalogues>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member != null));
        CreateMap<atlas.Models.comments, atlas.ViewModels.CommentViewModel>()
            .ForMember(d => d.Name, o => o.Ignore())
            .ForMember(d => d.Avatar, o => o.Ignore());
        CreateMap<atlas.Models.controlExternalMappings, Atlas.ResponseModels.ControlExternalMappingResponseModel>();
        // The family is the control's; the plan name, control name and inheritance fields are
        // display values the listing services fill, not columns of the record.
        CreateMap<atlas.Models.controlImplementation, atlas.ViewModels.ControlImplementationViewModel>()
            .ForMember(d => d.Family, o => o.MapFrom(s => s.Control.Family))
            .ForMember(d => d.SystemName, o => o.Ignore())
            .ForMember(d => d.ControlName, o => o.Ignore())
            .ForMember(d => d.InheritedControl, o => o.Ignore())
            .ForMember(d => d.InheritedRequirementId, o => o.Ignore())
            .ForMember(d => d.InheritedSecurityPlanId, o => o.Ignore());
        CreateMap<atlas.Models.controlObjectives, Atlas.ResponseModels.ControlObjectiveResponseModel>();
        CreateMap<atlas.Models.customFields, atlas.ViewModels.CustomFieldsViewModel>();
        CreateMap<atlas.Models.dashboardWidgets, atlas.ViewModels.DashboardWidgetViewModel>();
        CreateMap<atlas.Models.Dashboards, Atlas.ResponseModels.DashboardResponseModel>();
        CreateMap<atlas.Models.DashboardAccessControl, Atlas.ResponseModels.DashboardAccessControlResponseModel>();
        CreateMap<Atlas.Application.Models.DashboardCreateModel, atlas.Models.Dashboards>(MemberList.Source);
        CreateMap<Atlas.Application.Models.DashboardUpdateModel, atlas.Models.Dashboards>(MemberList.Source);
        CreateMap<atlas.Models.datacalls, atlas.ViewModels.DataCallViewModel>();
        CreateMap<atlas.Models.events, atlas.ViewModels.EventViewModel>();
        CreateMap<atlas.Models.exceptions, atlas.ViewModels.ExceptionViewModel>();
        CreateMap<atlas.Models.facilities, atlas.ViewModels.FacilityViewModel>();
        CreateMap<atlas.Models.files, Atlas.ResponseModels.FileResponseModel>();
        CreateMap<atlas.Models.groups, atlas.ViewModels.GroupsViewModel>();
        CreateMap<atlas.Models.history, atlas.ViewModels.HistoryViewModel>()
            .ForMember(d => d.Avatar, o => o.Ignore());
        CreateMap<atlas.Models.incidents, atlas.ViewModels.IncidentViewModel>();
        CreateMap<atlas.Models.issues, Atlas.ResponseModels.IssueResponseModel>()
            .ForMember(d => d.ControlImplementationIds, o => o.MapFrom(s => s.ControlImplementations.Select(ci => ci.Id)));
        CreateMap<atlas.Models.links, atlas.ViewModels.LinkViewModel>();
        CreateMap<atlas.Models.metadata, atlas.ViewModels.MetadataViewModel>();
        CreateMap<atlas.Models.oscalNamespaceMapping, atlas.ViewModels.OscalNamespaceMappingViewModel>();
        CreateMap<atlas.Models.oscalNamespaces, atlas.ViewModels.OscalNamespacesViewModel>();
        CreateMap<atlas.Models.oscalNamespaces, Atlas.Application.Models.OscalNamespacesCreateModel>();
        CreateMap<atlas.Models.policies, atlas.ViewModels.PolicyViewModel>();
        // The record keeps the VPN answer as entered ("Yes"/"true"); the PPSM workbook asks whether it is one.
        CreateMap<atlas.Models.portsProtocols, atlas.ViewModels.PortsProtocolsViewModel>()
            .ForMember(d => d.VPN, o => o.MapFrom(s => string.Equals(s.VPN, "yes", StringComparison.OrdinalIgnoreCase) || string.Equals(s.VPN, "true", StringComparison.OrdinalIgnoreCase)));
        // The control's columns, as ProfileMappingController projects them.
        CreateMap<atlas.Models.profileMapping, atlas.ViewModels.ProfileMappingViewModel>()
            .ForMember(d => d.ControlId, o => o.MapFrom(s => s.Control.ControlId))
            .ForMember(d => d.Title, o => o.MapFrom(s => s.Control.Title))
            .ForMember(d => d.Family, o => o.MapFrom(s => s.Control.Family))
            .ForMember(d => d.Catalog, o => o.MapFrom(s => s.Control.Catalogue.Title))
            .ForMember(d => d.CatalogId, o => o.MapFrom(s => s.Control.CatalogueID));
        CreateMap<atlas.Models.profiles, atlas.ViewModels.ProfileViewModel>();
        CreateMap<atlas.Models.projects, atlas.ViewModels.ProjectViewModel>();
        CreateMap<atlas.Models.pushNotification, atlas.ViewModels.PushNotificationViewModel>();
        CreateMap<atlas.Models.risks, atlas.ViewModels.RiskViewModel>();
        CreateMap<atlas.Models.security_controls, Atlas.ResponseModels.SecurityControlResponseModel>();
        CreateMap<atlas.Models.security_controls, Atlas.Application.Models.SecurityControlTimeTravelModel>();
        CreateMap<atlas.Models.security_plans, atlas.ViewModels.SecurityPlanViewModel>();
        CreateMap<atlas.Models.tasks, atlas.ViewModels.TaskViewModel>();
        CreateMap<atlas.Models.tenants, atlas.ViewModels.AppConfigViewModel>();
        CreateMap<atlas.Models.tenants, atlas.ViewModels.TenantViewModel>();
        CreateMap<atlas.Models.threats, atlas.ViewModels.ThreatViewModel>();
        CreateMap<atlas.Models.userGroups, atlas.ViewModels.UserGroupsViewModel>()
            .ForMember(d => d.Groups, o => o.MapFrom(s => s.Groups.Name));
        CreateMap<atlas.Models.workflowInstance, atlas.ViewModels.WorkflowInstanceViewModel>();
        CreateMap<atlas.Models.workflowInstanceSteps, atlas.ViewModels.WorkflowInstanceStepsViewModel>();
        CreateMap<atlas.Models.workflowTemplate, atlas.ViewModels.WorkflowTemplateViewModel>();
        CreateMap<atlas.Models.workflowTemplateSteps, atlas.ViewModels.WorkflowTemplateStepsViewModel>();
        CreateMap<atlas.ViewModels.ControlTestPlanUpdateModel, atlas.Models.ControlTestPlan>(MemberList.Source)
            .ForAllMembers(o => o.Condition((source, destination, member) => member is not (null or 0 or 0m)));
    }
}
