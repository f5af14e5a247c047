using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace atlas.Models
{
    /// <summary>
    /// The program's database: ASP.NET Identity's tables for atlasUser and its roles, and one set per
    /// table the code reads.
    /// </summary>
    public partial class ATLASDbContext : IdentityDbContext<atlasUser, IdentityRole, string, IdentityUserClaim<string>, atlasUserRole, IdentityUserLogin<string>, IdentityRoleClaim<string>, IdentityUserToken<string>>
    {
        public ATLASDbContext(DbContextOptions<ATLASDbContext> options) : base(options)
        {
        }

        public virtual DbSet<AiAuditHistory> AiAuditHistory { get; set; }
        public virtual DbSet<ApiCommands> ApiCommands { get; set; }
        public virtual DbSet<ApiParameters> ApiParameters { get; set; }
        public virtual DbSet<AssessmentPlan> AssessmentPlans { get; set; }
        public virtual DbSet<AssessmentResult> AssessmentResults { get; set; }
        public virtual DbSet<assessments> Assessments { get; set; }
        public virtual DbSet<AssetMappings> AssetMappings { get; set; }
        public virtual DbSet<Atlas.Models.assets> Assets { get; set; }
        public virtual DbSet<AssociatedRisks> AssociatedRisks { get; set; }
        public virtual DbSet<atlasRole> AtlasRole { get; set; }
        public virtual DbSet<atlasUser> AtlasUser { get; set; }
        public virtual DbSet<attachment> attachment { get; set; }
        public virtual DbSet<BackgroundProcess> BackgroundProcess { get; set; }
        public virtual DbSet<Blobfiles> Blobfiles { get; set; }
        public virtual DbSet<BusinessImpactAssessments> BusinessImpactAssessments { get; set; }
        public virtual DbSet<Atlas.Models.Capabilities> Capabilities { get; set; }
        public virtual DbSet<CapabilityMappings> CapabilityMappings { get; set; }
        public virtual DbSet<Cases> Cases { get; set; }
        public virtual DbSet<CCI> CCI { get; set; }
        public virtual DbSet<catalogues> Catalogues { get; set; }
        public virtual DbSet<Categorization> Categorization { get; set; }
        public virtual DbSet<CategorizationAnswers> CategorizationAnswers { get; set; }
        public virtual DbSet<CategorizationInfo> CategorizationInfo { get; set; }
        public virtual DbSet<CategorizationInstance> CategorizationInstance { get; set; }
        public virtual DbSet<CategorizationQuestions> CategorizationQuestions { get; set; }
        public virtual DbSet<CausalAnalysis> CausalAnalysis { get; set; }
        public virtual DbSet<CauseCodes> CauseCodes { get; set; }
        public virtual DbSet<Causes> Causes { get; set; }
        public virtual DbSet<Changes> Changes { get; set; }
        public virtual DbSet<ClassificationTypes> ClassificationTypes { get; set; }
        public virtual DbSet<ClassifiedRecords> ClassifiedRecords { get; set; }
        public virtual DbSet<comments> Comments { get; set; }
        public virtual DbSet<comments> comments { get; set; }
        public virtual DbSet<complianceHistory> complianceHistory { get; set; }
        public virtual DbSet<ComplianceRollup> ComplianceRollup { get; set; }
        public virtual DbSet<ComplianceSettings> ComplianceSettings { get; set; }
        public virtual DbSet<ComplianceSettingsFieldGroups> ComplianceSettingsFieldGroups { get; set; }
        public virtual DbSet<ComplianceSettingsList> ComplianceSettingsList { get; set; }
        public virtual DbSet<ComponentMappings> ComponentMappings { get; set; }
        public virtual DbSet<Components> Components { get; set; }
        public virtual DbSet<Conditions> Conditions { get; set; }
        public virtual DbSet<Config> Config { get; set; }
        public virtual DbSet<ConmonDeliverables> ConmonDeliverables { get; set; }
        public virtual DbSet<control_with_all_basline_maps> control_with_all_basline_maps { get; set; }
        public virtual DbSet<controlExternalMappings> controlExternalMappings { get; set; }
        public virtual DbSet<controlImplementation> ControlImplementation { get; set; }
        public virtual DbSet<controlImplementation> controlImplementation { get; set; }
        public virtual DbSet<controlImplementationAnswerMap> controlImplementationAnswerMap { get; set; }
        public virtual DbSet<ControlImplementationEvidence> ControlImplementationEvidence { get; set; }
        public virtual DbSet<controlImplementationPart> controlImplementationPart { get; set; }
        public virtual DbSet<controlImplementation> ControlImplementations { get; set; }
        public virtual DbSet<controlImplementation> controlImplementations { get; set; }
        public virtual DbSet<ControlMapping> ControlMappings { get; set; }
        public virtual DbSet<ControlObjective> ControlObjective { get; set; }
        public virtual DbSet<controlObjectives> ControlObjectives { get; set; }
        public virtual DbSet<ControlOptionComments> ControlOptionComments { get; set; }
        public virtual DbSet<ControlParameter> ControlParameter { get; set; }
        public virtual DbSet<ControlPart> ControlPart { get; set; }
        public virtual DbSet<controlServiceControlCategoryMap> controlServiceControlCategoryMap { get; set; }
        public virtual DbSet<ControlTestPlan> ControlTestPlan { get; set; }
        public virtual DbSet<ControlTestResult> ControlTestResults { get; set; }
        public virtual DbSet<ControlTest> ControlTests { get; set; }
        public virtual DbSet<ControlTest> controlTests { get; set; }
        public virtual DbSet<CostSavings> CostSavings { get; set; }
        public virtual DbSet<Cryptography> Cryptography { get; set; }
        public virtual DbSet<CustomFieldApiActions> CustomFieldApiActions { get; set; }
        public virtual DbSet<customFields> CustomFields { get; set; }
        public virtual DbSet<customFieldsData> CustomFieldsData { get; set; }
        public virtual DbSet<customFieldsSelectItems> CustomFieldsSelectItems { get; set; }
        public virtual DbSet<Dashboards> Dashboards { get; set; }
        public virtual DbSet<DashboardAccessControl> DashboardAccessControl { get; set; }
        public virtual DbSet<dashboardWidgets> DashboardWidgets { get; set; }
        public virtual DbSet<Data> Data { get; set; }
        public virtual DbSet<DatabaseVirtualLock> DatabaseVirtualLocks { get; set; }
        public virtual DbSet<datacalls> DataCalls { get; set; }
        public virtual DbSet<DataCenters> DataCenters { get; set; }
        public virtual DbSet<DateExtensions> DateExtensions { get; set; }
        public virtual DbSet<Delegates> Delegates { get; set; }
        public virtual DbSet<Atlas.Models.Deviations> Deviations { get; set; }
        public virtual DbSet<Email> Email { get; set; }
        public virtual DbSet<EmailSettings> EmailSettings { get; set; }
        public virtual DbSet<events> Events { get; set; }
        public virtual DbSet<EventSubscribers> EventSubscribers { get; set; }
        public virtual DbSet<Evidence> Evidence { get; set; }
        public virtual DbSet<EvidenceMapping> EvidenceMapping { get; set; }
        public virtual DbSet<EvidenceRelationships> EvidenceRelationships { get; set; }
        public virtual DbSet<Evidence> Evidences { get; set; }
        public virtual DbSet<exceptions> Exceptions { get; set; }
        public virtual DbSet<ExportBuilderConfigs> ExportBuilderConfigs { get; set; }
        public virtual DbSet<ExportGroups> ExportGroups { get; set; }
        public virtual DbSet<Exports> Exports { get; set; }
        public virtual DbSet<facilities> Facilities { get; set; }
        public virtual DbSet<files> Files { get; set; }
        public virtual DbSet<files> files { get; set; }
        public virtual DbSet<FormField> FormField { get; set; }
        public virtual DbSet<Atlas.Models.FormFieldValue> FormFieldValue { get; set; }
        public virtual DbSet<FormTab> FormTab { get; set; }
        public virtual DbSet<Atlas.Models.FileTags> FileTags { get; set; }
        public virtual DbSet<FunctionalRoleAssignments> FunctionalRoleAssignments { get; set; }
        public virtual DbSet<FunctionalRole> FunctionalRoles { get; set; }
        public virtual DbSet<groups> Groups { get; set; }
        public virtual DbSet<history> History { get; set; }
        public virtual DbSet<ImplementationObjectives> ImplementationObjectives { get; set; }
        public virtual DbSet<ImplementationOption> ImplementationOption { get; set; }
        public virtual DbSet<implementationPartObjectives> implementationPartObjectives { get; set; }
        public virtual DbSet<implementationstatus> implementationstatus { get; set; }
        public virtual DbSet<ImplementingRoles> ImplementingRoles { get; set; }
        public virtual DbSet<incidents> Incidents { get; set; }
        public virtual DbSet<Inheritance> Inheritance { get; set; }
        public virtual DbSet<InheritedControls> InheritedControls { get; set; }
        public virtual DbSet<Interconnections> Interconnections { get; set; }
        public virtual DbSet<issues> Issues { get; set; }
        public virtual DbSet<LeveragedAuthorizations> LeveragedAuthorizations { get; set; }
        public virtual DbSet<LinesOfInquiry> LinesOfInquiry { get; set; }
        public virtual DbSet<links> Links { get; set; }
        public virtual DbSet<links> links { get; set; }
        public virtual DbSet<AtlasLogEvent> LogEvents { get; set; }
        public virtual DbSet<MasterAssessments> MasterAssessments { get; set; }
        public virtual DbSet<metadata> Metadata { get; set; }
        public virtual DbSet<Milestones> Milestones { get; set; }
        public virtual DbSet<Mitigations> Mitigations { get; set; }
        public virtual DbSet<Atlas.Models.Module> Modules { get; set; }
        public virtual DbSet<NIST800_53R5_MAPPING> NIST800_53R5_MAPPING { get; set; }
        public virtual DbSet<ImplementationObjectives> Objectives { get; set; }
        public virtual DbSet<Organization> Organizations { get; set; }
        public virtual DbSet<Parameters> Parameters { get; set; }
        public virtual DbSet<oscalNamespaceMapping> OscalNamespaceMapping { get; set; }
        public virtual DbSet<oscalNamespaces> OscalNamespaces { get; set; }
        public virtual DbSet<pages> pages { get; set; }
        public virtual DbSet<PasswordHistory> PasswordHistories { get; set; }
        public virtual DbSet<Penalties> Penalties { get; set; }
        public virtual DbSet<policies> Policies { get; set; }
        public virtual DbSet<policies> policies { get; set; }
        public virtual DbSet<PolicyParameters> PolicyParameters { get; set; }
        public virtual DbSet<portsProtocols> PortsProtocols { get; set; }
        public virtual DbSet<Posts> Posts { get; set; }
        public virtual DbSet<Privacy> Privacy { get; set; }
        public virtual DbSet<ProfileLinks> ProfileLinks { get; set; }
        public virtual DbSet<profileMapping> ProfileMapping { get; set; }
        public virtual DbSet<profiles> Profiles { get; set; }
        public virtual DbSet<profiles> profiles { get; set; }
        public virtual DbSet<Atlas.Models.Programs> Programs { get; set; }
        public virtual DbSet<ProjectControls> ProjectControls { get; set; }
        public virtual DbSet<projects> Projects { get; set; }
        public virtual DbSet<Properties> Properties { get; set; }
        public virtual DbSet<pushNotification> PushNotification { get; set; }
        public virtual DbSet<Query> Queries { get; set; }
        public virtual DbSet<QueryParameter> QueryParameters { get; set; }
        public virtual DbSet<questionControl> questionControl { get; set; }
        public virtual DbSet<QuestionGroupMembership> QuestionGroupMembership { get; set; }
        public virtual DbSet<Atlas.Models.QuestionnaireAnswers> QuestionnaireAnswers { get; set; }
        public virtual DbSet<QuestionnaireAssignedInstance> QuestionnaireAssignedInstance { get; set; }
        public virtual DbSet<QuestionnaireHistoryEntry> QuestionnaireHistoryEntry { get; set; }
        public virtual DbSet<QuestionnaireInstances> QuestionnaireInstances { get; set; }
        public virtual DbSet<QuestionnaireRecurringAssignment> QuestionnaireRecurringAssignments { get; set; }
        public virtual DbSet<Questionnaires> Questionnaires { get; set; }
        public virtual DbSet<Atlas.Models.Question> Questions { get; set; }
        public virtual DbSet<rbac> Rbac { get; set; }
        public virtual DbSet<rbac> rbac { get; set; }
        public virtual DbSet<RbacGroups> RbacGroups { get; set; }
        public virtual DbSet<References> References { get; set; }
        public virtual DbSet<RefreshTokenObject> RefreshTokens { get; set; }
        public virtual DbSet<Relationships> Relationships { get; set; }
        public virtual DbSet<ReportBuilderConfigs> ReportBuilderConfigs { get; set; }
        public virtual DbSet<ReportSubscription> ReportSubscriptions { get; set; }
        public virtual DbSet<Atlas.Models.Requests> Requests { get; set; }
        public virtual DbSet<RequirementMappings> RequirementMappings { get; set; }
        public virtual DbSet<safeguards> Safeguards { get; set; }
        public virtual DbSet<Requirement> Requirements { get; set; }
        public virtual DbSet<requirementSets> requirementSets { get; set; }
        public virtual DbSet<RiskColor> RiskColors { get; set; }
        public virtual DbSet<RiskFinancials> RiskFinancials { get; set; }
        public virtual DbSet<RiskIncidentMappings> RiskIncidentMappings { get; set; }
        public virtual DbSet<RiskIssueMappings> RiskIssueMappings { get; set; }
        public virtual DbSet<RiskMatrix> RiskMatrix { get; set; }
        public virtual DbSet<RiskModels> RiskModels { get; set; }
        public virtual DbSet<risks> Risks { get; set; }
        public virtual DbSet<risks> risks { get; set; }
        public virtual DbSet<RiskThreatMappings> RiskThreatMappings { get; set; }
        public virtual DbSet<RiskTreatments> RiskTreatments { get; set; }
        public virtual DbSet<RiskTrends> RiskTrends { get; set; }
        public virtual DbSet<SamlCache> SamlTokens { get; set; }
        public virtual DbSet<SoftwareBillOfMaterials> SBOM { get; set; }
        public virtual DbSet<ScanHistory> ScanHistory { get; set; }
        public virtual DbSet<ScheduledJobRuns> ScheduledJobRuns { get; set; }
        public virtual DbSet<Scorecard_ControlImplementationProjection> Scorecard_ControlImplementationProjection { get; set; }
        public virtual DbSet<Scorecard_ScorecardEntry> Scorecard_ScorecardEntry { get; set; }
        public virtual DbSet<security_controls> security_controls { get; set; }
        public virtual DbSet<security_plans> security_plans { get; set; }
        public virtual DbSet<Atlas.Models.SecurityCheckControlMappings> SecurityCheckControlMappings { get; set; }
        public virtual DbSet<SecurityChecklist> SecurityChecklists { get; set; }
        public virtual DbSet<SecurityControlAssessment> SecurityControlAssessment { get; set; }
        public virtual DbSet<security_controls> SecurityControls { get; set; }
        public virtual DbSet<security_plans> SecurityPlans { get; set; }
        public virtual DbSet<SecurityPlanImports> SecurityPlanImports { get; set; }
        public virtual DbSet<SecurityPrivacy> SecurityPrivacy { get; set; }
        public virtual DbSet<ServiceAccount> ServiceAccounts { get; set; }
        public virtual DbSet<serviceCategoryAssignment> serviceCategoryAssignment { get; set; }
        public virtual DbSet<serviceControl> serviceControl { get; set; }
        public virtual DbSet<serviceControlCategory> serviceControlCategory { get; set; }
        public virtual DbSet<SoftwareInventory> SoftwareInventory { get; set; }
        public virtual DbSet<Stakeholders> Stakeholders { get; set; }
        public virtual DbSet<StockPrice> StockPrice { get; set; }
        public virtual DbSet<SupplyChain> SupplyChain { get; set; }
        public virtual DbSet<SupplyChainRisk> SupplyChainRisk { get; set; }
        public virtual DbSet<system_security_plans> system_security_plans { get; set; }
        public virtual DbSet<SystemRoleAssignments> SystemRoleAssignments { get; set; }
        public virtual DbSet<SystemRoleExternalAssignments> SystemRoleExternalAssignments { get; set; }
        public virtual DbSet<SystemRoles> SystemRoles { get; set; }
        public virtual DbSet<Atlas.Models.Tags> Tags { get; set; }
        public virtual DbSet<Atlas.Models.TagsMapping> TagsMapping { get; set; }
        public virtual DbSet<tasks> Tasks { get; set; }
        public virtual DbSet<TasksHistories> TasksHistories { get; set; }
        public virtual DbSet<Teams> Teams { get; set; }
        public virtual DbSet<TenantColorTheme> TenantColorThemes { get; set; }
        public virtual DbSet<tenants> Tenants { get; set; }
        public virtual DbSet<tenants> tenants { get; set; }
        public virtual DbSet<Threads> Threads { get; set; }
        public virtual DbSet<ThreatModel> ThreatModels { get; set; }
        public virtual DbSet<threats> Threats { get; set; }
        public virtual DbSet<ThreatScenario> ThreatScenarios { get; set; }
        public virtual DbSet<TimeTravel> TimeTravel { get; set; }
        public virtual DbSet<Tools> Tools { get; set; }
        public virtual DbSet<UcfCitationMetadata> UcfCitationMetadata { get; set; }
        public virtual DbSet<UcfCommonControlMetadata> UcfCommonControlMetadata { get; set; }
        public virtual DbSet<userGroups> UserGroups { get; set; }
        public virtual DbSet<Vulnerability> Vulnerability { get; set; }
        public virtual DbSet<VulnerabilityMapping> VulnerabilityMapping { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderActivity> WayfinderActivity { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderActivityLink> WayfinderActivityLink { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderHeader> WayfinderHeader { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderHeaderInstance> WayfinderHeaderInstance { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderHeaderMapping> WayfinderHeaderMapping { get; set; }
        public virtual DbSet<Atlas.Application.Models.WayfinderSmartActivityConfig> WayfinderSmartActivityConfig { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderStage> WayfinderStage { get; set; }
        public virtual DbSet<Atlas.Models.WayfinderTemplate> WayfinderTemplates { get; set; }
        public virtual DbSet<WebHooks> WebHooks { get; set; }
        public virtual DbSet<WorkflowActionAssignment> WorkflowActionAssignment { get; set; }
        public virtual DbSet<workflowInstance> WorkflowInstance { get; set; }
        public virtual DbSet<workflowInstanceSteps> WorkflowInstanceSteps { get; set; }
        public virtual DbSet<workflowTemplate> WorkflowTemplate { get; set; }
        public virtual DbSet<workflowTemplateSteps> WorkflowTemplateSteps { get; set; }
        public new virtual DbSet<UserLogins> UserLogins { get; set; }
        public virtual DbSet<AccessRequestReview> AccessRequestReview { get; set; }
        public virtual DbSet<Tickets> Tickets { get; set; }
        public virtual DbSet<system_implementations> system_implementations { get; set; }
        public virtual DbSet<SecurityPlanInformationTypes> SecurityPlanInformationTypes { get; set; }
        public virtual DbSet<SecurityPlanControlPartMappings> SecurityPlanControlPartMappings { get; set; }
        public virtual DbSet<controls> Controls { get; set; }
        public virtual DbSet<Atlas.Models.QuestionAssignee> QuestionAssignee { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);

            // A user's role links carry both ends, so a user is read with its roles (JWTFactory).
            builder.Entity<atlasUserRole>(b =>
            {
                b.HasOne(ur => ur.User).WithMany(u => u.UserRoles).HasForeignKey(ur => ur.UserId).IsRequired();
                b.HasOne(ur => ur.Role).WithMany().HasForeignKey(ur => ur.RoleId).IsRequired();
            });

            // An organization's manager is a user of its own, not the inverse of a user's organization.
            builder.Entity<Organization>().HasOne(o => o.Manager).WithMany().HasForeignKey(o => o.ManagerId);
            // A plan's import and the import's plan are two relations, not each other's inverse.
            builder.Entity<security_plans>().HasOne(p => p.SecurityPlanImport).WithMany().HasForeignKey(p => p.SecurityPlanImportsId);
            builder.Entity<SecurityPlanImports>().HasOne(i => i.SecurityPlan).WithMany().HasForeignKey(i => i.SecurityPlanId);

            // A risk's treatments, trends and helper rows name it by RiskId.
            builder.Entity<risks>().HasMany(r => r.Treatments).WithOne().HasForeignKey(t => t.RiskId);
            builder.Entity<risks>().HasMany(r => r.RiskTrends).WithOne().HasForeignKey(t => t.RiskId);
            builder.Entity<risks>().HasMany(r => r.UpdateRiskHelpers).WithOne().HasForeignKey(h => h.RiskId);
            // A policy's parameters name it by PolicyId (PolicyParameterService writes it; the policy template export reads them).
            builder.Entity<policies>().HasMany(p => p.PolicyParameters).WithOne().HasForeignKey(p => p.PolicyId);

            // A question's assignments on an instance name the instance by InstanceId (QuestionnaireService.AssignQuestions).
            builder.Entity<QuestionnaireInstances>().HasMany(i => i.QuestionAssignees).WithOne().HasForeignKey(a => a.InstanceId);
            // An instance's assignees go with it (QuestionnaireInstancesController.Delete removes the instance alone).
            builder.Entity<QuestionnaireInstances>().HasMany(i => i.Assignees).WithOne(a => a.Instance).OnDelete(DeleteBehavior.Cascade);
            // A control implementation's tests are those whose ParentControlId names it (ControlTestsController
            // writes it, the test case procedures export reads the tests by it).
            builder.Entity<controlImplementation>().HasMany(c => c.Tests).WithOne().HasForeignKey(t => t.ParentControlId);

            // A smart activity's rule is stored beside it, keyed by the activity it belongs to.
            builder.Entity<Atlas.Models.WayfinderActivity>().HasOne(a => a.SmartActivityConfig).WithOne()
                .HasForeignKey<Atlas.Application.Models.WayfinderSmartActivityConfig>(c => c.ParentActivityId);
            // A wayfinder's instances go with it (WayfinderService.DeleteWayfinder removes the wayfinder and what it loaded).
            builder.Entity<Atlas.Models.WayfinderHeaderInstance>().HasOne(i => i.ParentHeader).WithMany()
                .HasForeignKey(i => i.ParentHeaderId).OnDelete(DeleteBehavior.Cascade);

            // Tables named as the given raw SQL names them (the control, external mapping, issue and
            // posture rollups): two sets each leave controls and plans under their type's name, and the
            // checklist's set names its table in the plural.
            builder.Entity<security_controls>().ToTable("SecurityControls");
            builder.Entity<security_plans>().ToTable("SecurityPlans");
            builder.Entity<SecurityChecklist>().ToTable("SecurityChecklist");
            // A plan's evidence links (SecurityPlanService.Evidence) are the evidence mappings that
            // the mapping route writes: read from that table, with no table of their own.
            builder.Entity<EvidenceRelationships>(r =>
            {
                r.ToView("EvidenceMapping");
                r.Property(x => x.RelatedToActionItemModule).HasColumnName("MappingType");
                r.Property(x => x.RelatedToActionItemId).HasColumnName("MappedID");
                r.Property(x => x.RelatedEvidenceId).HasColumnName("EvidenceID");
            });

            // Soft-deleted rows (Repositories/SoftDeleteInterceptor) stay in their tables and out of
            // every query unless a caller asks with IgnoreQueryFilters.
            builder.Entity<controlImplementation>().HasQueryFilter(x => !x.IsDeleted);
            builder.Entity<security_controls>().HasQueryFilter(x => !x.IsDeleted);
            builder.Entity<ClassificationTypes>().HasQueryFilter(x => !x.IsDeleted);
            builder.Entity<Cases>().HasQueryFilter(x => !x.IsDeleted);
            builder.Entity<assessments>().HasQueryFilter(x => !x.IsDeleted);

            // A user's full name is "First Last", which the database computes from the two names (the
            // code reads FullName, in queries too; accounts are written with FirstName and LastName).
            var sqlite = Database.IsSqlite();
            builder.Entity<atlasUser>().Property(u => u.FullName).HasComputedColumnSql(sqlite
                ? "trim(coalesce(\"FirstName\", '') || ' ' || coalesce(\"LastName\", ''))"
                : "LTRIM(RTRIM(CONCAT([FirstName], ' ', [LastName])))");
            // Text compares, sorts and groups without regard to case, as on SQL Server's default collation.
            if (sqlite)
                foreach (var property in builder.Model.GetEntityTypes().SelectMany(t => t.GetProperties()).Where(p => p.ClrType == typeof(string)))
                    property.SetCollation("NOCASE");
        }
    }
}
